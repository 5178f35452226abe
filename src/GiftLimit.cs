using UnityEngine;
using System;

public class GiftLimit : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Counts starts per day, keyed by the date as text, e.g. "2027-02-01".
		PlayerPrefs.SetInt (DateTime.Now.ToString("yyyy-MM-dd"), PlayerPrefs.GetInt (DateTime.Now.ToString("yyyy-MM-dd")) + 1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
