/*
 * Runs a menu scene where the player steps through car models and level thumbnails, buys cars with
 * a points balance, buys points through Unibill, and starts the chosen level. Start restores the
 * points balance and the per-car purchase flags from PlayerPrefs, hooks the Unibill purchase
 * event, records progress and the last loaded scene, and sends cache and show messages to a tagged
 * ads object. Every frame Update copies GameManager.points into the static MenuScores, refreshes
 * the lock, buy and play buttons for selectedCar, and eases the camera pivot toward that car. UI
 * button handlers change selectedCar or selectedLevel, spend MenuScores in CarsPurchased, and
 * write the results back to PlayerPrefs. LoadLevel saves the chosen car and, after a short
 * coroutine delay, loads the scene two build indices above selectedLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

    Communicator stats;

    #region public_variables
    
    /// <summary>
    /// Index into levelScreens; the level arrow handlers keep it between 0 and levelScreens.Length
    /// - 1, and LoadWithDelay turns it into the build index to load.
    /// </summary>
    public int selectedLevel;
	/// <summary>
	/// Index into cars, wrapped by the car arrow buttons; unlocked and CarsPurchased map indices 0
	/// to 11 to the numbered lock icons, buy buttons, play buttons and purchase flags, and
	/// LoadLevel stores it under SelectedCar.
	/// </summary>
	public int selectedCar;
	

	/// <summary>
	/// Car models placed in the scene; the arrow handlers keep only the one at selectedCar active,
	/// and Update moves the camera pivot toward it.
	/// </summary>
	public GameObject[] cars;
	/// <summary>
	/// Object tagged Music, looked up in Start and again in Update while it is null; ChangeVolume
	/// sets the volume of its AudioSource.
	/// </summary>
	public GameObject music;
	/// <summary>
	/// Its value is applied directly as AudioSource volume in ChangeVolume, so the slider range
	/// should match the 0 to 1 volume range.
	/// </summary>
	public Slider musicVolume;
	
	/// <summary>
	/// Per-car panels shown beside the models; GraphSelected moves in step with selectedCar, so
	/// this array is indexed with the same numbers and needs at least as many entries as cars.
	/// </summary>
	public GameObject[] CarsGraph;
	/// <summary>
	/// Index into CarsGraph, changed only together with selectedCar by the two car arrow handlers.
	/// </summary>
	public int GraphSelected ;

	/// <summary>
	/// The two chooser panels: SetSelectedLevel hides this one and shows carSelectionScreen, and
	/// LoadLevel hides carSelectionScreen before the scene changes.
	/// </summary>
	public GameObject levelSelectionScreen;
	public GameObject carSelectionScreen;
	

	/// <summary>
	/// Found by the tag adsObject in Start; each ad method sends it a message by name, or only
	/// retries the tag lookup while it is still null.
	/// </summary>
	public GameObject admobObject;

	/// <summary>
	/// Stretched over the full screen in Start and switched on in LoadLevel while the delayed scene
	/// load waits.
	/// </summary>
	public GUITexture background;
	
	/// <summary>
	/// Moved each frame by Update toward the selected car, so the view follows car changes
	/// gradually instead of jumping.
	/// </summary>
	public GameObject cameraPivotObject;

	/// <summary>
	/// Shows levelScreens[selectedLevel]; the level arrows replace its sprite, and the array length
	/// is the upper bound for selectedLevel.
	/// </summary>
	public Image levelScreenPlaceholder;
	public Sprite[] levelScreens;

	/// <summary>
	/// This image and rightArrowSpriteReplacement trade sprites each time ChangeRightArrowGraphic
	/// flips isRightlocked, so the replacement field always holds the sprite that is not on screen.
	/// </summary>
	public Image rightArrowLevelSelection;
	public Sprite rightArrowSpriteReplacement;
	/// <summary>
	/// True while the level right arrow is disabled; RightArrowOnLevelPressed ignores presses in
	/// that state, and only ChangeRightArrowGraphic changes it.
	/// </summary>
	public bool isRightlocked;
	
	public GameObject instructionScreen;
    
    
    /// <summary>
    /// Shown in Start only when the PlayerPrefs key last holds 0; a missing key reads as 1 and
    /// leaves it as it was.
    /// </summary>
    public GameObject uiNew;

    /// <summary>
    /// Text that shows MenuScores, rewritten every frame in Update.
    /// </summary>
    public Text MainMenuPoints;

    /// <summary>
    /// Static copy of GameManager.points that Update refreshes every frame; AddGold, CarsPurchased
    /// and the buy buttons change it and copy it back to GameManager.points, because otherwise the
    /// next Update would overwrite the change.
    /// </summary>
    public static int MenuScores = 0;
    
    
    /// <summary>
    /// Lock icons for cars 1 to 11: LockCarIcon belongs to car 1 and LockCarIconN to car N;
    /// unlocked shows the selected car's icon while that car is unpurchased and hides the others.
    /// </summary>
    public GameObject LockCarIcon;
    public GameObject LockCarIcon2;
    public GameObject LockCarIcon3;
    public GameObject LockCarIcon4;
    public GameObject LockCarIcon5;
    public GameObject LockCarIcon6;
    public GameObject LockCarIcon7;
    public GameObject LockCarIcon8;
    public GameObject LockCarIcon9;
    public GameObject LockCarIcon10;
    public GameObject LockCarIcon11;
    
    /// <summary>
    /// Play buttons for car indices 0 to 11; unlocked turns on only the selected car's button, and
    /// only when that car is index 0 or already purchased.
    /// </summary>
    public GameObject playButton0;
    public GameObject playButton1;
    public GameObject playButton2;
    public GameObject playButton3;
    public GameObject playButton4;
    public GameObject playButton5;
    public GameObject playButton6;
    public GameObject playButton7;
    public GameObject playButton8;
    public GameObject playButton9;
    public GameObject playButton10;
    public GameObject playButton11;

    /// <summary>
    /// Buy buttons for cars 1 to 11, numbered like the lock icons; unlocked shows the selected
    /// car's button while its purchase flag is 0.
    /// </summary>
    public GameObject carpurchaseButton;
    public GameObject carpurchaseButton2;
    public GameObject carpurchaseButton3;
    public GameObject carpurchaseButton4;
    public GameObject carpurchaseButton5;
    public GameObject carpurchaseButton6;
    public GameObject carpurchaseButton7;
    public GameObject carpurchaseButton8;
    public GameObject carpurchaseButton9;
    public GameObject carpurchaseButton10;
    public GameObject carpurchaseButton11;

    /// <summary>
    /// Purchase flags for cars 1 to 11, 0 for not bought and 1 for bought, read from the
    /// PlayerPrefs keys purchaseState (car 1) and purchaseState2 to purchaseState11; CarsPurchased
    /// sets a flag to 1 and saves it, and a value other than 0 or 1 matches no branch in unlocked.
    /// </summary>
    public int PurchasedcarstateOne;
    public int PurchasedcarstateTwo;
    public int Purchasedcarstatethree;
    public int Purchasedcarstatefour;
    public int Purchasedcarstatefive;
    public int Purchasedcarstatesix;
    public int Purchasedcarstateseven;
    public int Purchasedcarstateeight;
    public int Purchasedcarstatenine;
    public int PurchasedcarstateTen;
    public int PurchasedcarstateEleven;
    #endregion

	// Use this for initialization
	void Start () {

	

        // Restores each car's purchase flag; a missing key reads as 0, so on a fresh install every
        // car except index 0 starts locked.
        PurchasedcarstateOne = PlayerPrefs.GetInt("purchaseState", 0);
        PurchasedcarstateTwo = PlayerPrefs.GetInt("purchaseState2", 0);
        Purchasedcarstatethree = PlayerPrefs.GetInt("purchaseState3", 0);
        Purchasedcarstatefour = PlayerPrefs.GetInt("purchaseState4", 0);
        Purchasedcarstatefive = PlayerPrefs.GetInt("purchaseState5", 0);
        Purchasedcarstatesix = PlayerPrefs.GetInt("purchaseState6", 0);
        Purchasedcarstateseven = PlayerPrefs.GetInt("purchaseState7", 0);
        Purchasedcarstateeight = PlayerPrefs.GetInt("purchaseState8", 0);
        Purchasedcarstatenine = PlayerPrefs.GetInt("purchaseState9", 0);
        PurchasedcarstateTen = PlayerPrefs.GetInt("purchaseState10", 0);
        PurchasedcarstateEleven = PlayerPrefs.GetInt("purchaseState11", 0);

        // The points balance comes back from the scores key that CarsPurchased and the buy buttons
        // write; with no key it starts at 0.
        GameManager.points = PlayerPrefs.GetInt("scores");
        PlayerPrefs.Save();
        // Added here and removed in OnDestroy, so completed Unibill purchases reach onPurchased
        // only while this menu object exists.
        Unibiller.onPurchaseCompleteEvent += onPurchased;
		// Runs before CompletedLevels is raised below, so the first arrow state reflects the value
		// saved by an earlier scene. Example: on a fresh install CompletedLevels is 0 and
		// selectedLevel is 0, so an arrow that starts unlocked is switched to locked.
		ChangeRightArrowGraphic();

        // The ready handler takes no action for any state, success included.
        Unibiller.onBillerReady += (UnibillState state) =>
        {
            if (state == UnibillState.SUCCESS)
            {


            }
        };
        Unibiller.Initialise(null);
        stats = Communicator.GetInstance();

		//Set position and size of the background image
		background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		// Looked up before the cache and show calls below so they can send their messages; if no
		// object carries the tag, those calls only repeat the lookup.
		admobObject = GameObject.FindGameObjectWithTag("adsObject");

		//Save progress
		if (PlayerPrefs.GetInt("CompletedLevels") < Application.loadedLevel+1)
		{
			PlayerPrefs.SetInt("CompletedLevels", Application.loadedLevel+1);
		}
		PlayerPrefs.Save();

		//If is Startup screen, cache and show interstitial ad
		if (PlayerPrefs.GetInt("lastloadedLevel") == 0) 
		{
			//cache the sample interstitial ad
			CacheStartupAd();
		}
		// Sent on both paths, after the startup ad cache on the startup path.
		CacheAllAds();

		music = GameObject.FindGameObjectWithTag ("Music");
		// Activates the first car model so a car is visible before any arrow press.
		cars[0].SetActive(true);

		// Reads the same key again; the choice must be made before the key is overwritten with
		// this scene's index just below.
		if (PlayerPrefs.GetInt("lastloadedLevel") == 0) 
		{
			ShowStartupAd();
		}
		else
		{
			ShowMainMenuAd();
		}

		// Records this scene, so on the next entry the check above takes the main menu ad branch
		// unless this scene's build index is itself 0.
		PlayerPrefs.SetInt ("lastloadedLevel", Application.loadedLevel);
		PlayerPrefs.Save();
        if (PlayerPrefs.GetInt("last", 1) == 0)
        { uiNew.SetActive(true); }
        
	}
    
	// Update is called once per frame
	void Update ()
    {
        // Refreshes the car buttons from selectedCar and the purchase flags every frame, so arrow
        // presses and purchases show up on the next frame without separate UI calls.
        unlocked();
        // GameManager.points is read as the current balance each frame; a change made only to
        // MenuScores without copying it back is lost here.
        MenuScores = GameManager.points;
        MainMenuPoints.text = MenuScores.ToString();

        // Re-finds the music object when Start ran before it existed or it has since been
        // destroyed.
        if (music == null)
        {
            music = GameObject.FindGameObjectWithTag("Music");
        }
        // Each axis moves a tenth of the remaining gap per frame. Example: pivot x 0 and car x 10
        // give 1, then 1.9, then 2.71, approaching 10 without overshooting.
        cameraPivotObject.transform.position = new Vector3(Mathf.Lerp(cameraPivotObject.transform.position.x, cars[selectedCar].transform.position.x, 0.1f),
	                                                   Mathf.Lerp(cameraPivotObject.transform.position.y, cars[selectedCar].transform.position.y, 0.1f),
	                                                   Mathf.Lerp(cameraPivotObject.transform.position.z, cars[selectedCar].transform.position.z, 0.1f));
	}

	/// <summary>
	/// Moves from the level chooser to the car chooser and closes the instructions panel;
	/// selectedLevel itself is already set by the level arrows.
	/// </summary>
	public void SetSelectedLevel()
	{
		levelSelectionScreen.SetActive(false);
		carSelectionScreen.SetActive(true);
instructionScreen.SetActive(false);
	}
	
	public void Instructionscrn()
	{
		instructionScreen.SetActive(true);
	}
	/// <summary>
	/// Stores the chosen control scheme under ControlSettings and saves at once so the value is on
	/// disk before any scene change.
	/// </summary>
	public void SetControlsType(int type)
	{
		PlayerPrefs.SetInt("ControlSettings", type);
		PlayerPrefs.Save();
	}

	//On right arrow button pressed, change model
	public void RightArrowPressed()
	{
		// Hides the current car and panel, advances both indices, and wraps both to 0 when
		// selectedCar reaches cars.Length. Example: with 12 cars, index 11 goes to 0. The wrap
		// test uses only cars.Length, so CarsGraph needs at least as many entries as cars.
		CarsGraph [GraphSelected].SetActive (false);
		GraphSelected++;
		cars[selectedCar].SetActive(false);
		selectedCar++;
		if (selectedCar == cars.Length)
		{
			selectedCar = 0;
			GraphSelected = 0;
		}
		CarsGraph [GraphSelected].SetActive (true);
		cars[selectedCar].SetActive(true);
	}

	//On left arrow button pressed, change model
	public void LeftArrowPressed()
	{
		// Steps both indices back; when either drops below 0, each is set to the last index of its
		// own array. Example: with 12 cars, index 0 goes to 11. The two indices stay equal only
		// when cars and CarsGraph have the same length.
		CarsGraph [GraphSelected].SetActive (false);
		cars[selectedCar].SetActive(false);
		GraphSelected--;
		selectedCar--;
		if (selectedCar < 0 || GraphSelected < 0)
		{
			GraphSelected = CarsGraph.Length - 1;
			selectedCar = cars.Length - 1;
		}
		CarsGraph [GraphSelected].SetActive (true);
		cars[selectedCar].SetActive(true);
	}

    /// <summary>
    /// Sets lock icon, buy button and play button visibility for selectedCar through one if or
    /// if/else pair per index, of which only the pair for the current index can match. Index 0 has
    /// no purchase flag and always shows playButton0 alone. An unpurchased car shows its lock icon
    /// and buy button and hides every play button; a purchased car shows its play button and hides
    /// all lock icons and buy buttons, leaving other play buttons as they were.
    /// </summary>
    public void unlocked()
    {
        if (selectedCar == 0)
        {
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);

            playButton0.SetActive(true);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
        }

        // Index 1 uses LockCarIcon and carpurchaseButton without a suffix and the purchaseState
        // key; indices 2 to 11 use matching numeric suffixes.
        if (selectedCar == 1 && PurchasedcarstateOne == 0)
        {
            carpurchaseButton.SetActive(true);
            LockCarIcon.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);

            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 1 && PurchasedcarstateOne == 1)
        {
            // In this branch only the selected car's play button is switched on; other play
            // buttons keep their current state.
            playButton1.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }

        if (selectedCar == 2 && PurchasedcarstateTwo == 0)
        {
            carpurchaseButton2.SetActive(true);
            LockCarIcon2.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 2 && PurchasedcarstateTwo == 1)
        {
            playButton2.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 3 && Purchasedcarstatethree == 0)
        {
            carpurchaseButton3.SetActive(true);
            LockCarIcon3.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);

            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 3 && Purchasedcarstatethree == 1)
        {
            playButton3.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 4 && Purchasedcarstatefour == 0)
        {
            carpurchaseButton4.SetActive(true);
            LockCarIcon4.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);

            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 4 && Purchasedcarstatefour == 1)
        {
            playButton4.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 5 && Purchasedcarstatefive == 0)
        {
            carpurchaseButton5.SetActive(true);
            LockCarIcon5.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);

            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 5 && Purchasedcarstatefive == 1)
        {
            playButton5.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 6 && Purchasedcarstatesix == 0)
        {
            carpurchaseButton6.SetActive(true);
            LockCarIcon6.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);

            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 6 && Purchasedcarstatesix == 1)
        {
            playButton6.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 7 && Purchasedcarstateseven == 0)
        {
            carpurchaseButton7.SetActive(true);
            LockCarIcon7.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);

            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 7 && Purchasedcarstateseven == 1)
        {
            playButton7.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 8 && Purchasedcarstateeight == 0)
        {
            carpurchaseButton8.SetActive(true);
            LockCarIcon8.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);

            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 8 && Purchasedcarstateeight == 1)
        {
            playButton8.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 9 && Purchasedcarstatenine == 0)
        {
            carpurchaseButton9.SetActive(true);
            LockCarIcon9.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);

            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);

            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 9 && Purchasedcarstatenine == 1)
        {
            playButton9.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


        if (selectedCar == 10 && PurchasedcarstateTen == 0)
        {
            carpurchaseButton10.SetActive(true);
            LockCarIcon10.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);

            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);

            carpurchaseButton11.SetActive(false);
        }
        else if (selectedCar == 10 && PurchasedcarstateTen == 1)
        {
            playButton10.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }

        // Index 11 is the last one handled; for a selectedCar above 11 no block matches and every
        // button keeps its previous state.
        if (selectedCar == 11 && PurchasedcarstateEleven == 0)
        {
            carpurchaseButton11.SetActive(true);
            LockCarIcon11.SetActive(true);

            playButton0.SetActive(false);
            playButton1.SetActive(false);
            playButton2.SetActive(false);
            playButton3.SetActive(false);
            playButton4.SetActive(false);
            playButton5.SetActive(false);
            playButton6.SetActive(false);
            playButton7.SetActive(false);
            playButton8.SetActive(false);
            playButton9.SetActive(false);
            playButton10.SetActive(false);
            playButton11.SetActive(false);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
        }
        else if (selectedCar == 11 && PurchasedcarstateEleven == 1)
        {
            playButton11.SetActive(true);
            LockCarIcon.SetActive(false);
            LockCarIcon2.SetActive(false);
            LockCarIcon3.SetActive(false);
            LockCarIcon4.SetActive(false);
            LockCarIcon5.SetActive(false);
            LockCarIcon6.SetActive(false);
            LockCarIcon7.SetActive(false);
            LockCarIcon8.SetActive(false);
            LockCarIcon9.SetActive(false);
            LockCarIcon10.SetActive(false);
            LockCarIcon11.SetActive(false);

            carpurchaseButton.SetActive(false);
            carpurchaseButton2.SetActive(false);
            carpurchaseButton3.SetActive(false);
            carpurchaseButton4.SetActive(false);
            carpurchaseButton5.SetActive(false);
            carpurchaseButton6.SetActive(false);
            carpurchaseButton7.SetActive(false);
            carpurchaseButton8.SetActive(false);
            carpurchaseButton9.SetActive(false);
            carpurchaseButton10.SetActive(false);
            carpurchaseButton11.SetActive(false);
        }


    }

	//On level right button pressed, select next level if it's already unlocked
	public void RightArrowOnLevelPressed()
	{
		// A locked arrow ignores the press. Otherwise selectedLevel steps up and is held at the
		// last thumbnail, for example with 5 thumbnails index 4 stays 4, and the arrow lock is
		// then recomputed for the new index.
		if (!isRightlocked) 
		{					
			selectedLevel++;
			if (selectedLevel == levelScreens.Length)
			{
				selectedLevel = levelScreens.Length - 1;
			}
			levelScreenPlaceholder.sprite = levelScreens[selectedLevel];
			ChangeRightArrowGraphic();
		}
	}

	//By pressing level left arrow, select previous level
	public void LeftArrowOnLevelPressed()
	{		
		// Steps back, clamped at 0, then recomputes the right arrow, which can unlock it once the
		// selected level lies below the progress bound.
		selectedLevel--;
		if (selectedLevel < 0)
		{
			selectedLevel = 0;
		}
		levelScreenPlaceholder.sprite = levelScreens[selectedLevel];
		ChangeRightArrowGraphic();
	}

	//Load selected level
	public void LoadLevel()
	{
		// Saves the car index under SelectedCar for the next scene, hides the car chooser and
		// shows the full-screen background while LoadWithDelay waits.
		PlayerPrefs.SetInt ("SelectedCar", selectedCar);
		PlayerPrefs.Save();
		carSelectionScreen.SetActive(false);
		background.gameObject.SetActive(true);

		StartCoroutine(LoadWithDelay());
	}

	//Change music volume
	public void ChangeVolume()
	{
		// Needs music to have been found and to carry an AudioSource; the slider value is applied
		// unchanged.
		music.GetComponent<AudioSource> ().volume = musicVolume.value;
	}

	//Cache admob interstitial ad
	public void CacheAllAds()
	{
		// Every ad method follows this pattern: send a named message when the ads object is known,
		// otherwise only look it up again, so a call made before the object exists has no ad
		// effect and a later call can succeed.
		if (admobObject != null) 
		{
			// SendMessage by default requires a receiver, so a component on the ads object must
			// define a method with this exact name.
			admobObject.SendMessage("CacheInterstitialNew");
		} 
		else 
		{
			admobObject = GameObject.FindGameObjectWithTag("adsObject");
		}
	}

	//Show main menu admob interstitial ad
	public void ShowMainMenuAd()
	{		
		// Called from Start when the previous scene index stored in PlayerPrefs is not 0.
		if (admobObject != null) 
		{
			admobObject.SendMessage("ShowAdsMainMenu");
		} 
		else 
		{
			admobObject = GameObject.FindGameObjectWithTag("adsObject");
		}
	}

	//Show more apps button
	public void ShowMoreGamesAd()
	{		
		// Same lookup-or-send pattern, triggered from a UI button.
		if (admobObject != null) 
		{
			admobObject.SendMessage("Show_More_Apps");
		} 
		else 
		{
			admobObject = GameObject.FindGameObjectWithTag("adsObject");
		}
	}

	//Cache startup ad
	public void CacheStartupAd()
	{		
		// Called from Start only when lastloadedLevel is 0, ahead of CacheAllAds.
		if (admobObject != null) 
		{
			admobObject.SendMessage("CacheChartboostStartupAd");
		} 
		else 
		{
			admobObject = GameObject.FindGameObjectWithTag("adsObject");
		}
	}

	//Show startup ad
	public void ShowStartupAd()
	{		
		// Paired with CacheStartupAd; Start calls both only on the startup path, caching first.
		if (admobObject != null) 
		{
			admobObject.SendMessage("ShowChartboostStartupAd");
		} 
		else 
		{
			admobObject = GameObject.FindGameObjectWithTag("adsObject");
		}
	}

	//Open the developer page in the store
	public void showMoreGames()
	{		
		// Opens the developer's store page through the platform URL handler.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	//Rate app
	public void RateApp()
	{
		// Opens this game's store page so the player can rate it.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ExampleStudio.Racing.Game");
	}


	//Load next level with delay for smooth scene transition
	public IEnumerator LoadWithDelay()
	{
		// Waits 1.5 seconds of scaled time, then loads build index selectedLevel + 2. Example:
		// selectedLevel 0 loads scene 2 and selectedLevel 3 loads scene 5.
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel(selectedLevel + 2);
	}

	/// <summary>
	/// Locks or unlocks the level right arrow from CompletedLevels and selectedLevel, swapping the
	/// two arrow sprites on each change so the visible sprite tracks isRightlocked. It locks when
	/// nothing is completed and the first level is selected, or when CompletedLevels equals
	/// selectedLevel + 2, and unlocks only when CompletedLevels exceeds selectedLevel + 2. Example:
	/// CompletedLevels 4 locks at selectedLevel 2 and unlocks after moving back to 1. The
	/// isRightlocked checks keep the sprites from swapping twice for one state.
	/// </summary>
	public void ChangeRightArrowGraphic()
	{
		// When CompletedLevels is nonzero but below selectedLevel + 2, no branch matches and the
		// arrow keeps whatever state it had.
		if (PlayerPrefs.GetInt("CompletedLevels",0) == 0 && selectedLevel == 0 && !isRightlocked)
		{
			Sprite save = rightArrowLevelSelection.sprite;
			rightArrowLevelSelection.sprite = rightArrowSpriteReplacement;
			rightArrowSpriteReplacement = save;
			isRightlocked = true;
		}
		else if(PlayerPrefs.GetInt("CompletedLevels",0) == selectedLevel + 2 && !isRightlocked)
		{
			Sprite save = rightArrowLevelSelection.sprite;
			rightArrowLevelSelection.sprite = rightArrowSpriteReplacement;
			rightArrowSpriteReplacement = save;
			isRightlocked = true;
		}
		else if (PlayerPrefs.GetInt("CompletedLevels",0) > selectedLevel + 2 && isRightlocked)
		{
			Sprite save = rightArrowLevelSelection.sprite;
			rightArrowLevelSelection.sprite = rightArrowSpriteReplacement;
			rightArrowSpriteReplacement = save;
			isRightlocked = false;
		}
	}
    /// <summary>
    /// Handles Unibill's completion event by matching the purchased item id against three gold
    /// packs and crediting 10000, 30000 or 50000 through AddGold; any other id is only logged. The
    /// credit reaches GameManager.points and the on-screen total, and this method does not itself
    /// write PlayerPrefs.
    /// </summary>
    private void onPurchased(PurchaseEvent e)
    {
        Debug.Log("purchaseSucceededEvent: " + e.PurchasedItem.Id);
        if (e.PurchasedItem.Id == "gold10k")
        {
            AddGold(10000);
        }
        if (e.PurchasedItem.Id == "gold30k")
        {
            AddGold(30000);
        }
        if (e.PurchasedItem.Id == "gold50k")
        {
            AddGold(50000);
        }
    }
    /// <summary>
    /// Removes the handler added in Start so a destroyed menu stops receiving purchase events and
    /// reloading the scene does not leave an extra handler behind.
    /// </summary>
    private void OnDestroy()
    {
        Unibiller.onPurchaseCompleteEvent -= onPurchased;
    }
    /// <summary>
    /// Static so it can run without a menu instance; it updates MenuScores and GameManager.points
    /// together so Update's per-frame copy keeps the new total. Example: 2500 plus 10000 leaves
    /// both at 12500.
    /// </summary>
    public static void AddGold(int amount)
    {
        
        MenuScores += amount;
        GameManager.points = MenuScores;
    }

   /// <summary>
   /// Starts the 10000-gold purchase, then saves the current MenuScores as scores; the gold itself
   /// arrives through onPurchased when Unibill reports completion.
   /// </summary>
   public void buyButtonone()
    {
        Unibiller.initiatePurchase("gold10k", string.Empty);
        GameManager.points = MenuScores;
        PlayerPrefs.SetInt("scores", GameManager.points);
            PlayerPrefs.Save();
    }
   
     /// <summary>
     /// Same flow for the 30000-gold pack.
     /// </summary>
     public void buyButtonTWO()
    {
        Unibiller.initiatePurchase("gold30k", string.Empty);
        GameManager.points = MenuScores;
        PlayerPrefs.SetInt("scores", GameManager.points); ;
            PlayerPrefs.Save();
    }
     
   /// <summary>
   /// Same flow for the 50000-gold pack.
   /// </summary>
   public void buyButtonThree()
    {
        Unibiller.initiatePurchase("gold50k", string.Empty);
        GameManager.points = MenuScores;
        PlayerPrefs.SetInt("scores", GameManager.points);
            PlayerPrefs.Save();
    }

   /// <summary>
   /// Buys the selected car with points: the block for selectedCar runs only if that car is still
   /// locked and MenuScores covers its price, then subtracts the price, syncs GameManager.points
   /// and saves scores, carPurchased (the remaining balance) and the car's flag. Prices for indices
   /// 1 to 11: 1000, 2000, 3500, 6500, 8000, 10000, 12000, 15000, 17000, 18000, 20000. Example:
   /// 5000 points on car 3 leave 1500 and set purchaseState3 to 1. With too few points, index 0 or
   /// a bought car, nothing changes.
   /// </summary>
   public void CarsPurchased()
   {
       if (selectedCar == 1 && MenuScores >= 1000 && PurchasedcarstateOne == 0)
       {

           MenuScores -= 1000;
            GameManager.points = MenuScores;
            PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);          
           PlayerPrefs.Save();
           // Setting the flag moves unlocked into the purchased branch on the next Update, which
           // shows the play button and hides the lock and buy button.
           PurchasedcarstateOne = 1;
           PlayerPrefs.SetInt("purchaseState", PurchasedcarstateOne);           
           PlayerPrefs.Save();
       }
       if (selectedCar == 2 && MenuScores >= 2000 && PurchasedcarstateTwo == 0)
       {

           MenuScores -= 2000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           PurchasedcarstateTwo = 1;
           PlayerPrefs.SetInt("purchaseState2", PurchasedcarstateTwo);
           PlayerPrefs.Save();
       }


       if (selectedCar == 3 && MenuScores >= 3500 && Purchasedcarstatethree == 0)
       {
           MenuScores -= 3500;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstatethree = 1;
           PlayerPrefs.SetInt("purchaseState3", Purchasedcarstatethree);
           PlayerPrefs.Save();
       }

       if (selectedCar == 4 && MenuScores >= 6500 && Purchasedcarstatefour == 0)
       {
           MenuScores -= 6500;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstatefour = 1;
           PlayerPrefs.SetInt("purchaseState4", Purchasedcarstatefour);
           PlayerPrefs.Save();
       }

       if (selectedCar == 5 && MenuScores >= 8000 && Purchasedcarstatefive == 0)
       {
           MenuScores -= 8000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstatefive = 1;
           PlayerPrefs.SetInt("purchaseState5", Purchasedcarstatefive);
           PlayerPrefs.Save();
       }

       if (selectedCar == 6 && MenuScores >= 10000 && Purchasedcarstatesix == 0)
       {
           MenuScores -= 10000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstatesix = 1;
           PlayerPrefs.SetInt("purchaseState6", Purchasedcarstatesix);
           PlayerPrefs.Save();
       }

       if (selectedCar == 7 && MenuScores >= 12000 && Purchasedcarstateseven == 0)
       {
           MenuScores -= 12000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstateseven = 1;
           PlayerPrefs.SetInt("purchaseState7", Purchasedcarstateseven);
           PlayerPrefs.Save();
       }

       if (selectedCar == 8 && MenuScores >= 15000 && Purchasedcarstateeight == 0)
       {
           MenuScores -= 15000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstateeight = 1;
           PlayerPrefs.SetInt("purchaseState8", Purchasedcarstateeight);
           PlayerPrefs.Save();
       }
       if (selectedCar == 9 && MenuScores >= 17000 && Purchasedcarstatenine == 0)
       {
           MenuScores -= 17000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           Purchasedcarstatenine = 1;
           PlayerPrefs.SetInt("purchaseState9", Purchasedcarstatenine);
           PlayerPrefs.Save();
       }

       if (selectedCar == 10 && MenuScores >= 18000 && PurchasedcarstateTen == 0)
       {
           MenuScores -= 18000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           PurchasedcarstateTen = 1;
           PlayerPrefs.SetInt("purchaseState10", PurchasedcarstateTen);
           PlayerPrefs.Save();
       }

       if (selectedCar == 11 && MenuScores >= 20000 && PurchasedcarstateEleven == 0)
       {
           MenuScores -= 20000;
           GameManager.points = MenuScores;
           PlayerPrefs.SetInt("scores", GameManager.points);
           PlayerPrefs.SetInt("carPurchased", MenuScores);
           PlayerPrefs.Save();
           PurchasedcarstateEleven = 1;
           PlayerPrefs.SetInt("purchaseState11", PurchasedcarstateEleven);
           PlayerPrefs.Save();
       }
   }
}
