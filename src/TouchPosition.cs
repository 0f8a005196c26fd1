/*
 * Nine screen regions: top, middle and bottom rows, each with left, centre and right.
 */
using UnityEngine;

public enum TouchPosition {
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
