using UnityEngine;
using System;

public class GiftLimit : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Counts starts per day of year, keyed by its number as text, e.g. "32" on 1 February.
		PlayerPrefs.SetInt (DateTime.Now.DayOfYear.ToString(), PlayerPrefs.GetInt (DateTime.Now.DayOfYear.ToString()) + 1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
