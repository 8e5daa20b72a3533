/*
 * Runs a plane-picker menu in which a slider object moves sideways in fixed steps. Each frame its
 * x position is compared with a table of per-plane positions to decide which of 24 planes is
 * centred, brought forward, rated with stars and offered for selection or purchase. The coin
 * balance and unlock flags live in CsSaveManager.Instance.LoopdaLoopStats: slot 0 holds the chosen
 * plane, slot 1 the coins, and slots 6 to 29 one unlock flag each for planes 1 to 24. Start copies
 * these into local arrays and reveals unlocked planes, and Update reruns the per-plane methods and
 * the star table every frame, so button changes appear on the next frame. The button handlers move
 * the slider, save a selection, spend coins to unlock, or load the Main Menu scene. All per-plane
 * arrays are indexed from 1, so each needs at least 25 elements and element 0 is never read.
 */
using UnityEngine;
using UnityEngine.UI;




public class CsSlideBar : MonoBehaviour {
    
    /// <summary>
    /// Rewritten every frame by UpdateCoinAmount from LoopdaLoopStats[1], so text typed into it in
    /// the editor is replaced as soon as the scene runs.
    /// </summary>
    public Text coinUI;                         // //coin UI
    /// <summary>
    /// Start overwrites this with LoopdaLoopStats[1], so the 400 initializer only lasts until then.
    /// Purchases change the saved slot directly and never write back here, so after a purchase this
    /// field can differ from the balance on screen.
    /// </summary>
    public int coins = 400;                     // //slider condition coins

   /// <summary>
   /// Loaded from LoopdaLoopStats[0] in Start. SelectButton writes the new choice straight to that
   /// slot and leaves this field as it was.
   /// </summary>
   public int planePicked;
    /// <summary>
    /// Passed to CsAudioManager.instance.RandomiseUIAudio by every handler that plays a click,
    /// except BuyButton, which uses buyButtonClick.
    /// </summary>
    public AudioClip uiButtonClick;             // ui button sound
    public AudioClip buyButtonClick;            // ui button sound
    /// <summary>
    /// ShopButton flips this object's active state, so each press alternates between showing and
    /// hiding it.
    /// </summary>
    public GameObject shopMenu;                 // shop plane shown

    public Transform myTransform;               // transform of self
    public Transform newTransform;

    /// <summary>
    /// Added to the slider's x on each LeftButton press. With the default of -5, an x of -10
    /// becomes -15 after one press.
    /// </summary>
    public float moveLeft = -5f;                // left
    /// <summary>
    /// Added to the slider's x on each RightButton press. Plane slots are matched by exact x
    /// values, so the step size and the sliderPosition table must agree.
    /// </summary>
    public float moveRight = 5f;                // right

    /// <summary>
    /// LeftButton only moves while x is at or below this value. There is no initializer, so it is 0
    /// unless the inspector sets another value.
    /// </summary>
    public float sliderBoundaryLeft;            // boundary slider movement on left
    /// <summary>
    /// RightButton only moves while x is at or above this value. A serialized inspector value
    /// replaces the -15 initializer.
    /// </summary>
    public float sliderBoundaryRight = -15.0f;  // boundary slider movement on right

    /// <summary>
    /// Shown by the PlaneN methods when the centred plane is unlocked and hidden when it is locked.
    /// This makes SelectButton reachable only for owned planes.
    /// </summary>
    public GameObject selectButton;             // ui button
    /// <summary>
    /// Shown for a locked centred plane and hidden for an unlocked one. BuyButton runs when it is
    /// pressed.
    /// </summary>
    public GameObject buyButton;                // ui button
    /// <summary>
    /// Hidden whenever an unlocked plane is centred. The locked branch only rewrites its label, so
    /// this button is never switched on anywhere in this class.
    /// </summary>
    public GameObject inAppPurchaseButton;      // ui button

    /// <summary>
    /// Filled from planeGamePrice for the centred locked plane, once per frame while that plane
    /// stays centred.
    /// </summary>
    public Text buyText;                        // displays cost to buy
    public Text inAppPurchaseText;

    /// <summary>
    /// Slider x at which plane N counts as centred, for N from 1 to 24. Every check uses exact
    /// float equality, so each entry must equal an x the slider can reach by whole
    /// moveLeft/moveRight steps from its start.
    /// </summary>
    public float[] sliderPosition;              // planes position on slider
    /// <summary>
    /// Local x for planes 2 to 24 in both the forward and the resting pose. Plane 1 ignores this
    /// array and always uses x = 0.
    /// </summary>
    public float[] planePosition;               // positions for the oddly placed planes

    /// <summary>
    /// Full-colour object for plane N. For the centred plane exactly one of plane[N] and
    /// planeBlack[N] is active, chosen by planeUnlocked[N].
    /// </summary>
    public GameObject[] plane;                  // main menu plane holder active
    /// <summary>
    /// Dark counterpart of plane[N], shown in its place while the plane is still locked.
    /// </summary>
    public GameObject[] planeBlack;             // main menu plane holder inactive

    /// <summary>
    /// Display text only. The amount actually charged comes from planeCostPrice, so the two arrays
    /// must agree entry by entry for the label to match the charge.
    /// </summary>
    public string[] planeGamePrice;             // cost in game to buy
    /// <summary>
    /// Coins taken from LoopdaLoopStats[1] by BuyButton. The purchase only goes through when this
    /// is less than or equal to the current balance.
    /// </summary>
    public int[] planeCostPrice;                // price cost
    /// <summary>
    /// Copied into inAppPurchaseText for the centred locked plane.
    /// </summary>
    public string[] planeInAppPurchasePrice;    // cost in real money
    /// <summary>
    /// Live unlock state read by the PlaneN methods every frame. Start and BuyButton only ever set
    /// entries to true, so a true value from the inspector is never cleared here.
    /// </summary>
    public bool[] planeUnlocked;                // check if it is unlocked
    /// <summary>
    /// Integer copy of save slots 6 to 29 made in Start, where 1 means unlocked. BuyButton updates
    /// the save slot and planeUnlocked but not this array.
    /// </summary>
    public int[] planeUnlock;

    /// <summary>
    /// Entries 1 to 5 are switched on or off as a bar of speed stars for the centred plane. Entry 0
    /// is never touched, so at least six elements are needed.
    /// </summary>
    public GameObject[] speedStars;             // rating stars speed
    /// <summary>
    /// Same layout as speedStars: entries 1 to 5 form the rotation bar.
    /// </summary>
    public GameObject[] rotationStars;          // rating stars rotation



	// Use this for initialization
	void Start () {

        // Forces plane 1's unlock slot to 1 before the copy below, so plane 1 always starts
        // unlocked whatever the save holds.
        CsSaveManager.Instance.LoopdaLoopStats[6] = 1;

        // Takes the balance from save slot 1. The display below and every later refresh read the
        // same slot.
        coins = CsSaveManager.Instance.LoopdaLoopStats[1];
        // Fills the coin label right away instead of waiting for the first Update.
        UpdateCoinAmount();

        // Find our selected plane
        planePicked = CsSaveManager.Instance.LoopdaLoopStats[0];

        // Copy planes unlocked to memory
        planeUnlock[1] = CsSaveManager.Instance.LoopdaLoopStats[6];
        // Plane N's flag is read from slot N + 5, so plane 2 comes from slot 7 and plane 24 from
        // slot 29. BuyButton writes to the same slots, so the two mappings must stay in step.
        planeUnlock[2] = CsSaveManager.Instance.LoopdaLoopStats[7];
        planeUnlock[3] = CsSaveManager.Instance.LoopdaLoopStats[8];
        planeUnlock[4] = CsSaveManager.Instance.LoopdaLoopStats[9];
        planeUnlock[5] = CsSaveManager.Instance.LoopdaLoopStats[10];
        planeUnlock[6] = CsSaveManager.Instance.LoopdaLoopStats[11];
        planeUnlock[7] = CsSaveManager.Instance.LoopdaLoopStats[12];
        planeUnlock[8] = CsSaveManager.Instance.LoopdaLoopStats[13];
        planeUnlock[9] = CsSaveManager.Instance.LoopdaLoopStats[14];
        planeUnlock[10] = CsSaveManager.Instance.LoopdaLoopStats[15];
        planeUnlock[11] = CsSaveManager.Instance.LoopdaLoopStats[16];
        planeUnlock[12] = CsSaveManager.Instance.LoopdaLoopStats[17];
        planeUnlock[13] = CsSaveManager.Instance.LoopdaLoopStats[18];
        planeUnlock[14] = CsSaveManager.Instance.LoopdaLoopStats[19];
        planeUnlock[15] = CsSaveManager.Instance.LoopdaLoopStats[20];
        planeUnlock[16] = CsSaveManager.Instance.LoopdaLoopStats[21];
        planeUnlock[17] = CsSaveManager.Instance.LoopdaLoopStats[22];
        planeUnlock[18] = CsSaveManager.Instance.LoopdaLoopStats[23];
        planeUnlock[19] = CsSaveManager.Instance.LoopdaLoopStats[24];
        planeUnlock[20] = CsSaveManager.Instance.LoopdaLoopStats[25];
        planeUnlock[21] = CsSaveManager.Instance.LoopdaLoopStats[26];
        planeUnlock[22] = CsSaveManager.Instance.LoopdaLoopStats[27];
        planeUnlock[23] = CsSaveManager.Instance.LoopdaLoopStats[28];
        // Last copy: slot 29 for plane 24. Any save array shorter than 30 entries fails here.
        planeUnlock[24] = CsSaveManager.Instance.LoopdaLoopStats[29];

        // Check if planes are unlocked. If so make them visible
        if (planeUnlock[1] == 1)
        {
            // Only a value of exactly 1 unlocks. Any other value leaves planeUnlocked and both
            // scene objects in whatever state the scene was saved with.
            planeUnlocked[1] = true;
            // Shows the full-colour model and hides the dark one, so unlocked planes are already
            // visible before any slider movement.
            plane[1].SetActive(true);
            planeBlack[1].SetActive(false);
        }

        // Same test for plane 2, using the flag copied from slot 7.
        if (planeUnlock[2] == 1)
        {
            planeUnlocked[2] = true;
            plane[2].SetActive(true);
            planeBlack[2].SetActive(false);
        }

        if (planeUnlock[3] == 1)
        {
            planeUnlocked[3] = true;
            plane[3].SetActive(true);
            planeBlack[3].SetActive(false);
        }

        if (planeUnlock[4] == 1)
        {
            planeUnlocked[4] = true;
            plane[4].SetActive(true);
            planeBlack[4].SetActive(false);
        }

        if (planeUnlock[5] == 1)
        {
            planeUnlocked[5] = true;
            plane[5].SetActive(true);
            planeBlack[5].SetActive(false);
        }

        // Plane 6, from slot 11. Each block touches only its own index, so their order does not
        // matter.
        if (planeUnlock[6] == 1)
        {
            planeUnlocked[6] = true;
            plane[6].SetActive(true);
            planeBlack[6].SetActive(false);
        }

        if (planeUnlock[7] == 1)
        {
            planeUnlocked[7] = true;
            plane[7].SetActive(true);
            planeBlack[7].SetActive(false);
        }

        if (planeUnlock[8] == 1)
        {
            planeUnlocked[8] = true;
            plane[8].SetActive(true);
            planeBlack[8].SetActive(false);
        }

        if (planeUnlock[9] == 1)
        {
            planeUnlocked[9] = true;
            plane[9].SetActive(true);
            planeBlack[9].SetActive(false);
        }

        // Plane 10, from slot 15.
        if (planeUnlock[10] == 1)
        {
            planeUnlocked[10] = true;
            plane[10].SetActive(true);
            planeBlack[10].SetActive(false);
        }

        if (planeUnlock[11] == 1)
        {
            planeUnlocked[11] = true;
            plane[11].SetActive(true);
            planeBlack[11].SetActive(false);
        }

        if (planeUnlock[12] == 1)
        {
            planeUnlocked[12] = true;
            plane[12].SetActive(true);
            planeBlack[12].SetActive(false);
        }

        if (planeUnlock[13] == 1)
        {
            planeUnlocked[13] = true;
            plane[13].SetActive(true);
            planeBlack[13].SetActive(false);
        }

        if (planeUnlock[14] == 1)
        {
            planeUnlocked[14] = true;
            plane[14].SetActive(true);
            planeBlack[14].SetActive(false);
        }

        // Plane 15, from slot 20.
        if (planeUnlock[15] == 1)
        {
            planeUnlocked[15] = true;
            plane[15].SetActive(true);
            planeBlack[15].SetActive(false);
        }

        if (planeUnlock[16] == 1)
        {
            planeUnlocked[16] = true;
            plane[16].SetActive(true);
            planeBlack[16].SetActive(false);
        }

        if (planeUnlock[17] == 1)
        {
            planeUnlocked[17] = true;
            plane[17].SetActive(true);
            planeBlack[17].SetActive(false);
        }

        if (planeUnlock[18] == 1)
        {
            planeUnlocked[18] = true;
            plane[18].SetActive(true);
            planeBlack[18].SetActive(false);
        }

        if (planeUnlock[19] == 1)
        {
            planeUnlocked[19] = true;
            plane[19].SetActive(true);
            planeBlack[19].SetActive(false);
        }

        // Plane 20, from slot 25.
        if (planeUnlock[20] == 1)
        {
            planeUnlocked[20] = true;
            plane[20].SetActive(true);
            planeBlack[20].SetActive(false);
        }

        if (planeUnlock[21] == 1)
        {
            planeUnlocked[21] = true;
            plane[21].SetActive(true);
            planeBlack[21].SetActive(false);
        }

        if (planeUnlock[22] == 1)
        {
            planeUnlocked[22] = true;
            plane[22].SetActive(true);
            planeBlack[22].SetActive(false);
        }

        if (planeUnlock[23] == 1)
        {
            planeUnlocked[23] = true;
            plane[23].SetActive(true);
            planeBlack[23].SetActive(false);
        }

        // Plane 24, from slot 29, the last entry the arrays must hold.
        if (planeUnlock[24] == 1)
        {
            planeUnlocked[24] = true;
            plane[24].SetActive(true);
            planeBlack[24].SetActive(false);
        }

    }//end of start

    // Update is called once per frame
    void Update () 
    {

        // return to the main menu when back button is pressed
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // In Unity the Escape key also receives the Android back button, so both leave this
            // menu the same way.
            MainMenu();
        }

        // Refreshing every frame is what makes BuyButton and ButtonBuyCoins show their new balance
        // without calling the label update themselves.
        UpdateCoinAmount();

        // All 24 plane methods run every frame. The one whose sliderPosition matches the slider's
        // x brings its plane forward and sets the buttons, and every other plane is put back to
        // its resting pose. That is how a plane drops back as soon as the slider moves off it.
        PlaneOne();
        PlaneTwo();
        PlaneThree();
        PlaneFour();
        PlaneFive();
        PlaneSix();
        PlaneSeven();
        PlaneEight();
        PlaneNine();
        PlaneTen();
        PlaneEleven();
        PlaneTwelve();
        PlaneThirteen();
        PlaneFourteen();
        PlaneFifteen();
        PlaneSixteen();
        PlaneSeventeen();
        PlaneEighteen();
        PlaneNineteen();
        PlaneTwenty();
        PlaneTwentyOne();
        PlaneTwentyTwo();
        PlaneTwentyThree();
        // If the slider's x matches no entry, none of these methods touch the buttons, so they
        // keep the state set for the last matched plane.
        PlaneTwentyFour();


        // Rating for Speed / Rotation
        if (transform.position.x == sliderPosition[1])
        {
            // Star counts by slot, speed then rotation: slots 1 to 3 give 1 and 1, 4 to 7 give 2
            // and 2, 8 to 10 give 1 and 3, 11 to 14 give 3 and 3, 15 and 16 give 2 and 4, 17 and
            // 18 give 3 and 4, 19 to 21 give 5 and 3, and 22 to 24 give 4 and 4.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(false);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(false);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[2])
        {
            // Slot 2 gets the same single star in each bar as slot 1.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(false);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(false);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[3])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(false);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(false);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[4])
        {
            // From slot 4 on, the second star in each bar is lit, giving 2 speed and 2 rotation.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[5])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[6])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[7])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(false);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[8])
        {
            // Slot 8 drops back to 1 speed star but shows 3 rotation stars, and slots 9 and 10
            // repeat this.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(false);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[9])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(false);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[10])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(false);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[11])
        {
            // Slots 11 to 14 light three stars in both bars.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[12])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[13])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[14])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[15])
        {
            // Slots 15 and 16 give 2 speed and 4 rotation stars, the first time the fourth
            // rotation star appears.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[16])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(false);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[17])
        {
            // Slots 17 and 18 keep 4 rotation stars and raise speed to 3.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[18])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(false);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[19])
        {
            // Slots 19 to 21 are the only ones with all five speed stars lit. Rotation falls back
            // to 3.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(true);
            speedStars[5].SetActive(true);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[20])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(true);
            speedStars[5].SetActive(true);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[21])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(true);
            speedStars[5].SetActive(true);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(false);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[22])
        {
            // Slots 22 to 24 light four stars in each bar. No slot ever lights the fifth rotation
            // star.
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(true);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[23])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(true);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }
        if (transform.position.x == sliderPosition[24])
        {
            speedStars[1].SetActive(true);
            speedStars[2].SetActive(true);
            speedStars[3].SetActive(true);
            speedStars[4].SetActive(true);
            speedStars[5].SetActive(false);
            rotationStars[1].SetActive(true);
            rotationStars[2].SetActive(true);
            rotationStars[3].SetActive(true);
            rotationStars[4].SetActive(true);
            rotationStars[5].SetActive(false);
        }

	}//end of update

    // Main slider buttons
    public void LeftButton()
    {
        // The click plays even when the boundary check below blocks the move.
        CsAudioManager.instance.RandomiseUIAudio(uiButtonClick);

        // The move happens only while x is at or below sliderBoundaryLeft. With the boundary at 0
        // and a step of -5, x = 0 becomes -5 on one press.
        if (transform.position.x <= sliderBoundaryLeft)
        {
            Vector3 startPosition = transform.position;
            // Moves the slider by a whole step at once. Because each step is exact, the new x can
            // equal an entry of sliderPosition and the next Update finds the matching plane.
            Vector3 newPosition = transform.position = transform.position + new Vector3(moveLeft, 0f, 0f);
            Vector3.Lerp(startPosition, newPosition, 0.01f);
        }

    }//end of left button

    public void RightButton()
    {
        // The click plays even when the boundary check below blocks the move.
        CsAudioManager.instance.RandomiseUIAudio(uiButtonClick);

        // The move happens only while x is at or above sliderBoundaryRight. With -15 and a step of
        // 5, x = -15 becomes -10 and x = -20 stays put.
        if (transform.position.x >= sliderBoundaryRight)
        {
            Vector3 startPosition = transform.position;
            // Moves the slider in one whole step, keeping x on values that sliderPosition can
            // match exactly.
            Vector3 newPosition = transform.position = transform.position + new Vector3(moveRight, 0f, 0f);
            Vector3.Lerp(startPosition, newPosition, 0.0f);
        }

    }//end of right button

    // Plane stuff goes from here
    
    public void PlaneOne()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[1])
        {
            // Plane 1 uses local x = 0 instead of planePosition[1]. z = -2 moves it forward from
            // its resting z of 0 while centred.
            plane[1].transform.localPosition = new Vector3(0f, 0f, -2f);

            // The unlocked and locked branches test the same bool, so exactly one of them runs
            // each frame.
            if (planeUnlocked[1] == true)
            {
                // Select replaces both purchase buttons for an owned plane.
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[1].SetActive(true);
                planeBlack[1].SetActive(false);
            }
            // For a locked plane the dark model is shown and both prices are written.
            // inAppPurchaseButton is not switched on here.
            if (planeUnlocked[1] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                // Rewritten every frame while this plane is centred, so edits to planeGamePrice
                // take effect immediately.
                buyText.text = planeGamePrice[1];
                inAppPurchaseText.text = planeInAppPurchasePrice[1];
                planeBlack[1].SetActive(true);
                plane[1].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            // Not centred: back to local z = 0 at the same x. This runs every frame for every
            // plane that does not match.
            plane[1].transform.localPosition = new Vector3(0f, 0f, 0f);
        }

    }//end of planeOne

    /// <summary>
    /// Same pattern as PlaneOne for slot 2, except the plane's local x comes from planePosition[2]
    /// in both poses.
    /// </summary>
    public void PlaneTwo()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[2])
        {
            // Brought forward to z = -2 while centred. x stays at planePosition[2], so only depth
            // changes between the two poses.
            plane[2].transform.localPosition = new Vector3(planePosition[2], 0f, -2f);

            if (planeUnlocked[2] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[2].SetActive(true);
                planeBlack[2].SetActive(false);
            }
            // Locked: show the dark model and load both price labels from entry 2.
            if (planeUnlocked[2] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[2];
                inAppPurchaseText.text = planeInAppPurchasePrice[2];
                planeBlack[2].SetActive(true);
                plane[2].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            // Resting pose at z = 0. This must mirror the forward pose apart from depth, or the
            // plane would jump sideways when the slider leaves it.
            plane[2].transform.localPosition = new Vector3(planePosition[2], 0f, 0f);
        }

    }//end of plane two

    /// <summary>
    /// Slot 3 follows the same forward/resting swap, driven by sliderPosition[3] and
    /// planePosition[3].
    /// </summary>
    public void PlaneThree()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[3])
        {
            plane[3].transform.localPosition = new Vector3(planePosition[3], 0f, -2f);

            if (planeUnlocked[3] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[3].SetActive(true);
                planeBlack[3].SetActive(false);
            }
            // Locked plane 3: purchase labels take entry 3 of both price arrays.
            if (planeUnlocked[3] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[3];
                inAppPurchaseText.text = planeInAppPurchasePrice[3];
                planeBlack[3].SetActive(true);
                plane[3].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[3].transform.localPosition = new Vector3(planePosition[3], 0f, 0f);
        }

    }//end of plane three

    /// <summary>
    /// Slot 4: centred when the slider's x equals sliderPosition[4] exactly.
    /// </summary>
    public void PlaneFour()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[4])
        {
            plane[4].transform.localPosition = new Vector3(planePosition[4], 0f, -2f);

            if (planeUnlocked[4] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[4].SetActive(true);
                planeBlack[4].SetActive(false);
            }
            // Locked plane 4 shows the dark model and its two price labels.
            if (planeUnlocked[4] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[4];
                inAppPurchaseText.text = planeInAppPurchasePrice[4];
                planeBlack[4].SetActive(true);
                plane[4].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[4].transform.localPosition = new Vector3(planePosition[4], 0f, 0f);
        }

    }//end of plane four

    /// <summary>
    /// Slot 5: forward at z = -2 when centred, otherwise at rest at z = 0.
    /// </summary>
    public void PlaneFive()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[5])
        {
            plane[5].transform.localPosition = new Vector3(planePosition[5], 0f, -2f);

            if (planeUnlocked[5] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[5].SetActive(true);
                planeBlack[5].SetActive(false);
            }
            // A locked plane 5 keeps select hidden until BuyButton sets planeUnlocked[5] and the
            // next frame takes the unlocked branch.
            if (planeUnlocked[5] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[5];
                inAppPurchaseText.text = planeInAppPurchasePrice[5];
                planeBlack[5].SetActive(true);
                plane[5].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[5].transform.localPosition = new Vector3(planePosition[5], 0f, 0f);
        }

    }//end of plane five

    /// <summary>
    /// Slot 6 uses the same pattern. Its index appears in plane, planeBlack, planeUnlocked and both
    /// price arrays, which must all line up.
    /// </summary>
    public void PlaneSix()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[6])
        {
            plane[6].transform.localPosition = new Vector3(planePosition[6], 0f, -2f);

            if (planeUnlocked[6] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[6].SetActive(true);
                planeBlack[6].SetActive(false);
            }
            // Locked plane 6: price labels come from entry 6.
            if (planeUnlocked[6] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[6];
                inAppPurchaseText.text = planeInAppPurchasePrice[6];
                planeBlack[6].SetActive(true);
                plane[6].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[6].transform.localPosition = new Vector3(planePosition[6], 0f, 0f);
        }

    }//end of plane six

    /// <summary>
    /// Slot 7, driven by sliderPosition[7].
    /// </summary>
    public void PlaneSeven()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[7])
        {
            plane[7].transform.localPosition = new Vector3(planePosition[7], 0f, -2f);

            if (planeUnlocked[7] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[7].SetActive(true);
                planeBlack[7].SetActive(false);
            }
            // Locked plane 7: the dark model is shown and the full model is hidden.
            if (planeUnlocked[7] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[7];
                inAppPurchaseText.text = planeInAppPurchasePrice[7];
                planeBlack[7].SetActive(true);
                plane[7].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[7].transform.localPosition = new Vector3(planePosition[7], 0f, 0f);
        }

    }//end of plane seven

    /// <summary>
    /// Slot 8, centred at sliderPosition[8].
    /// </summary>
    public void PlaneEight()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[8])
        {
            plane[8].transform.localPosition = new Vector3(planePosition[8], 0f, -2f);

            if (planeUnlocked[8] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[8].SetActive(true);
                planeBlack[8].SetActive(false);
            }
            // Locked plane 8: buy is shown and select is hidden.
            if (planeUnlocked[8] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[8];
                inAppPurchaseText.text = planeInAppPurchasePrice[8];
                planeBlack[8].SetActive(true);
                plane[8].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[8].transform.localPosition = new Vector3(planePosition[8], 0f, 0f);
        }

    }//end of plane eight

    /// <summary>
    /// Slot 9. The same code shape repeats, so a change to one PlaneN method usually needs the same
    /// change in all 24.
    /// </summary>
    public void PlaneNine()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[9])
        {
            plane[9].transform.localPosition = new Vector3(planePosition[9], 0f, -2f);

            if (planeUnlocked[9] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[9].SetActive(true);
                planeBlack[9].SetActive(false);
            }
            // Locked plane 9: price labels from entry 9.
            if (planeUnlocked[9] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[9];
                inAppPurchaseText.text = planeInAppPurchasePrice[9];
                planeBlack[9].SetActive(true);
                plane[9].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[9].transform.localPosition = new Vector3(planePosition[9], 0f, 0f);
        }

    }//end of plane nine

    /// <summary>
    /// Slot 10, centred at sliderPosition[10].
    /// </summary>
    public void PlaneTen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[10])
        {
            plane[10].transform.localPosition = new Vector3(planePosition[10], 0f, -2f);

            if (planeUnlocked[10] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[10].SetActive(true);
                planeBlack[10].SetActive(false);
            }
            // Locked plane 10 shows the dark model.
            if (planeUnlocked[10] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[10];
                inAppPurchaseText.text = planeInAppPurchasePrice[10];
                planeBlack[10].SetActive(true);
                plane[10].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[10].transform.localPosition = new Vector3(planePosition[10], 0f, 0f);
        }

    }//end of plane ten

    /// <summary>
    /// Slot 11.
    /// </summary>
    public void PlaneEleven()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[11])
        {
            plane[11].transform.localPosition = new Vector3(planePosition[11], 0f, -2f);

            if (planeUnlocked[11] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[11].SetActive(true);
                planeBlack[11].SetActive(false);
            }
            // Locked plane 11: purchase labels filled from entry 11.
            if (planeUnlocked[11] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[11];
                inAppPurchaseText.text = planeInAppPurchasePrice[11];
                planeBlack[11].SetActive(true);
                plane[11].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[11].transform.localPosition = new Vector3(planePosition[11], 0f, 0f);
        }

    }//end of plane eleven

    /// <summary>
    /// Slot 12.
    /// </summary>
    public void PlaneTwelve()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[12])
        {
            plane[12].transform.localPosition = new Vector3(planePosition[12], 0f, -2f);

            if (planeUnlocked[12] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[12].SetActive(true);
                planeBlack[12].SetActive(false);
            }
            // Locked plane 12: dark model and prices.
            if (planeUnlocked[12] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[12];
                inAppPurchaseText.text = planeInAppPurchasePrice[12];
                planeBlack[12].SetActive(true);
                plane[12].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[12].transform.localPosition = new Vector3(planePosition[12], 0f, 0f);
        }

    }//end of plane twelve

    /// <summary>
    /// Slot 13.
    /// </summary>
    public void PlaneThirteen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[13])
        {
            plane[13].transform.localPosition = new Vector3(planePosition[13], 0f, -2f);

            if (planeUnlocked[13] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[13].SetActive(true);
                planeBlack[13].SetActive(false);
            }
            // Locked plane 13: buy shown, select hidden.
            if (planeUnlocked[13] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[13];
                inAppPurchaseText.text = planeInAppPurchasePrice[13];
                planeBlack[13].SetActive(true);
                plane[13].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[13].transform.localPosition = new Vector3(planePosition[13], 0f, 0f);
        }

    }//end of plane thirteen

    /// <summary>
    /// Slot 14.
    /// </summary>
    public void PlaneFourteen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[14])
        {
            plane[14].transform.localPosition = new Vector3(planePosition[14], 0f, -2f);

            if (planeUnlocked[14] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[14].SetActive(true);
                planeBlack[14].SetActive(false);
            }
            // Locked plane 14: labels from entry 14.
            if (planeUnlocked[14] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[14];
                inAppPurchaseText.text = planeInAppPurchasePrice[14];
                planeBlack[14].SetActive(true);
                plane[14].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[14].transform.localPosition = new Vector3(planePosition[14], 0f, 0f);
        }

    }//end of plane fourteen

    /// <summary>
    /// Slot 15.
    /// </summary>
    public void PlaneFifteen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[15])
        {
            plane[15].transform.localPosition = new Vector3(planePosition[15], 0f, -2f);

            if (planeUnlocked[15] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[15].SetActive(true);
                planeBlack[15].SetActive(false);
            }
            // Locked plane 15: dark model shown.
            if (planeUnlocked[15] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[15];
                inAppPurchaseText.text = planeInAppPurchasePrice[15];
                planeBlack[15].SetActive(true);
                plane[15].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[15].transform.localPosition = new Vector3(planePosition[15], 0f, 0f);
        }

    }//end of plane fifteen

    /// <summary>
    /// Slot 16.
    /// </summary>
    public void PlaneSixteen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[16])
        {
            plane[16].transform.localPosition = new Vector3(planePosition[16], 0f, -2f);

            if (planeUnlocked[16] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[16].SetActive(true);
                planeBlack[16].SetActive(false);
            }
            // Locked plane 16: prices from entry 16.
            if (planeUnlocked[16] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[16];
                inAppPurchaseText.text = planeInAppPurchasePrice[16];
                planeBlack[16].SetActive(true);
                plane[16].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[16].transform.localPosition = new Vector3(planePosition[16], 0f, 0f);
        }

    }//end of plane sixteen

    /// <summary>
    /// Slot 17.
    /// </summary>
    public void PlaneSeventeen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[17])
        {
            plane[17].transform.localPosition = new Vector3(planePosition[17], 0f, -2f);

            if (planeUnlocked[17] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[17].SetActive(true);
                planeBlack[17].SetActive(false);
            }
            // Locked plane 17: buy shown.
            if (planeUnlocked[17] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[17];
                inAppPurchaseText.text = planeInAppPurchasePrice[17];
                planeBlack[17].SetActive(true);
                plane[17].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[17].transform.localPosition = new Vector3(planePosition[17], 0f, 0f);
        }

    }//end of plane seventeen

    /// <summary>
    /// Slot 18.
    /// </summary>
    public void PlaneEighteen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[18])
        {
            plane[18].transform.localPosition = new Vector3(planePosition[18], 0f, -2f);

            if (planeUnlocked[18] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[18].SetActive(true);
                planeBlack[18].SetActive(false);
            }
            // Locked plane 18: dark model and prices.
            if (planeUnlocked[18] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[18];
                inAppPurchaseText.text = planeInAppPurchasePrice[18];
                planeBlack[18].SetActive(true);
                plane[18].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[18].transform.localPosition = new Vector3(planePosition[18], 0f, 0f);
        }

    }//end of plane eightteen

    /// <summary>
    /// Slot 19.
    /// </summary>
    public void PlaneNineteen()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[19])
        {
            plane[19].transform.localPosition = new Vector3(planePosition[19], 0f, -2f);

            if (planeUnlocked[19] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[19].SetActive(true);
                planeBlack[19].SetActive(false);
            }
            // Locked plane 19: labels from entry 19.
            if (planeUnlocked[19] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[19];
                inAppPurchaseText.text = planeInAppPurchasePrice[19];
                planeBlack[19].SetActive(true);
                plane[19].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[19].transform.localPosition = new Vector3(planePosition[19], 0f, 0f);
        }

    }//end of plane nineteen

    /// <summary>
    /// Slot 20.
    /// </summary>
    public void PlaneTwenty()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[20])
        {
            plane[20].transform.localPosition = new Vector3(planePosition[20], 0f, -2f);

            if (planeUnlocked[20] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[20].SetActive(true);
                planeBlack[20].SetActive(false);
            }
            // Locked plane 20: dark model shown.
            if (planeUnlocked[20] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[20];
                inAppPurchaseText.text = planeInAppPurchasePrice[20];
                planeBlack[20].SetActive(true);
                plane[20].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[20].transform.localPosition = new Vector3(planePosition[20], 0f, 0f);
        }

    }//end of plane twenty

    /// <summary>
    /// Slot 21, the last of the planes whose poses sit at local y = 0.
    /// </summary>
    public void PlaneTwentyOne()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[21])
        {
            plane[21].transform.localPosition = new Vector3(planePosition[21], 0f, -2f);

            if (planeUnlocked[21] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[21].SetActive(true);
                planeBlack[21].SetActive(false);
            }
            // Locked plane 21: prices from entry 21.
            if (planeUnlocked[21] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[21];
                inAppPurchaseText.text = planeInAppPurchasePrice[21];
                planeBlack[21].SetActive(true);
                plane[21].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            plane[21].transform.localPosition = new Vector3(planePosition[21], 0f, 0f);
        }

    }//end of plane twentyone

    /// <summary>
    /// Slots 22 to 24 differ from the others: both poses sit at local y = 5, and the resting z is 5
    /// rather than 0. The centred plane therefore moves 7 units in depth instead of 2.
    /// </summary>
    public void PlaneTwentyTwo()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[22])
        {
            // Forward pose at y = 5, z = -2 while centred.
            plane[22].transform.localPosition = new Vector3(planePosition[22], 5f, -2f);

            if (planeUnlocked[22] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[22].SetActive(true);
                planeBlack[22].SetActive(false);
            }
            // Locked plane 22: labels from entry 22.
            if (planeUnlocked[22] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[22];
                inAppPurchaseText.text = planeInAppPurchasePrice[22];
                planeBlack[22].SetActive(true);
                plane[22].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            // Resting pose at y = 5, z = 5. This y must match the forward pose, or the plane would
            // jump vertically when the slider leaves it.
            plane[22].transform.localPosition = new Vector3(planePosition[22], 5f, 5f);
        }

    } //end of plane ttwentytwo

    /// <summary>
    /// Slot 23, with the same raised y = 5 poses as slot 22.
    /// </summary>
    public void PlaneTwentyThree()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[23])
        {
            plane[23].transform.localPosition = new Vector3(planePosition[23], 5f, -2f);

            if (planeUnlocked[23] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[23].SetActive(true);
                planeBlack[23].SetActive(false);
            }
            // Locked plane 23: dark model and prices.
            if (planeUnlocked[23] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[23];
                inAppPurchaseText.text = planeInAppPurchasePrice[23];
                planeBlack[23].SetActive(true);
                plane[23].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            // Resting pose at y = 5, z = 5, as for slot 22.
            plane[23].transform.localPosition = new Vector3(planePosition[23], 5f, 5f);
        }

    }//end of plane twentythree

    /// <summary>
    /// Slot 24, the last slot, again with y = 5 poses and a resting z of 5.
    /// </summary>
    public void PlaneTwentyFour()
    {
        // // plane if it is visible hide other object in same scene
        if (transform.position.x == sliderPosition[24])
        {
            plane[24].transform.localPosition = new Vector3(planePosition[24], 5f, -2f);

            if (planeUnlocked[24] == true)
            {
                selectButton.SetActive(true);
                buyButton.SetActive(false);
                inAppPurchaseButton.SetActive(false);
                plane[24].SetActive(true);
                planeBlack[24].SetActive(false);
            }
            // Locked plane 24: labels from entry 24.
            if (planeUnlocked[24] == false)
            {
                selectButton.SetActive(false);
                buyButton.SetActive(true);
                buyText.text = planeGamePrice[24];
                inAppPurchaseText.text = planeInAppPurchasePrice[24];
                planeBlack[24].SetActive(true);
                plane[24].SetActive(false);
            }
        }
        else // other planes back to slider position
        {
            // Rests at y = 5, z = 5 when not centred.
            plane[24].transform.localPosition = new Vector3(planePosition[24], 5f, 5f);
        }

    }//end of plane twentyfour

    // Select Your Plane
    public void SelectButton()
    {
        // This method does not check planeUnlocked itself. It is only reachable through
        // selectButton, which the PlaneN methods show only for an unlocked centred plane.
        CsAudioManager.instance.RandomiseUIAudio(uiButtonClick);

        // planeOnePicked
        if (transform.position.x == sliderPosition[1])
        {
            // Slot 0 stores the chosen plane as its 1-based index, so plane 1 is stored as 1, not
            // 0.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 1;
			// Saves the selection before the scene change so the next scene reads the new choice.
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
        }

        // planetwoPicked
        if (transform.position.x == sliderPosition[2])
        {
            // Plane 2 picked: stores 2, saves, and loads Main Menu. If two sliderPosition entries
            // were equal, both blocks would run and the higher index would be written last.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 2;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planethreePicked
        if (transform.position.x == sliderPosition[3])
        {
            // Plane 3 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 3;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planefourPicked
        if (transform.position.x == sliderPosition[4])
        {
            // Plane 4 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 4 ;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planefivePicked
        if (transform.position.x == sliderPosition[5])
        {
            // Plane 5 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 5;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeSixPicked
        if (transform.position.x == sliderPosition[6])
        {
            // Plane 6 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 6;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeSevenPicked
        if (transform.position.x == sliderPosition[7])
        {
            // Plane 7 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 7;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeEightPicked
        if (transform.position.x == sliderPosition[8])
        {
            // Plane 8 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 8;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeNinePicked
        if (transform.position.x == sliderPosition[9])
        {
            // Plane 9 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 9;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeTenPicked
        if (transform.position.x == sliderPosition[10])
        {
            // Plane 10 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 10;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeElevenPicked
        if (transform.position.x == sliderPosition[11])
        {
            // Plane 11 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 11;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeTwelvePicked
        if (transform.position.x == sliderPosition[12])
        {
            // Plane 12 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 12;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeThirteenPicked
        if (transform.position.x == sliderPosition[13])
        {
            // Plane 13 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 13;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }

        // planeFourteenPicked
        if (transform.position.x == sliderPosition[14])
        {
            // Plane 14 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 14;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        
        // planeFifteenPicked
        if (transform.position.x == sliderPosition[15])
        {
            // Plane 15 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 15;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeSixteenPicked
        if (transform.position.x == sliderPosition[16])
        {
            // Plane 16 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 16;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeSeventeenPicked
        if (transform.position.x == sliderPosition[17])
        {
            // Plane 17 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 17;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeEighteenPicked
        if (transform.position.x == sliderPosition[18])
        {
            // Plane 18 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 18;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeNineteenPicked
        if (transform.position.x == sliderPosition[19])
        {
            // Plane 19 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 19;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeTwentyPicked
        if (transform.position.x == sliderPosition[20])
        {
            // Plane 20 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 20;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeTwentyonePicked
        if (transform.position.x == sliderPosition[21])
        {
            // Plane 21 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 21;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeTwentytwoPicked
        if (transform.position.x == sliderPosition[22])
        {
            // Plane 22 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 22;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeTwentythreePicked
        if (transform.position.x == sliderPosition[23])
        {
            // Plane 23 picked.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 23;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }
        // planeTwentyFourPicked
        if (transform.position.x == sliderPosition[24])
        {
            // Plane 24 picked: stores 24, the highest value slot 0 can receive from this method.
            CsSaveManager.Instance.LoopdaLoopStats[0] = 24;
			CsSaveManager.Instance.SaveCloud();

            // load mainmenu
			MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

        }


    }//end of select button


    public void BuyButton()
    {
        // The buy sound plays whether or not the purchase succeeds. With too few coins nothing
        // else happens and no message is shown.
        CsAudioManager.instance.RandomiseUIAudio(buyButtonClick);

        // planeOne selected
        if (transform.position.x == sliderPosition[1])
        {
            // The balance is read from the save slot, not from the coins field. Cost 250 against
            // 400 coins passes, and cost 500 against 400 does not.
            if (planeCostPrice[1] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                // Setting this flag is enough to change the display: on the next frame PlaneOne
                // takes the unlocked branch, shows select and swaps the dark model for the full
                // one.
                planeUnlocked[1] = true;
                // Plane N's flag is slot N + 5, the same slot Start reads, so the unlock survives
                // a reload as long as the save is persisted.
                CsSaveManager.Instance.LoopdaLoopStats[6] = 1;
                // The cost is subtracted from the save slot. With 400 coins and a cost of 250 the
                // balance becomes 150, and the label shows it on the next Update.
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[1];
            }
        }

        // planeTwo selected
        if (transform.position.x == sliderPosition[2])
        {
            // Plane 2: cost checked against the saved balance.
            if (planeCostPrice[2] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[2] = true;
                // Plane 2's flag is slot 7.
                CsSaveManager.Instance.LoopdaLoopStats[7] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[2];
            }
        }

        // planeThree selected
        if (transform.position.x == sliderPosition[3])
        {
            // Plane 3: cost check.
            if (planeCostPrice[3] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[3] = true;
                // Plane 3's flag is slot 8.
                CsSaveManager.Instance.LoopdaLoopStats[8] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[3];
            }
        }

        // planeFour selected
        if (transform.position.x == sliderPosition[4])
        {
            // Plane 4: cost check.
            if (planeCostPrice[4] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[4] = true;
                // Plane 4's flag is slot 9.
                CsSaveManager.Instance.LoopdaLoopStats[9] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[4];
            }
        }

        // planeFive selected
        if (transform.position.x == sliderPosition[5])
        {
            // Plane 5: cost check.
            if (planeCostPrice[5] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[5] = true;
                // Plane 5's flag is slot 10.
                CsSaveManager.Instance.LoopdaLoopStats[10] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[5];
            }
        }

        // planeSix selected
        if (transform.position.x == sliderPosition[6])
        {
            // Plane 6: cost check.
            if (planeCostPrice[6] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[6] = true;
                // Plane 6's flag is slot 11.
                CsSaveManager.Instance.LoopdaLoopStats[11] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[6];
            }
        }

        // planeSeven selected
        if (transform.position.x == sliderPosition[7])
        {
            // Plane 7: cost check.
            if (planeCostPrice[7] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[7] = true;
                // Plane 7's flag is slot 12.
                CsSaveManager.Instance.LoopdaLoopStats[12] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[7];
            }
        }

        // planeEight selected
        if (transform.position.x == sliderPosition[8])
        {
            // Plane 8: cost check.
            if (planeCostPrice[8] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[8] = true;
                // Plane 8's flag is slot 13.
                CsSaveManager.Instance.LoopdaLoopStats[13] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[8];
            }
        }

        // planeNine selected
        if (transform.position.x == sliderPosition[9])
        {
            // Plane 9: cost check.
            if (planeCostPrice[9] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[9] = true;
                // Plane 9's flag is slot 14.
                CsSaveManager.Instance.LoopdaLoopStats[14] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[9];
            }
        }

        // planeTen selected
        if (transform.position.x == sliderPosition[10])
        {
            // Plane 10: cost check.
            if (planeCostPrice[10] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[10] = true;
                // Plane 10's flag is slot 15.
                CsSaveManager.Instance.LoopdaLoopStats[15] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[10];
            }
        }

        // planeEleven selected
        if (transform.position.x == sliderPosition[11])
        {
            // Plane 11: cost check.
            if (planeCostPrice[11] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[11] = true;
                // Plane 11's flag is slot 16.
                CsSaveManager.Instance.LoopdaLoopStats[16] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[11];
            }
        }

        // planeTwelve selected
        if (transform.position.x == sliderPosition[12])
        {
            // Plane 12: cost check.
            if (planeCostPrice[12] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[12] = true;
                // Plane 12's flag is slot 17.
                CsSaveManager.Instance.LoopdaLoopStats[17] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[12];
            }
        }
        // planeThirteen selected
        if (transform.position.x == sliderPosition[13])
        {
            // Plane 13: cost check.
            if (planeCostPrice[13] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[13] = true;
                // Plane 13's flag is slot 18.
                CsSaveManager.Instance.LoopdaLoopStats[18] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[13];
            }
        }

        // planeFourteen selected
        if (transform.position.x == sliderPosition[14])
        {
            // Plane 14: cost check.
            if (planeCostPrice[14] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[14] = true;
                // Plane 14's flag is slot 19.
                CsSaveManager.Instance.LoopdaLoopStats[19] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[14];
            }
        }

        // planeFifteen selected
        if (transform.position.x == sliderPosition[15])
        {
            // Plane 15: cost check.
            if (planeCostPrice[15] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[15] = true;
                // Plane 15's flag is slot 20.
                CsSaveManager.Instance.LoopdaLoopStats[20] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[15];
            }
        }

        // planeSixteen selected
        if (transform.position.x == sliderPosition[16])
        {
            // Plane 16: cost check.
            if (planeCostPrice[16] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[16] = true;
                // Plane 16's flag is slot 21.
                CsSaveManager.Instance.LoopdaLoopStats[21] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[16];
            }
        }
        
        // planeSeventeen selected
        if (transform.position.x == sliderPosition[17])
        {
            // Plane 17: cost check.
            if (planeCostPrice[17] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[17] = true;
                // Plane 17's flag is slot 22.
                CsSaveManager.Instance.LoopdaLoopStats[22] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[17];
            }
        }
        
        // planeEighteen selected
        if (transform.position.x == sliderPosition[18])
        {
            // Plane 18: cost check.
            if (planeCostPrice[18] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[18] = true;
                // Plane 18's flag is slot 23.
                CsSaveManager.Instance.LoopdaLoopStats[23] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[18];
            }
        }

        // planeNineteen selected
        if (transform.position.x == sliderPosition[19])
        {
            // Plane 19: cost check.
            if (planeCostPrice[19] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[19] = true;
                // Plane 19's flag is slot 24.
                CsSaveManager.Instance.LoopdaLoopStats[24] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[19];
            }
        }

        // planeTwenty selected
        if (transform.position.x == sliderPosition[20])
        {
            // Plane 20: cost check.
            if (planeCostPrice[20] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[20] = true;
                // Plane 20's flag is slot 25.
                CsSaveManager.Instance.LoopdaLoopStats[25] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[20];
            }
        }

        // planeTwentyOne selected
        if (transform.position.x == sliderPosition[21])
        {
            // Plane 21: cost check.
            if (planeCostPrice[21] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[21] = true;
                // Plane 21's flag is slot 26.
                CsSaveManager.Instance.LoopdaLoopStats[26] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[21];
            }
        }

        // planeTwentyTwo selected
        if (transform.position.x == sliderPosition[22])
        {
            // Plane 22: cost check.
            if (planeCostPrice[22] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[22] = true;
                // Plane 22's flag is slot 27.
                CsSaveManager.Instance.LoopdaLoopStats[27] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[22];
            }
        }

        // planeTwentyThree selected
        if (transform.position.x == sliderPosition[23])
        {
            // Plane 23: cost check.
            if (planeCostPrice[23] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[23] = true;
                // Plane 23's flag is slot 28.
                CsSaveManager.Instance.LoopdaLoopStats[28] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[23];
            }
        }

        // planeTwentyFour selected
        if (transform.position.x == sliderPosition[24])
        {
            // Plane 24: cost check.
            if (planeCostPrice[24] <= CsSaveManager.Instance.LoopdaLoopStats[1])
            {
                planeUnlocked[24] = true;
                // Plane 24's flag is slot 29, the last unlock slot.
                CsSaveManager.Instance.LoopdaLoopStats[29] = 1;
                CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] - planeCostPrice[24];
            }
        }

    }//end of buy button

    /// <summary>
    /// Adds coins without any purchase step and without calling SaveCloud, so the new balance
    /// exists only in CsSaveManager's in-memory array until something else saves it.
    /// </summary>
    public void ButtonBuyCoins()
    {

        // A balance of 400 becomes 10400.
        CsSaveManager.Instance.LoopdaLoopStats[1] = CsSaveManager.Instance.LoopdaLoopStats[1] + 10000;
        // Updates the label at once. Update would also do this on the next frame.
        coinUI.text = "" + CsSaveManager.Instance.LoopdaLoopStats[1];

    }//end of Button Buy Coins

    /// <summary>
    /// Shared by the Escape key check in Update and by any UI button wired to it. It leaves without
    /// saving anything.
    /// </summary>
    public void MainMenu()
    {
        // The click is requested before the scene load call.
        CsAudioManager.instance.RandomiseUIAudio(uiButtonClick);
		MadLevelManager.MadLevel.LoadLevelByName("Main Menu");

    }//end of main menu

    /// <summary>
    /// Converts the saved balance to text by concatenating it with an empty string, so 150 shows as
    /// "150" with no formatting.
    /// </summary>
    public void UpdateCoinAmount()
    {
        coinUI.text = "" + CsSaveManager.Instance.LoopdaLoopStats[1];

    }//end of update coin

    // Reset Player Prefs
    public void ResetPlayerPref()
    {
        // The click plays before the data is wiped.
        CsAudioManager.instance.RandomiseUIAudio(uiButtonClick);
        // Resets CsSaveManager's data first, then clears every PlayerPrefs key. Neither step
        // touches planeUnlocked, the buttons or the plane objects, so the current scene keeps
        // showing the old unlocks until Start runs again.
        CsSaveManager.Instance.ResetSave();
        PlayerPrefs.DeleteAll();

    }//End of ResetPlayerPrefs

    // COINS PART
    // enable shop UI
    public void ShopButton()
    {
        // Same click sound as the other menu buttons.
        CsAudioManager.instance.RandomiseUIAudio(uiButtonClick);
        // Toggling activeSelf lets one button both open and close the shop.
        shopMenu.SetActive(!shopMenu.activeSelf);
    }

    // Gold pack One
    public void BuyGoldPackOne()
    {
        // Hands the purchase to the Purchaser singleton. This method changes no coin count itself,
        // but any change to slot 1 appears on the next frame because UpdateCoinAmount runs in
        // every Update.
        Purchaser.Instance.Buy250Gold();
    }

    // Gold pack Two
    public void BuyGoldPackTwo()
    {
        // Delegates to Purchaser.Instance. The coin label picks up any new balance on the next
        // Update.
        Purchaser.Instance.Buy2500Gold();
    }

    // Gold pack Three
    public void BuyGoldPackThree()
    {
        // Delegates to Purchaser.Instance without touching local state.
        Purchaser.Instance.Buy5000Gold();
    }

    // Gold pack Four
    public void BuyGoldPackFour()
    {
        // Delegates to Purchaser.Instance. Like the other packs, it relies on the per-frame label
        // refresh to show a changed balance.
        Purchaser.Instance.Buy200000Gold();
    }

}//end of class
