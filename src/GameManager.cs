/*
 * Runs one race scene. On start it restores the saved score, records the level index, activates
 * the chosen car and prepares ads. Each frame it refreshes the score, position and lap/time
 * labels, and three seconds after load it lets the player car and each AI car drive. Once the
 * shared Communicator reports game state 3, it shows results, awards points, raises level progress
 * and asks the ads object, by message, for an ad. The button handlers restore time scale, call
 * DestroyInstance on the Communicator and load a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	Communicator stats;
	public GameObject[] cars;
	public GameObject controlsCanvas;
	public GameObject secondaryCanvas;
	public Text position;
	public Text timeTaken;
	/// <summary>
	/// Guards the results block in Update so points are awarded and an ad is requested once per
	/// scene while gameState remains 3.
	/// </summary>
	bool positionWritten = false;
	public GameObject music;
	public bool isEngineOn;
	public GameObject[] aiCars;
	public GameObject NextlevelButton;
	public int numberOFCarsend;
	public int numberOfLaps = 1;
	public Text laps;
	public Text timeRunning;
    public int x = 1;
	public GameObject pauseMenu;
	public GameObject admobObject;
	
	public Text positionText;
	/// <summary>
	/// Static, so it outlives this instance; Start and both result branches reload it from the
	/// "scores" preference before changing it.
	/// </summary>
	public static int points;
	public Text PointsText;
	public Text pointsinGame;
	// Use this for initialization
	void Start () {
		points = PlayerPrefs.GetInt ("scores");

		if (admobObject == null) {
			admobObject = GameObject.FindGameObjectWithTag ("adsObject");
		}

		PlayerPrefs.SetInt ("lastloadedLevel", Application.loadedLevel);
		PlayerPrefs.Save ();
		stats = Communicator.GetInstance ();
		PlayerPrefs.SetInt ("last", Application.loadedLevel);
		PlayerPrefs.Save ();
		stats.totalNumberOfCars = cars.Length - 1;
		stats.controlSettings = PlayerPrefs.GetInt ("ControlSettings", 0);
		// Only the car at the saved index (default 0) is activated; StartRace later enables
		// control on that same index.
		cars [PlayerPrefs.GetInt ("SelectedCar", 0)].SetActive (true);
	
		stats.totalLaps = numberOfLaps;
		controlsCanvas.SetActive (true);
		music = GameObject.Find ("Music");
		CacheAllAds ();
	}
	
	// Update is called once per frame
	void Update () {
		texttopoint ();
		// Example: currentPositionRunTime 2 and numberOFCarsend 6 show "2/6".
		positionText.text = stats.currentPositionRunTime + "/" + numberOFCarsend;
		// While no ads object exists, look it up every frame and cache ads the first frame it
		// appears.
		if (admobObject == null) {
			admobObject = GameObject.FindGameObjectWithTag ("adsObject");
			if(admobObject!=null){
				CacheAllAds();
			}
		}
		if (stats.gameState == 3 && (positionWritten == false))
		{
			timeTaken.text = "Time Taken   ::   " + (int)(stats.timeTaken / 60) + " : " + (int)(stats.timeTaken % 60) + " : " + 0;
			position.text = "Position    ::    " + gameObject.GetComponent<PositionManager>().GetPlayerPosition();
			positionWritten = true;
			controlsCanvas.SetActive (false);
			laps.gameObject.SetActive (false);
			timeRunning.gameObject.SetActive (false);
			// A list position below 2 takes the win branch (+500 points, next-level button,
			// progress update); any other value gives +200. Example: saved scores 1000 becomes
			// 1500 on a win and 1200 otherwise.
			if(stats.currentPositionInList<2)
			{
				NextlevelButton.SetActive(true);
				points = PlayerPrefs.GetInt ("scores");
				points+=500;
				PlayerPrefs.SetInt ("scores", points);
				PlayerPrefs.Save();
                    // Progress only rises: at level index 3, CompletedLevels becomes 4 unless it
                    // is already 4 or more.
                    if (PlayerPrefs.GetInt("CompletedLevels") < (Application.loadedLevel+1))
                    {
                        PlayerPrefs.SetInt("CompletedLevels", Application.loadedLevel+1);
                    }
                    
                
				PlayerPrefs.Save();
				ShowLevelCompleteAd();
			}
			else
			{
				ShowLevelFailedAd();
				points = PlayerPrefs.GetInt ("scores");
				points+=200;
				PlayerPrefs.SetInt ("scores", points);
				PlayerPrefs.Save();
			}
			secondaryCanvas.SetActive (true);
			
		}
		if (isEngineOn) {
			laps.text = "LAPS : " + stats.currentLap + "/" + stats.totalLaps;
			// Minutes and seconds since StartRace set startTime. For example, 125 seconds shows
			// 2/5 in the first two fields.
			timeRunning.text = "Time : "
					+ (int)((Time.timeSinceLevelLoad-stats.startTime) / 60) +"/"
						+ (int)((Time.timeSinceLevelLoad-stats.startTime) % 60) + "/"
				+(int)(Time.timeSinceLevelLoad % (int)Time.timeSinceLevelLoad *100) ;
		}
		// Starts the race once; setting isEngineOn stops repeat calls and turns on the lap and
		// time display above.
		if(Time.timeSinceLevelLoad>3f && !isEngineOn)
		{
			StartRace();
			isEngineOn = true;
		}
	}

	public void MainMenuPressed()
	{
		stats.DestroyInstance ();
        Application.LoadLevel(1);
		
	}
	public void RestartPressed()
	{
		stats.DestroyInstance ();
        Application.LoadLevel(Application.loadedLevel);
	}
	public void NextLevelPressed()
	{
		stats.DestroyInstance ();
        Application.LoadLevel(Application.loadedLevel+1);
	}
	public void StartRace()
	{
		cars [PlayerPrefs.GetInt ("SelectedCar", 0)].GetComponent<RCCCarControllerV2> ().canControl = true;
		stats.controlSettings = PlayerPrefs.GetInt ("ControlSettings", 0);
		for (int i=0; i<aiCars.Length; i++) {
			aiCars [i].GetComponent<RCCCarControllerV2> ().canControl = true;	
		}
		stats.startTime = Time.timeSinceLevelLoad;
	}

	public void Pause()
	{
		// Time scale 0 freezes scaled time while paused. Because the value carries over into the
		// next scene, Restart and MainMenu reset it to 1 before loading.
		Time.timeScale = 0;
		pauseMenu.SetActive (true);
	}

	public void Resume()
	{
		Time.timeScale = 1;
		pauseMenu.SetActive (false);
	}

	public void Restart()
	{
		if (admobObject != null) {
			admobObject.SendMessage ("ShowAdmobInterstitial");
		}
		Time.timeScale = 1;
		stats.DestroyInstance ();
        Application.LoadLevel(Application.loadedLevel);
	}

	public void MainMenu()
	{
		Time.timeScale = 1;
		stats.DestroyInstance ();
        Application.LoadLevel(1);
	}
	public void CacheAllAds()
	{
		// Each ad helper sends its message only if the ads object is known; otherwise it only
		// retries the tag lookup, so that call shows or caches nothing.
		if (admobObject != null) {
			admobObject.SendMessage ("CacheInterstitialNew");				
		} else {
			admobObject = GameObject.FindGameObjectWithTag ("adsObject");
		}
	}
	public void ShowLevelCompleteAd()
	{
		if (admobObject != null) {
			admobObject.SendMessage ("ShowAdsLevelComplete");				
		} else {
			admobObject = GameObject.FindGameObjectWithTag ("adsObject");
		}
	}


	public void ShowLevelFailedAd()
	{
		if (admobObject != null) {
			admobObject.SendMessage ("ShowAdsGameOver");				
		} else {
			admobObject = GameObject.FindGameObjectWithTag ("adsObject");
		}
	}

	public void RateApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.racinggame");
	}


	void texttopoint()
	{
		// Called every frame from Update to copy the static total to both the results label and
		// the in-game label.
		PointsText.text = points.ToString();
		pointsinGame.text = points.ToString();
	}
}
