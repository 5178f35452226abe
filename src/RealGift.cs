/*
 * Opens a gift that adds a random diamond amount to the saved total, shows the amount on a new
 * panel and refreshes the shop counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class RealGift : MonoBehaviour {

	public int r;

	public GameObject ui;
	public GameObject newui;

	public Text diamondsGiven;

	public ShopDiamondCounter sdc;

	public void GiftOpen(){

		int dia = 0;

		// Integer Random.Range excludes the upper bound, so r is 0 to 5 and every case sets dia.
		r = Random.Range(0,6);

		switch(r)
		{
		case 0: 
			dia = 70;
			break;
		case 1: 
			dia = 90;
			break;
		case 2: 
			dia = 100;
			break;
		case 3: 
			dia = 110;
			break;
		case 4: 
			dia = 120;
			break;
		case 5: 
			dia = 140;
			break;
		}

		PlayerPrefs.SetInt ("diamonds", dia + PlayerPrefs.GetInt ("diamonds"));

		ui.SetActive (false);
		newui.SetActive (true);

		diamondsGiven.text = dia.ToString ();

		sdc.ReCalculate ();

	}

	public void GoToMainScene()
	{
		Application.LoadLevel (0);

	}


}
