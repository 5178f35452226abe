/*
 * Unlocks a shop item through a rewarded video: the ad plays only while the "compas" key is still
 * 0 and an ad is ready, and a finished view stores the unlock, selects item 5 and refreshes the
 * shop display.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsUnlock : MonoBehaviour {

	public Text counter;
	public Sprite Compas;
	public Image lock5;
	public Shop s;

	public void ShowRewardedAd()
	{
		if( PlayerPrefs.GetInt("compas") == 0 &&Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };

			Advertisement.Show("rewardedVideo", options);
		}
	}

	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("compas", 1);
			PlayerPrefs.SetInt("Selected", 5);
			counter.gameObject.SetActive (false);
			lock5.sprite = Compas;
			s.UnlockedItems ();
			s.SelectedItem ();
			break;
		// A skipped or failed ad leaves the key at 0, so the offer can be tried again.
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}
}
