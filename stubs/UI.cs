// Stand-in for Unity 4's uGUI (UnityEngine.UI): not Unity, plain holders of the values that src/
// sets and reads.
using System;

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		float current, max = 1;

		// Kept within 0..maxValue, as Unity's slider does.
		public float value { get { return current; } set { current = Math.Max (0, Math.Min (max, value)); } }

		public float maxValue { get { return max; } set { max = value; this.value = current; } }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Toggle : Behaviour
	{
		public bool isOn;
	}
}
