/*
 * Unlocks and selects the orange item through a rewarded video ad. ShowRewardedAdOrange plays the
 * ad only while the saved "orange" flag is 0. HandleShowResult runs when the ad ends and stores
 * the unlock, sets the selection to 10, swaps the lock image and notifies the shop.
 */
using UnityEngine;

//Support for Rewarded Ads.
using UnityEngine.Advertisements;

using UnityEngine.UI;

public class AdUnlockOrange : MonoBehaviour {

	public Shop s;
	public Sprite Orange;
	public Image lockorange;
	// Use this for initialization
	void Start () {
		
	}

	//Rewarded Ad
	public void ShowRewardedAdOrange()
	{
		if (PlayerPrefs.GetInt ("orange") == 0) {
			// If no ad is ready, the tap does nothing and the item stays locked.
			if (Advertisement.IsReady ("rewardedVideo")) {
				var options = new ShowOptions { resultCallback = HandleShowResult };
				Advertisement.Show ("rewardedVideo", options);
			}
		} else {
			PlayerPrefs.SetInt ("Selected", 10);
		}

	}


	void HandleShowResult(ShowResult result){

		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			// Unlock and select the orange item.
			PlayerPrefs.SetInt("orange",1);
			PlayerPrefs.SetInt("Selected", 10);
			lockorange.sprite = Orange;
			s.SelectedItem ();
			break;
		// Skipped or failed ads only log, so the item stays locked.
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}

	}
}
