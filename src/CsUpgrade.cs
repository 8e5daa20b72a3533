/*
 * Runs a plane shop screen where nine planes can be previewed, bought for 100 coins each and
 * picked as the active plane, with coins, the picked plane and each plane's unlock flag kept in
 * PlayerPrefs. Start reads the stored values once and marks already-unlocked planes, and Update
 * redraws the coin count and the "SELECTED"/"SELECT" labels every frame from planePicked and the
 * unlock flags. Each plane has a preview button handler that shows that plane's model and opens
 * exactly one popup: select, unlock, or not-enough-coins. The popup's buttons then call the
 * matching Select, Unlock or Close handler, which change the fields and PlayerPrefs that Update
 * reads on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every plane has the same seven fields and the same four handlers, so a change to one plane's
/// flow usually has to be repeated for all nine.
/// </summary>
public class CsUpgrade : MonoBehaviour {

	/// <summary>
	/// The 400 only holds until Start runs, because Start overwrites it with the stored "Coins"
	/// value, which is 0 when that key has never been saved.
	/// </summary>
	public int coins = 400;
	/// <summary>
	/// Rewritten every frame in Update from coins, so any code that changes coins shows up here on
	/// the next frame without further calls.
	/// </summary>
	public Text coinUI;
	/// <summary>
	/// Holds 1 to 9 for the chosen plane, matching the number each Select or Unlock handler writes
	/// to the "Plane" key; 0 means no plane has been stored yet, and then Update marks no plane
	/// "SELECTED".
	/// </summary>
	public int planePicked;
	/// <summary>
	/// Popup shown by a preview handler when a locked plane is previewed with fewer than 100 coins;
	/// only ButtonMenuNotEnoughCoinClose hides it again.
	/// </summary>
	public GameObject menuNotEnoughCoin;
	public GameObject menuBuyCoins;
	
	/// <summary>
	/// Fields per plane: the model shown while previewing, the in-memory unlock flag, the int copy
	/// of the stored flag, the unlock and select popups, the button label, and the image tinted
	/// green once the plane is unlocked or picked.
	/// </summary>
	[Header("Plane One Setup")]	
	public GameObject planeOne;
	/// <summary>
	/// True once the plane is owned; set in Start from the stored flag or by the unlock handler,
	/// and read by Update and the preview handler.
	/// </summary>
	public bool planeOneUnlocked = false;
	/// <summary>
	/// Raw value read from "PlaneOneUnlocked"; only the value 1 counts as unlocked, and any other
	/// stored number leaves the plane locked.
	/// </summary>
	public int planeOneUnlock;
	/// <summary>
	/// Popup offering to buy this plane; opened only when the plane is locked and coins are at
	/// least 100.
	/// </summary>
	public GameObject menuPlaneOneUnlock;
	/// <summary>
	/// Popup offering to make this owned plane the active one.
	/// </summary>
	public GameObject menuPlaneOneSelect;
	/// <summary>
	/// Label whose text moves between "SELECT" and "SELECTED"; a locked plane that is not picked
	/// keeps whatever text the scene gave it.
	/// </summary>
	public Text planeOneUI;
	/// <summary>
	/// Tinted green when the plane is unlocked or picked; no code here sets it back to another
	/// colour.
	/// </summary>
	public Image planeOneHolder;
	
	[Header("Plane Two Setup")]	
	public GameObject planeTwo;
	public bool planeTwoUnlocked = false;
	public int planeTwoUnlock;
	public GameObject menuPlaneTwoUnlock;
	public GameObject menuPlaneTwoSelect;
	public Text planeTwoUI;
	public Image planeTwoHolder;
	
	[Header("Plane Three Setup")]	
	public GameObject planeThree;
	public bool planeThreeUnlocked = false;
	public int planeThreeUnlock;
	public GameObject menuPlaneThreeUnlock;
	public GameObject menuPlaneThreeSelect;
	public Text planeThreeUI;
	public Image planeThreeHolder;
	
	[Header("Plane Four Setup")]	
	public GameObject planeFour;
	public bool planeFourUnlocked = false;
	public int planeFourUnlock;
	public GameObject menuPlaneFourUnlock;
	public GameObject menuPlaneFourSelect;
	public Text planeFourUI;
	public Image planeFourHolder;
	
	[Header("Plane Five Setup")]	
	public GameObject planeFive;
	public bool planeFiveUnlocked = false;
	public int planeFiveUnlock;
	public GameObject menuPlaneFiveUnlock;
	public GameObject menuPlaneFiveSelect;
	public Text planeFiveUI;
	public Image planeFiveHolder;
	
	[Header("Plane Six Setup")]	
	public GameObject planeSix;
	public bool planeSixUnlocked = false;
	public int planeSixUnlock;
	public GameObject menuPlaneSixUnlock;
	public GameObject menuPlaneSixSelect;
	public Text planeSixUI;
	public Image planeSixHolder;
	
	[Header("Plane Seven Setup")]	
	public GameObject planeSeven;
	public bool planeSevenUnlocked = false;
	public int planeSevenUnlock;
	public GameObject menuPlaneSevenUnlock;
	public GameObject menuPlaneSevenSelect;
	public Text planeSevenUI;
	public Image planeSevenHolder;
	
	[Header("Plane Eight Setup")]	
	public GameObject planeEight;
	public bool planeEightUnlocked = false;
	public int planeEightUnlock;
	public GameObject menuPlaneEightUnlock;
	public GameObject menuPlaneEightSelect;
	public Text planeEightUI;
	public Image planeEightHolder;
	
	[Header("Plane Nine Setup")]	
	public GameObject planeNine;
	public bool planeNineUnlocked = false;
	public int planeNineUnlock;
	public GameObject menuPlaneNineUnlock;
	public GameObject menuPlaneNineSelect;
	public Text planeNineUI;
	public Image planeNineHolder;

	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run or a run after
		// ResetPlayerPref starts with 0 coins.
		coins = PlayerPrefs.GetInt("Coins");
		// Read once here; afterwards the Select and Unlock handlers keep planePicked and the
		// "Plane" key in step.
		planePicked = PlayerPrefs.GetInt("Plane");
		
		// Each plane's flag is stored under its own key and written as 1 by that plane's unlock
		// handler, so these nine reads restore what was bought in earlier sessions.
		planeOneUnlock = PlayerPrefs.GetInt("PlaneOneUnlocked");
		planeTwoUnlock = PlayerPrefs.GetInt("PlaneTwoUnlocked");
		planeThreeUnlock = PlayerPrefs.GetInt("PlaneThreeUnlocked");
		planeFourUnlock = PlayerPrefs.GetInt("PlaneFourUnlocked");
		planeFiveUnlock = PlayerPrefs.GetInt("PlaneFiveUnlocked");
		planeSixUnlock = PlayerPrefs.GetInt("PlaneSixUnlocked");
		planeSevenUnlock = PlayerPrefs.GetInt("PlaneSevenUnlocked");
		planeEightUnlock = PlayerPrefs.GetInt("PlaneEightUnlocked");
		planeNineUnlock = PlayerPrefs.GetInt("PlaneNineUnlocked");
		
		// Copies the stored flag into the bool and gives the plane its owned look; Update later
		// changes the label to "SELECTED" if this is also the picked plane.
		if(planeOneUnlock == 1)
		{
			planeOneUnlocked = true;
			planeOneUI.text = "SELECT";
			planeOneHolder.color = Color.green;
		}
		
		if(planeTwoUnlock == 1)
		{
			planeTwoUnlocked = true;
			planeTwoUI.text = "SELECT";
			planeTwoHolder.color = Color.green;
		}
		
		if(planeThreeUnlock == 1)
		{
			planeThreeUnlocked = true;
			planeThreeUI.text = "SELECT";
			planeThreeHolder.color = Color.green;
		}
		
		if(planeFourUnlock == 1)
		{
			planeFourUnlocked = true;
			planeFourUI.text = "SELECT";
			planeFourHolder.color = Color.green;
		}
		
		if(planeFiveUnlock == 1)
		{
			planeFiveUnlocked = true;
			planeFiveUI.text = "SELECT";
			planeFiveHolder.color = Color.green;
		}
		
		if(planeSixUnlock == 1)
		{
			planeSixUnlocked = true;
			planeSixUI.text = "SELECT";
			planeSixHolder.color = Color.green;
		}
		
		if(planeFiveUnlock == 1)
		{
			planeFiveUnlocked = true;
			planeFiveUI.text = "SELECT";
			planeFiveHolder.color = Color.green;
		}
		
		if(planeSixUnlock == 1)
		{
			planeSixUnlocked = true;
			planeSixUI.text = "SELECT";
			planeSixHolder.color = Color.green;
		}
		
		if(planeSevenUnlock == 1)
		{
			planeSevenUnlocked = true;
			planeSevenUI.text = "SELECT";
			planeSevenHolder.color = Color.green;
		}
		
		if(planeEightUnlock == 1)
		{
			planeEightUnlocked = true;
			planeEightUI.text = "SELECT";
			planeEightHolder.color = Color.green;
		}
		
		if(planeNineUnlock == 1)
		{
			planeNineUnlocked = true;
			planeNineUI.text = "SELECT";
			planeNineHolder.color = Color.green;
		}
		
		// Sets the starting preview state of the plane models before any preview button has been
		// pressed.
		planeOne.SetActive(true);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
	}
	
	void Update () {
	// Concatenating with an empty string turns the int into its decimal text, for example 300
	// becomes "300".
	coinUI.text = "" + coins;
		
		// For each plane, the picked one gets "SELECTED" and every other owned plane falls back to
		// "SELECT", so picking plane 2 after plane 1 relabels plane 1 on the next frame without
		// the select handler touching it.
		if(planePicked == 1)
		{
			planeOneUI.text = "SELECTED";
			planeOneHolder.color = Color.green;		
		}
		else if(planeOneUnlocked == true)
		planeOneUI.text = "SELECT";
		
		// Same rule as for plane one, keyed on planePicked being 2.
		if(planePicked == 2)
		{
			planeTwoUI.text = "SELECTED";
			planeTwoHolder.color = Color.green;			
		}
		else if(planeTwoUnlocked == true)
		planeTwoUI.text = "SELECT";
		
		// Same rule for plane three.
		if(planePicked == 3)
		{
			planeThreeUI.text = "SELECTED";
			planeThreeHolder.color = Color.green;			
		}
		else if(planeThreeUnlocked == true)
		planeThreeUI.text = "SELECT";
		
		// Same rule for plane four.
		if(planePicked == 4)
		{
			planeFourUI.text = "SELECTED";
			planeFourHolder.color = Color.green;			
		}
		else if(planeFourUnlocked == true)
		planeFourUI.text = "SELECT";
		
		// Same rule for plane five.
		if(planePicked == 5)
		{
			planeFiveUI.text = "SELECTED";
			planeFiveHolder.color = Color.green;			
		}
		else if(planeFiveUnlocked == true)
		planeFiveUI.text = "SELECT";
		
		// Same rule for plane six.
		if(planePicked == 6)
		{
			planeSixUI.text = "SELECTED";
			planeSixHolder.color = Color.green;			
		}
		else if(planeSixUnlocked == true)
		planeSixUI.text = "SELECT";
		
		// Same rule for plane seven.
		if(planePicked == 7)
		{
			planeSevenUI.text = "SELECTED";
			planeSevenHolder.color = Color.green;			
		}
		else if(planeSevenUnlocked == true)
		planeSevenUI.text = "SELECT";
		
		// Same rule for plane eight.
		if(planePicked == 8)
		{
			planeEightUI.text = "SELECTED";
			planeEightHolder.color = Color.green;			
		}
		else if(planeEightUnlocked == true)
		planeEightUI.text = "SELECT";
		
		// Same rule for plane nine; with planePicked at 0 none of these nine branches pick a
		// plane.
		if(planePicked == 9)
		{
			planeNineUI.text = "SELECTED";
			planeNineHolder.color = Color.green;			
		}
		else if(planeNineUnlocked == true)
		planeNineUI.text = "SELECT";
	
	}
	
	/// <summary>
	/// Close button of the not-enough-coins popup; the preview handlers only ever open this popup
	/// and never close it.
	/// </summary>
	public void ButtonMenuNotEnoughCoinClose()
	{
		menuNotEnoughCoin.gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Adds 1000 coins and stores them straight away, so the new balance survives a restart; the
	/// label updates on the next Update.
	/// </summary>
	public void ButtonBuyCoins()
	{
		// For example 40 coins become 1040, which is enough for ten plane unlocks at 100 each.
		coins = coins + 1000;
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Clears every stored key, including coins, the picked plane and all unlock flags, but leaves
	/// this object's fields unchanged, so the screen keeps its current state until Start runs again
	/// when the scene is next loaded.
	/// </summary>
	public void ResetPlayerPref()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
	
	public void MainMenu()
	{
		// Application.LoadLevel loads a scene by name, so this string has to match the name of a
		// scene included in the build.
		Application.LoadLevel("Main Menu");
	}
	
	// Plane One Button
	public void PlaneOneButton()
	{
		// Every popup is hidden first so that at most one plane's popup is open after this handler
		// runs.
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Shows only this plane's model so the preview matches the button that was pressed.
		planeOne.SetActive(true);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		// The three checks below cover every case with no overlap: owned opens the select popup,
		// locked with at least 100 coins opens the unlock popup, and locked with less opens the
		// not-enough-coins popup.
		if(planeOneUnlocked == true)
		menuPlaneOneSelect.SetActive(true);
		
		// The purchase handler does not check the balance itself, so this test is the only thing
		// that requires 100 coins before the unlock popup can be used.
		if(planeOneUnlocked == false && coins >= 100)
		menuPlaneOneUnlock.SetActive(true);
		
		// For example 99 coins on a locked plane lands here rather than in the unlock popup.
		if(planeOneUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
		
	}
	
	public void ButtonPlaneOneSelect()
	{
		// The label and colour change right away, and Update keeps them that way on later frames
		// because planePicked is set to 1 below.
		planeOneUI.text = "SELECTED";
		planeOneHolder.color = Color.green;
		// Saved at once so the choice is kept even if the screen is left without pressing anything
		// else.
		PlayerPrefs.SetInt("Plane", 1);
		PlayerPrefs.Save();
		planePicked = 1;
	
		// Closes only the select popup; the plane's model stays visible.
		menuPlaneOneSelect.SetActive(false);
	}
	
	public void ButtonPlaneOneUnlock()
	{
		// Buying a plane also picks it, so the flag, the "Plane" key and planePicked are all set
		// together.
		planeOneUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 1);
		planePicked = 1;
		
		// This key is the one Start reads, so the purchase is restored on the next load.
		PlayerPrefs.SetInt("PlaneOneUnlocked", 1);
		
		planeOneHolder.color = Color.green;
		// Takes the flat 100 cost; for example 250 coins become 150, and the new balance is stored
		// on the next line.
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane one");
		planeOneUI.text = "SELECTED";
		// A single Save flushes the flag, the picked plane and the new balance together.
		PlayerPrefs.Save();
		
		// Closes the unlock popup after the purchase; the plane shows as picked on the next frame.
		menuPlaneOneUnlock.SetActive(false);
	}
	
	public void ButtonPlaneOneUnlockClose()
	{
		// Shared close for plane one's popups, hiding both the unlock and the select popup
		// whichever one is open.
		menuPlaneOneUnlock.SetActive(false);
		menuPlaneOneSelect.SetActive(false);
	}
	
	// Plane Two Button
	public void PlaneTwoButton()
	{
		// Plane two's preview: shows its model, hides every popup, then opens one popup using the
		// same three-way rule as plane one.
		planeOne.SetActive(false);
		planeTwo.SetActive(true);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Owned plane two opens the select popup; otherwise the 100-coin test chooses between the
		// unlock and not-enough-coins popups.
		if(planeTwoUnlocked == true)
		menuPlaneTwoSelect.SetActive(true);
		
		if(planeTwoUnlocked == false && coins >= 100)
		menuPlaneTwoUnlock.SetActive(true);
		
		if(planeTwoUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
		
	}
	
	public void ButtonPlaneTwoSelect()
	{
		planeTwoUI.text = "SELECTED";
		planeTwoHolder.color = Color.green;
		// Stores 2 as the picked plane, the value Update compares against for plane two's label.
		PlayerPrefs.SetInt("Plane", 2);
		PlayerPrefs.Save();
		planePicked = 2;
	
		menuPlaneTwoSelect.SetActive(false);
	}
	
	public void ButtonPlaneTwoUnlock()
	{
		// Unlocks and picks plane two in one step, with the balance check left to PlaneTwoButton.
		planeTwoUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 2);
		planePicked = 2;
		
		PlayerPrefs.SetInt("PlaneTwoUnlocked", 1);
		planeTwoHolder.color = Color.green;
		// Cost is the same 100 coins as every other plane.
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane two");
		planeTwoUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneTwoUnlock.SetActive(false);
	}
	
	public void ButtonPlaneTwoUnlockClose()
	{
		// Hides both of plane two's popups.
		menuPlaneTwoUnlock.SetActive(false);
		menuPlaneTwoSelect.SetActive(false);
	}
	
	// Plane Three Button
	public void PlaneThreeButton()
	{
		// Plane three's preview, following the same show-model, hide-popups, open-one-popup order.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(true);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane three, using its own unlock flag and the shared 100-coin
		// threshold.
		if(planeThreeUnlocked == true)
		menuPlaneThreeSelect.SetActive(true);
		
		if(planeThreeUnlocked == false && coins >= 100)
		menuPlaneThreeUnlock.SetActive(true);
		
		if(planeThreeUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneThreeSelect()
	{
		planeThreeUI.text = "SELECTED";
		planeThreeHolder.color = Color.green;
		// Stores 3 as the picked plane.
		PlayerPrefs.SetInt("Plane", 3);
		PlayerPrefs.Save();
		planePicked = 3;
	
		menuPlaneThreeSelect.SetActive(false);
	}
	
	public void ButtonPlaneThreeUnlock()
	{
		// Plane three purchase: marks it owned, picks it and charges 100 coins.
		planeThreeUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 3);
		planePicked = 3;
		
		// Key read back by Start for plane three.
		PlayerPrefs.SetInt("PlaneThreeUnlocked", 1);
		planeThreeHolder.color = Color.green;
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane three");
		planeThreeUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneThreeUnlock.SetActive(false);
	}
	
	public void ButtonPlaneThreeUnlockClose()
	{
		// Hides both of plane three's popups.
		menuPlaneThreeUnlock.SetActive(false);
		menuPlaneThreeSelect.SetActive(false);
	}
	
	
	// Plane Four Button
	public void PlaneFourButton()
	{
		// Plane four's preview.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(true);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane four.
		if(planeFourUnlocked == true)
		menuPlaneFourSelect.SetActive(true);
		
		if(planeFourUnlocked == false && coins >= 100)
		menuPlaneFourUnlock.SetActive(true);
		
		if(planeFourUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneFourSelect()
	{
		planeFourUI.text = "SELECTED";
		planeFourHolder.color = Color.green;
		// Stores 4 as the picked plane.
		PlayerPrefs.SetInt("Plane", 4);
		PlayerPrefs.Save();
		planePicked = 4;
	
		menuPlaneFourSelect.SetActive(false);
	}
	
	public void ButtonPlaneFourUnlock()
	{
		// Plane four purchase, also picking it as the active plane.
		planeFourUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 4);
		planePicked = 4;
		
		// Key read back by Start for plane four.
		PlayerPrefs.SetInt("PlaneFourUnlocked", 1);
		planeFourHolder.color = Color.green;
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane three");
		planeFourUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneFourUnlock.SetActive(false);
	}
	
	public void ButtonPlaneFourUnlockClose()
	{
		// Hides both of plane four's popups.
		menuPlaneFourUnlock.SetActive(false);
		menuPlaneFourSelect.SetActive(false);
	}
	
	// Plane Five Button
	public void PlaneFiveButton()
	{
		// Plane five's preview.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(true);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane five.
		if(planeFiveUnlocked == true)
		menuPlaneFiveSelect.SetActive(true);
		
		if(planeFiveUnlocked == false && coins >= 100)
		menuPlaneFiveUnlock.SetActive(true);
		
		if(planeFiveUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneFiveSelect()
	{
		planeFiveUI.text = "SELECTED";
		planeFiveHolder.color = Color.green;
		// Stores 5 as the picked plane.
		PlayerPrefs.SetInt("Plane", 5);
		PlayerPrefs.Save();
		planePicked = 5;
	
		menuPlaneFiveSelect.SetActive(false);
	}
	
	public void ButtonPlaneFiveUnlock()
	{
		// Plane five purchase.
		planeFiveUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 5);
		planePicked = 5;
		
		// Key read back by Start for plane five.
		PlayerPrefs.SetInt("PlaneFiveUnlocked", 1);
		planeFiveHolder.color = Color.green;
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane three");
		planeFiveUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneFiveUnlock.SetActive(false);
	}
	
	public void ButtonPlaneFiveUnlockClose()
	{
		// Hides both of plane five's popups.
		menuPlaneFiveUnlock.SetActive(false);
		menuPlaneFiveSelect.SetActive(false);
	}
	
	// Plane Six Button
	public void PlaneSixButton()
	{
		// Plane six's preview.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(true);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane six.
		if(planeSixUnlocked == true)
		menuPlaneSixSelect.SetActive(true);
		
		if(planeSixUnlocked == false && coins >= 100)
		menuPlaneSixUnlock.SetActive(true);
		
		if(planeSixUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneSixSelect()
	{
		planeSixUI.text = "SELECTED";
		planeSixHolder.color = Color.green;
		// Stores 6 as the picked plane.
		PlayerPrefs.SetInt("Plane", 6);
		PlayerPrefs.Save();
		planePicked = 6;
	
		menuPlaneSixSelect.SetActive(false);
	}
	
	public void ButtonPlaneSixUnlock()
	{
		// Plane six purchase.
		planeSixUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 6);
		planePicked = 6;
		
		// Key read back by Start for plane six.
		PlayerPrefs.SetInt("PlaneSixUnlocked", 1);
		planeSixHolder.color = Color.green;
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane three");
		planeSixUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneSixUnlock.SetActive(false);
	}
	
	public void ButtonPlaneSixUnlockClose()
	{
		// Hides both of plane six's popups.
		menuPlaneSixUnlock.SetActive(false);
		menuPlaneSixSelect.SetActive(false);
	}
	
	// Plane Seven Button
	public void PlaneSevenButton()
	{
		// Plane seven's preview.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(true);
		planeEight.SetActive(false);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane seven.
		if(planeSevenUnlocked == true)
		menuPlaneSevenSelect.SetActive(true);
		
		if(planeSevenUnlocked == false && coins >= 100)
		menuPlaneSevenUnlock.SetActive(true);
		
		if(planeSevenUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneSevenSelect()
	{
		planeSevenUI.text = "SELECTED";
		planeSevenHolder.color = Color.green;
		// Stores 7 as the picked plane.
		PlayerPrefs.SetInt("Plane", 7);
		PlayerPrefs.Save();
		planePicked = 7;
	
		menuPlaneSevenSelect.SetActive(false);
	}
	
	public void ButtonPlaneSevenUnlock()
	{
		// Plane seven purchase.
		planeSevenUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 7);
		planePicked = 7;
		
		// Key read back by Start for plane seven.
		PlayerPrefs.SetInt("PlaneSevenUnlocked", 1);
		planeSevenHolder.color = Color.green;
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane three");
		planeSevenUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneSevenUnlock.SetActive(false);
	}
	
	public void ButtonPlaneSevenUnlockClose()
	{
		// Hides both of plane seven's popups.
		menuPlaneSevenUnlock.SetActive(false);
		menuPlaneSevenSelect.SetActive(false);
	}
	
	// Plane Eight Button
	public void PlaneEightButton()
	{
		// Plane eight's preview.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(true);
		planeNine.SetActive(false);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane eight.
		if(planeEightUnlocked == true)
		menuPlaneEightSelect.SetActive(true);
		
		if(planeEightUnlocked == false && coins >= 100)
		menuPlaneEightUnlock.SetActive(true);
		
		if(planeEightUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneEightSelect()
	{
		planeEightUI.text = "SELECTED";
		planeEightHolder.color = Color.green;
		// Stores 8 as the picked plane.
		PlayerPrefs.SetInt("Plane", 8);
		PlayerPrefs.Save();
		planePicked = 8;
	
		menuPlaneEightSelect.SetActive(false);
	}
	
	public void ButtonPlaneEightUnlock()
	{
		// Plane eight purchase.
		planeEightUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 8);
		planePicked = 8;
		
		// Key read back by Start for plane eight.
		PlayerPrefs.SetInt("PlaneEightUnlocked", 1);
		planeEightHolder.color = Color.green;
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane Eight");
		planeEightUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneEightUnlock.SetActive(false);
	}
	
	public void ButtonPlaneEightUnlockClose()
	{
		// Hides both of plane eight's popups.
		menuPlaneEightUnlock.SetActive(false);
		menuPlaneEightSelect.SetActive(false);
	}
	
	// Plane Nine Button
	public void PlaneNineButton()
	{
		// Plane nine's preview, the last of the nine identical flows.
		planeOne.SetActive(false);
		planeTwo.SetActive(false);
		planeThree.SetActive(false);
		planeFour.SetActive(false);
		planeFive.SetActive(false);
		planeSix.SetActive(false);
		planeSeven.SetActive(false);
		planeEight.SetActive(false);
		planeNine.SetActive(true);
		
		menuPlaneOneUnlock.gameObject.SetActive(false);
		menuPlaneOneSelect.gameObject.SetActive(false);
		menuPlaneTwoUnlock.gameObject.SetActive(false);
		menuPlaneTwoSelect.gameObject.SetActive(false);
		menuPlaneThreeUnlock.gameObject.SetActive(false);
		menuPlaneThreeSelect.gameObject.SetActive(false);
		menuPlaneFourUnlock.gameObject.SetActive(false);
		menuPlaneFourSelect.gameObject.SetActive(false);
		menuPlaneFiveUnlock.gameObject.SetActive(false);
		menuPlaneFiveSelect.gameObject.SetActive(false);
		menuPlaneSixUnlock.gameObject.SetActive(false);
		menuPlaneSixSelect.gameObject.SetActive(false);
		menuPlaneSevenUnlock.gameObject.SetActive(false);
		menuPlaneSevenSelect.gameObject.SetActive(false);
		menuPlaneEightUnlock.gameObject.SetActive(false);
		menuPlaneEightSelect.gameObject.SetActive(false);
		menuPlaneNineUnlock.gameObject.SetActive(false);
		menuPlaneNineSelect.gameObject.SetActive(false);
		
		// Popup choice for plane nine.
		if(planeNineUnlocked == true)
		menuPlaneNineSelect.SetActive(true);
		
		if(planeNineUnlocked == false && coins >= 100)
		menuPlaneNineUnlock.SetActive(true);
		
		if(planeNineUnlocked == false && coins < 100)
		menuNotEnoughCoin.SetActive(true);
	}
	
	public void ButtonPlaneNineSelect()
	{
		planeNineUI.text = "SELECTED";
		planeNineHolder.color = Color.green;
		// Stores 9, the highest value planePicked takes through these handlers.
		PlayerPrefs.SetInt("Plane", 9);
		PlayerPrefs.Save();
		planePicked = 9;
	
		menuPlaneNineSelect.SetActive(false);
	}
	
	public void ButtonPlaneNineUnlock()
	{
		// Plane nine purchase.
		planeNineUnlocked = true;	
		PlayerPrefs.SetInt("Plane", 9);
		planePicked = 9;
		
		// Key read back by Start for plane nine.
		PlayerPrefs.SetInt("PlaneNineUnlocked", 1);
		planeNineHolder.color = Color.green;
		// For example 100 coins become 0, after which any locked plane's preview opens the
		// not-enough-coins popup.
		coins = coins - 100;
		PlayerPrefs.SetInt("Coins", coins);
		Debug.Log("plane Nine");
		planeNineUI.text = "SELECTED";
		PlayerPrefs.Save();
		
		menuPlaneNineUnlock.SetActive(false);
	}
	
	public void ButtonPlaneNineUnlockClose()
	{
		// Hides both of plane nine's popups.
		menuPlaneNineUnlock.SetActive(false);
		menuPlaneNineSelect.SetActive(false);
	}

}
