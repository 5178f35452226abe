using UnityEngine;

public class Share : MonoBehaviour {

	public string fileName = "screenshot.png";

	//Saves the screen to a file for sharing.
	public void ScreenShot () {
		Application.CaptureScreenshot (fileName);
	}
}
