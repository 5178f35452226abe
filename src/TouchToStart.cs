/*
 * Pulses a Text's alpha every frame so the black text fades in and out.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchToStart : MonoBehaviour {

	public float i;
	private float s;
	void Start()
	{
	}

	void Update()
	{
		// The phase grows per frame, not per second, so the pulse speed follows the frame rate;
		// |sin| has period π, so one fade cycle takes about 157 frames (π / 0.02).
		i = i + 0.02f;
		s = Mathf.Abs (Mathf.Sin (i));
		GetComponent<Text> ().color = new Color (0, 0, 0,s);
	}

	void ReColorize()
	{
		i += 1;
		Debug.Log (Mathf.Abs (Mathf.Sin (i)));
		GetComponent<Text> ().color =Color.Lerp(Color.black, Color.white, 3f*Time.time);
	}
}
