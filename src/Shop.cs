/*
 * Runs a ten-item ball-skin shop whose whole state lives in PlayerPrefs: a 0/1 flag per item, a
 * "diamonds" balance and a "Selected" item number from 1 to 10. On start, UnlockedItems tints each
 * owned button with unlockedColor and swaps its lock image for the item's sprite. SelectedItem
 * then highlights the selected button. The public Unlock methods mark an owned item as selected,
 * and some of them first buy an unowned item for price diamonds. Every Unlock method ends by
 * recolouring through SelectedItem. Item number n maps to buttonImage[n-1] and to lock image n.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Shop : MonoBehaviour {

	/// <summary>
	/// Indexed by item number minus one. UnlockedItems and SelectedItem write indices 0 to 9, so
	/// the array needs at least ten entries or those writes throw IndexOutOfRangeException.
	/// </summary>
	public Image[] buttonImage;
	/// <summary>
	/// Tint for an item that is owned but not selected.
	/// </summary>
	public Color unlockedColor;
	/// <summary>
	/// Tint for the one item whose number is stored under "Selected".
	/// </summary>
	public Color selectedColor;
	/// <summary>
	/// The balance it shows is refreshed only through ReCalculate, so each purchase calls it after
	/// writing the new "diamonds" value.
	/// </summary>
	public ShopDiamondCounter diamondCounter;
	/// <summary>
	/// Lock images 1 to 10 pair with items 1 to 10. UnlockedItems or a purchase replaces a lock's
	/// sprite with the item's own sprite.
	/// </summary>
	public Image lock1;
	public Image lock2;
	public Image lock3;
	public Image lock4;
	public Image lock5;
	public Image lock6;
	public Image lock7;
	public Image lock8;
	public Image lock9;
	public Image lock10;
	/// <summary>
	/// Item sprites, in the same order as the lock images; for example, ball8 goes to lock1 and
	/// Orange goes to lock10.
	/// </summary>
	public Sprite ball8;
	public Sprite peace;
	public Sprite pirates;
	public Sprite footbal;
	public Sprite Compas;
	public Sprite JingJang;
	public Sprite Radioactive;
	public Sprite Smiley;
	public Sprite Coin;
	public Sprite Orange;
	/// <summary>
	/// One cost charged for every item that has a purchase branch, whichever item is bought.
	/// </summary>
	public int price;


	void Start () {
		if(PlayerPrefs.GetInt("diamonds")>=20){
			foreach(Image button in buttonImage){
			}
		}

		// UnlockedItems must run before SelectedItem. If the order were reversed, the unlocked
		// tint would overwrite the highlight on the selected button.
		UnlockedItems();
		SelectedItem();
	}

	/// <summary>
	/// Only a stored value of exactly 1 counts as owned. A key that was never set reads as 0, so on
	/// a first run no button or lock changes here.
	/// </summary>
	public void UnlockedItems(){
		//Unlocked
		if(PlayerPrefs.GetInt("8ball")==1){
			buttonImage[0].color=unlockedColor;
			lock1.sprite=ball8;
		}

		if(PlayerPrefs.GetInt("peace")==1){
			buttonImage[1].color=unlockedColor;
			lock2.sprite=peace;
		}

		if(PlayerPrefs.GetInt("pirates")==1){
			buttonImage[2].color=unlockedColor;
			lock3.sprite=pirates;
		}

		if(PlayerPrefs.GetInt("football")==1){
			buttonImage[3].color=unlockedColor;
			lock4.sprite=footbal;
		}

		if(PlayerPrefs.GetInt("compas")==1){
			buttonImage[4].color=unlockedColor;
			lock5.sprite=Compas;
		}

		if(PlayerPrefs.GetInt("jingjang")==1){
			buttonImage[5].color=unlockedColor;
			lock6.sprite=JingJang;
		}

		if(PlayerPrefs.GetInt("radioactive")==1){
			buttonImage[6].color=unlockedColor;
			lock7.sprite=Radioactive;
		}

		if(PlayerPrefs.GetInt("smiley")==1){
			buttonImage[7].color=unlockedColor;
			lock8.sprite=Smiley;
		}

		if(PlayerPrefs.GetInt("coin")==1){
			buttonImage[8].color=unlockedColor;
			lock9.sprite=Coin;
		}

		if(PlayerPrefs.GetInt("orange")==1){
			buttonImage[9].color=unlockedColor;
			lock10.sprite=Orange;
		}
	}

	/// <summary>
	/// Gives the button numbered by "Selected" the selectedColor, then resets every other owned
	/// button to unlockedColor so a previous highlight is cleared. Example: with "Selected" = 3 and
	/// "8ball" = 1, buttonImage[2] becomes selected and buttonImage[0] returns to unlocked. A value
	/// outside 1 to 10, including 0 for a missing key, matches no case and changes nothing. Buttons
	/// of unowned items are never touched here.
	/// </summary>
	public void SelectedItem(){

		//If 8 Ball.
		switch (PlayerPrefs.GetInt("Selected")) {
		// Case n highlights buttonImage[n-1]. The order of the ownership checks inside a case does
		// not matter, since each writes a different button.
		case 1:
			buttonImage[0].color=selectedColor;
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 2:
			buttonImage[1].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 3:
			buttonImage[2].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 4:
			buttonImage[3].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 5:
			buttonImage[4].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 6:
			buttonImage[5].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 7:
			buttonImage[6].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 8:
			buttonImage[7].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 9:
			buttonImage[8].color=selectedColor;
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("orange")==1){
				buttonImage[9].color=unlockedColor;
			}
			break;
		case 10:
			buttonImage[9].color=selectedColor;
			if(PlayerPrefs.GetInt("coin")==1){
				buttonImage[8].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("8ball")==1){
				buttonImage[0].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("peace")==1){
				buttonImage[1].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("pirates")==1){
				buttonImage[2].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("compas")==1){
				buttonImage[4].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("football")==1){
				buttonImage[3].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("radioactive")==1){
				buttonImage[6].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("smiley")==1){
				buttonImage[7].color=unlockedColor;
			}
			if(PlayerPrefs.GetInt("jingjang")==1){
				buttonImage[5].color=unlockedColor;
			}
			break;

		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only a flag of 0 enters the purchase branch, and any other value is treated as owned. With
	/// enough diamonds the item is bought and selected; for example, price 20 and 25 diamonds leave
	/// 5. With too few diamonds nothing is stored, and SelectedItem redraws the unchanged
	/// selection.
	/// </summary>
	public void Unlock8Ball(){
		if(PlayerPrefs.GetInt("8ball")==0){
		if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				// Setting the flag makes later UnlockedItems and SelectedItem calls treat item 1
				// as owned. Setting "Selected" makes the SelectedItem call below highlight it
				// straight away.
				PlayerPrefs.SetInt("8ball",1);
				PlayerPrefs.SetInt("Selected",1);
				// Runs after the balance write, because the counter reads "diamonds" back from
				// PlayerPrefs rather than receiving the new value.
				diamondCounter.ReCalculate();
				// The button's colour is not set here; it comes from the SelectedItem call below.
				lock1.sprite=ball8;
			}
		}else{
			PlayerPrefs.SetInt("Selected",1);
		}
		// Runs on every path, including a failed purchase, so the highlight always matches the
		// stored "Selected".
		SelectedItem();
	}

	/// <summary>
	/// Same flow as Unlock8Ball for item 2: flag "peace", lock2 and sprite peace.
	/// </summary>
	public void UnlockPeace(){
		if(PlayerPrefs.GetInt("peace")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("peace",1);
				PlayerPrefs.SetInt("Selected",2);
				diamondCounter.ReCalculate();
				lock2.sprite=peace;
			}
		}else{
			PlayerPrefs.SetInt("Selected",2);
		}
		SelectedItem();
	}

	/// <summary>
	/// Same flow for item 3: flag "pirates", lock3 and sprite pirates.
	/// </summary>
	public void UnlockPirates(){
		if(PlayerPrefs.GetInt("pirates")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("pirates",1);
				PlayerPrefs.SetInt("Selected",3);
				diamondCounter.ReCalculate();
				lock3.sprite=pirates;
			}
		}else{
			PlayerPrefs.SetInt("Selected",3);
		}
		SelectedItem();
	}

	/// <summary>
	/// Same flow for item 4: flag "football", lock4 and sprite footbal.
	/// </summary>
	public void UnlockFootball(){
		if(PlayerPrefs.GetInt("football")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("football",1);
				PlayerPrefs.SetInt("Selected",4);
				diamondCounter.ReCalculate();
				lock4.sprite=footbal;
			}
		}else{
			PlayerPrefs.SetInt("Selected",4);
		}
		SelectedItem();
	}

	/// <summary>
	/// Only selects item 5 when its "compas" flag is non-zero. With the flag at 0, nothing is
	/// stored and no diamonds change.
	/// </summary>
	public void UnlockCompas(){
		if(PlayerPrefs.GetInt("compas")==0){
		}else{
			PlayerPrefs.SetInt("Selected",5);
		}
		SelectedItem();
	}

	/// <summary>
	/// Only selects item 10 when its "orange" flag is non-zero. With the flag at 0, nothing is
	/// stored and no diamonds change.
	/// </summary>
	public void UnlockOrange(){
		if(PlayerPrefs.GetInt("orange")==0){
		}else{
			PlayerPrefs.SetInt("Selected",10);
		}
		SelectedItem();
	}

	/// <summary>
	/// Same purchase-or-select flow for item 6: flag "jingjang", lock6 and sprite JingJang.
	/// </summary>
	public void UnlockJingJang(){
		if(PlayerPrefs.GetInt("jingjang")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("jingjang",1);
				PlayerPrefs.SetInt("Selected",6);
				diamondCounter.ReCalculate();
				lock6.sprite=JingJang;
			}
		}else{
			PlayerPrefs.SetInt("Selected",6);
		}
		SelectedItem();
	}

	/// <summary>
	/// Same flow for item 7: flag "radioactive", lock7 and sprite Radioactive.
	/// </summary>
	public void UnlockRadioactive(){
		if(PlayerPrefs.GetInt("radioactive")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("radioactive",1);
				PlayerPrefs.SetInt("Selected",7);
				diamondCounter.ReCalculate();
				lock7.sprite=Radioactive;
			}
		}else{
			PlayerPrefs.SetInt("Selected",7);
		}
		SelectedItem();
	}

	/// <summary>
	/// Same flow for item 8: flag "smiley", lock8 and sprite Smiley.
	/// </summary>
	public void UnlockSmiley(){
		if(PlayerPrefs.GetInt("smiley")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("smiley",1);
				PlayerPrefs.SetInt("Selected",8);
				diamondCounter.ReCalculate();
				lock8.sprite=Smiley;
			}
		}else{
			PlayerPrefs.SetInt("Selected",8);
		}
		SelectedItem();
	}

	/// <summary>
	/// Same flow for item 9: flag "coin", lock9 and sprite Coin.
	/// </summary>
	public void UnlockCoin(){
		if(PlayerPrefs.GetInt("coin")==0){
			if(PlayerPrefs.GetInt("diamonds")>=price){
				//Deduce Price
				PlayerPrefs.SetInt("diamonds",PlayerPrefs.GetInt("diamonds") - price);
				PlayerPrefs.SetInt("coin",1);
				PlayerPrefs.SetInt("Selected",9);
				diamondCounter.ReCalculate();
				lock9.sprite=Coin;
			}
		}else{
			PlayerPrefs.SetInt("Selected",9);
		}
		SelectedItem();
	}
}
