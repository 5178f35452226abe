using UnityEngine;

public class Rotateting : MonoBehaviour {

	private float i;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Each frame adds 0.1 degrees, so the spin speed depends on frame rate, about 6 degrees a
		// second at 60 fps.
		i = i + 0.1f;
		transform.localEulerAngles = new Vector3 (0,0,i);
	
	}



}
