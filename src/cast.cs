using UnityEngine;

public class cast : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			}
}
/// <summary>
/// Plain value type that pairs an index with a distance and a name.
/// </summary>
internal struct casthit {
	public int index;
	public float distance;
	public string name;
}
