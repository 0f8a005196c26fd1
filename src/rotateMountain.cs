using UnityEngine;

public class rotateMountain : MonoBehaviour {

	public float scrollSpeed = 0.5F;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// At 0.5 the texture shifts one full UV width every 2 seconds.
		float offset = Time.time * scrollSpeed;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2 (offset, 0));
	}
}
