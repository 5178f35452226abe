using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved diamond balance and, after Show, fades the text and the diamond icon in and back
/// out once.
/// </summary>
public class ShopDiamondCounter : MonoBehaviour {

	public bool show;
	public float i;
	public float s;
	public GameObject diamondUI;

	// Use this for initialization
	void Start () {
		GetComponent<Text>().text=PlayerPrefs.GetInt("diamonds").ToString();
	}

	//Recalculate the Score
	public void ReCalculate(){
		GetComponent<Text>().text=PlayerPrefs.GetInt("diamonds").ToString();
	}

	/// <summary>
	/// The text is refreshed before the fade starts, so the fade shows the current balance.
	/// </summary>
	public void Show(){
		ReCalculate();
		show=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(show){
			// The step is per frame rather than per second, so the fade length depends on frame
			// rate: 3.1 / 0.02 is about 155 frames.
			i+=0.02f;
			// |sin(i)| rises from 0 to 1 at i of about 1.57 and falls back near 0 by 3.1, giving
			// one fade in and out.
			s=Mathf.Abs(Mathf.Sin(i));
			GetComponent<Text>().color=new Color(0,0,0,s);
			diamondUI.GetComponent<Image>().color=new Color(1,1,1,s);
			//When Finished
			if(i>3.1f){
				show=false;
				i=0;
			}
		}
	}
}
