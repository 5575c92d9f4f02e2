/*
 * Runs one parking level. It reads the chosen car and level from PlayerPrefs, spawns the level
 * props, the player car and the parking targets from TrollyManagement's tables, and plays a
 * Get/Set/Go countdown. It then tracks life, timer, coins and score. The static GameStart gates
 * input and the end-of-level handlers, so only the first of LevelComplete, Timeup or levelFailed
 * takes effect. UI screens are swapped by index through SetActiveItem, and lastUi records the last
 * set shown so that Escape and warning_cancel can restore it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class GamePlay : MonoBehaviour {
    /// <summary>
    /// Shared with CarGameplay, which applies collision damage only while it is true; every
    /// end-of-level path sets it false.
    /// </summary>
    public static bool GameStart;
    /// <summary>
    /// Counts down in enemyDown; LevelComplete proceeds only once it reaches 0.
    /// </summary>
    public static int ParkingAreaLeft;
    public static GameObject parkingBG;
    public static int  levelDone;
    public static bool trollyAttached=false;
    public Sprite[] StartSprite;
    public GameObject[] UI;
    public GameObject[] Players;
    public GameObject[] tut;
    public GameObject[] levelProps;
    public Canvas MainCanvas;
    public enum TimeType { timeIncrease, timeDecrease }
    [HideInInspector]
    public GameObject PlayerVehicle;
	public GameObject arrow;
	public GameObject shadow;
	public GameObject Force;
	public GameObject EnemyContainer;
	public GameObject levelPropsPostion;
    [HideInInspector]
    public int CarNumber;
    [HideInInspector]
    public int currentlevel;
	 [HideInInspector]
    public GameObject lastPostionObject;
    private Image CollisionSprite;
    private GameObject[] parkingArea;
    private GameObject player;
    private Text PText;
    private Text fps;
    private Text parking_txt;
    private Text Coin_txt;
    private Text Level_Text;
    private bool sceneLoaded;
    private int totalParking;
    private int totalParked;
    private int unlockedLevel;
    private int life;
    private int lastUi;
    private int totalCoin;
    private int levelscore; 
    private int[] tempObj;
    private int[] newvalue;
    private int randomNumber;
    private int parkingAreaAdded;
    private int nextValue;
    [HideInInspector]
    public  Vector3 newPostion;
    [HideInInspector]
    public Vector3 newRotaion;
    private bool isNewValue;
    private bool playerPlaced;
    private soundControll soundhandler;
    public GameObject _EnemyPosition;
    public GameObject[] Enemy_;
	public GameObject camera;
    public TimeType timeType = TimeType.timeDecrease;
    private TrollyManagement trollyData;
	private GameObject carload;
	AD Ad;
    private int postionNumber;
	public GameObject healthSlider;
	public GameObject coinAnimation;
	int[] oldValue=new  int[0];
     /// <summary>
     /// Indexed by currentlevel-1 in _RandomNumber, which rejects any drawn child index above the
     /// entry; the twenty entries match the level cap of 20.
     /// </summary>
     int[] playerPostion = {0,21,3,8,9,4,1,14,13,16,17,8,15,11,15,16,17,13,12,1};

    private void Start() {
	Ad = GetComponent<AD>();
	GameStart = false;
	Time.timeScale = 1;
	sceneLoaded = false;
        levelDone = 0;
        StartCoroutine(Initialize());
	Screen.sleepTimeout=-1;
	soundhandler = transform.GetComponent<soundControll>();
	soundhandler.sound_();
    }

    private void Update() {
	
	// The arrow points at the next unparked target, for example index 0 with 3 of 3 left and index
	// 1 after one park; at 0 left the index reaches the unfilled last slot, so the null check
	// stops the arrow.
	if(GameStart && parkingArea.Length>0 && sceneLoaded && parkingArea[totalParking - ParkingAreaLeft]) {
	    arrow.transform.LookAt(parkingArea[totalParking - ParkingAreaLeft].transform);
	}
	if(Input.GetKeyDown(KeyCode.Escape) && sceneLoaded)
		{
			if(GameStart)
			{
				// Escape is ignored while the more-life (11) or more-time (12) offer is shown.
				if(lastUi==11 ||lastUi==12)
				{
				return;
				}
                // UI[3] is the pause screen shown by Pause, so Escape toggles between pause and
                // play.
                if (!UI[3].activeSelf)

                {
                    Pause();

                }
                else
                {
                    Time.timeScale = 1;

                    Resume();
                }

			}
		}
		
		
    }

    private IEnumerator Initialize() {

	
	// Must be fetched before loadCar and loadGameAssets, which both index its tables.
	trollyData = GetComponent<TrollyManagement>();
	
        // loadCar sets CarNumber and currentlevel, which loadGameAssets needs to pick the timer
        // entry.
        loadCar();
        loadGameAssets();
	tempObj = new int[] {6};
	SetActiveItem(tempObj);
	lastUi=6;
	arrowDistance(0);
	yield return new WaitForSeconds(0.1f);
	UI[6].gameObject.transform.GetChild(0).GetComponent<Animator>().enabled=true;
	UI[6].gameObject.transform.GetChild(0).GetComponent<Text>().text=" Get";
	
    yield return new WaitForSeconds(0.5f);
	UI[6].gameObject.transform.GetChild(0).GetComponent<Text>().text=" Set";
	 // Driving, engine sound and input are found by type name and enabled during the "Set" step of
	 // the countdown.
	 var carController = PlayerVehicle.GetComponent("CarController") as MonoBehaviour;
                        var carAudio = PlayerVehicle.GetComponent("CarAudio") as MonoBehaviour;
                        var carUserControl = PlayerVehicle.GetComponent("CarUserControl") as MonoBehaviour;
	carController.enabled=true;
	carAudio.enabled=true;
		Debug.Log(carUserControl);
	carUserControl.enabled=true;
	 transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeLevel");
                transform.GetComponent<AudioSource>().enabled = true;
		yield return new WaitForSeconds(0.48f);
		UI[6].gameObject.transform.GetChild(0).GetComponent<Text>().text=" Go";
		yield return new WaitForSeconds(0.48f);
		UI[6].gameObject.transform.GetChild(0).GetComponent<Animator>().enabled=false;
	int uicheck=PlayerPrefs.GetInt("UIcheck");
	// The first path point only places the player, so one fewer target is spawned than parkingArea
	// has slots.
	totalParking = parkingArea.Length-1;
	
        ParkingAreaLeft = totalParking;
	
	yield return new WaitForSeconds(0.3f);
        GameStart = true;
	updateStatus();
	// The tutorial is shown on level 1 while the UIcheck count that hideTutorial raises is at most
	// 5.
	if(currentlevel==1 && uicheck<=5) {
		
	    tempObj = new int[] {5,9,10};
	    SetActiveItem(tempObj);
	    tutorial();
	    lastUi=3;
	} else {
	    tempObj = new int[] {5,9};
	    SetActiveItem(tempObj);
	    lastUi=9;
	}
	// Physics is turned on only after the countdown, so the car cannot move before play starts.
	PlayerVehicle.GetComponent<Rigidbody>().isKinematic=false;
		sceneLoaded = true;
	    Ad.RequestInterstitial();

    }

    public void updateStatus() {
	// Shows the saved coin balance, not this level's totalCoin.
	Coin_txt.text = PlayerPrefs.GetInt("Coin")+string.Empty;
	
	PText.text = "Life : " + life;
	parking_txt.text="P : "+ParkingAreaLeft;
	Level_Text.text = "Level : " + currentlevel;
	healthSlider.GetComponent<Slider>().value=life;
    }

    public void tutorial() {
	int control = PlayerPrefs.GetInt("Controller");
	if(currentlevel > 1)
	    return;
	// A Controller value of 0 shows tut[1], 1 shows tut[0], and any other value shows tut[2].
	if(control == 0) {
	    tut[1].SetActive(true);
	    tut[0].SetActive(false);
		tut[2].SetActive(false);
	} else if(control == 1) {
	    tut[1].SetActive(false);
	    tut[0].SetActive(true);
		tut[2].SetActive(false);
	} else {
	    tut[1].SetActive(false);
	    tut[0].SetActive(false);
	    tut[2].SetActive(true);
	    
	}
    }
    public void hideTutorial() {
	Debug.Log("hideTut");
	
	PlayerPrefs.SetInt("UIcheck", PlayerPrefs.GetInt("UIcheck") + 1);
	tempObj = new int[] {5,9};
	SetActiveItem(tempObj);
	lastUi=9;
    }
    public void coinCollect() {
	// totalCoin counts this level's earnings for showScore, while the Coin pref holds the saved
	// balance.
	totalCoin = totalCoin +500;
	int totCoin = PlayerPrefs.GetInt("Coin") + 500;
	PlayerPrefs.SetInt("Coin", totCoin);
	updateStatus();
    }
    public void arrowDistance(int a) {

    }

    public void resetPostion() {
	// With no saved pose, the car goes back to the first point of this level's path: levelToLoad
	// gives a 1-based layout number, minus 1 selects the levelPath row, and [0] is the start
	// marker's child index.
	if(newPostion.x==0)
	{
	PlayerVehicle.transform.rotation=_EnemyPosition.transform.GetChild(trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1][0]).transform.rotation ;
	PlayerVehicle.transform.position=_EnemyPosition.transform.GetChild(trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1][0]).transform.position ;
	}
	else
	{
		PlayerVehicle.transform.eulerAngles=newRotaion ;
		PlayerVehicle.transform.position=newPostion;
	}
	PlayerVehicle.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
    }
    public void loadCar() {
	CarNumber = PlayerPrefs.GetInt("car");
	
	// The unlocked level is the stored progress for the chosen car plus one, so a Car2Level of 4
	// gives 5; car numbers other than 1 to 3 use LevelCompleted.
	if(CarNumber==1 ) {
	unlockedLevel=PlayerPrefs.GetInt("Car1Level") +1;
      } else if (CarNumber == 2){
	unlockedLevel=PlayerPrefs.GetInt("Car2Level") +1;
	Debug.Log(unlockedLevel+" unlockedLevel");
      }
      else if (CarNumber == 3){
	unlockedLevel=PlayerPrefs.GetInt("Car3Level") +1;
		Debug.Log(unlockedLevel+" unlockedLevel");
      }
      else {
	 unlockedLevel=PlayerPrefs.GetInt("LevelCompleted") +1;
      }
        currentlevel = PlayerPrefs.GetInt("CurrentLevel");
	Debug.Log(currentlevel+" currentlevel");
	Instantiate(levelProps[trollyData.propsPosition[trollyData.levelToLoad[currentlevel-1]-1][0]], levelPropsPostion.transform.position, levelPropsPostion.transform.rotation);
        PlayerVehicle = Instantiate(Players[CarNumber - 1], transform.position, transform.rotation) as GameObject;
	
        // GamePlay becomes a child of the vehicle, so it moves with the car.
        transform.parent = PlayerVehicle.transform;
        PlayerPrefs.SetString("carName", PlayerVehicle.name);
        GameStart = true;
	ParkingTrigger.PlayerCar = PlayerVehicle;
	newvalue = new int[_EnemyPosition.transform.childCount];
	for (int i = 0; i < _EnemyPosition.transform.childCount; i++)
	{
	    newvalue[i] = 100;
	    // The position markers stay in the scene only as spots for placing things, so their
	    // renderers are hidden.
	    _EnemyPosition.transform.GetChild(i).GetComponent<Renderer>().enabled=false ;
	}
	parkingArea = new GameObject[trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1].Length];
    for (int i = 0; i < trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1].Length; i++)
	{
		// The first path point positions the player; every later point spawns an Enemy_[0] target,
		// stored in path order from index 0.
		if(!playerPlaced)
		{
		playerPlaced=true;
			PlayerVehicle.transform.rotation=_EnemyPosition.transform.GetChild(trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1][i]).transform.rotation;
			Debug.Log(PlayerVehicle.transform.rotation);
			PlayerVehicle.transform.position=_EnemyPosition.transform.GetChild(trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1][i]).transform.position;
		}
		else
		{
		GameObject EnemyPar = Instantiate(Enemy_[0], _EnemyPosition.transform.GetChild(trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1][i]).transform.position, _EnemyPosition.transform.GetChild(trollyData.levelPath[trollyData.levelToLoad[currentlevel-1]-1][i]).transform.rotation) as GameObject;	
        EnemyPar.transform.parent = EnemyContainer.transform;
        EnemyPar.SetActive(true);
        parkingArea[parkingAreaAdded] = EnemyPar;
        parkingAreaAdded++;
		}
    }

    }

    private void _RandomNumber() {
	randomNumber = Random.Range(0, _EnemyPosition.transform.childCount);
	oldValue=new int[newvalue.Length];
	isNewValue = true;
	
	for (int i = 0; i < newvalue.Length; i++)
	{
	    oldValue[i]=newvalue[i];
	    // A draw is rejected if it is already stored in newvalue or exceeds the level's bound; the
	    // method then retries by calling itself, and an accepted value is stored at nextValue.
	    if(randomNumber==newvalue[i] || randomNumber>playerPostion[currentlevel-1] )
	    {
		isNewValue=false;
	    }
	}
	
	if(isNewValue) {
	  
	     newvalue[nextValue] = randomNumber;
		 nextValue++;
	}
		else {
	    _RandomNumber();
	}
	
    }
  
    public void loadGameAssets() {
        timer.currentLevel = currentlevel;
	
        // Time limit = levelTimer + extraTime + 10 for this car and layout, for example 60 + 15 +
        // 10 = 85 seconds; timeIncrease mode starts at 0 instead.
        float t = trollyData.levelTimer[CarNumber-1, trollyData.levelToLoad[currentlevel-1] - 1]+ trollyData.extraTime[CarNumber-1, trollyData.levelToLoad[currentlevel-1] - 1]+10;
	
	if(timeType == TimeType.timeDecrease) {
	    timer.timeLeft = (int) t;
	} else {
	    timer.timeLeft = 0f;
	}
	life = 100;
	fps = GameObject.Find("FPS").GetComponent<Text>();
	
	fps.gameObject.SetActive(true);
	PText = GameObject.Find("P_txt").GetComponent<Text>();
	PText.enabled = false;

	parking_txt = GameObject.Find("parking_txt").GetComponent<Text>();
	Coin_txt = GameObject.Find("coin_txt").GetComponent<Text>();
	Level_Text = GameObject.Find("Distance_mesh").GetComponent<Text>();
	Level_Text.resizeTextForBestFit = true;
	Level_Text.horizontalOverflow = HorizontalWrapMode.Overflow;
	
	updateStatus();
    }
    public void warning_cancel() {

	Time.timeScale = 1;
	// A lastUi of 9 means the in-game HUD, which is the pair {5,9}; any other value is shown again
	// on its own.
	if(lastUi==9)
	{
		tempObj = new int[] {
			5, 9
		};
	SetActiveItem(tempObj);
	}
	else
	{
	tempObj = new int[] {lastUi
	};
	SetActiveItem(tempObj);
	}
    }

    public void Quit_app() {
	Time.timeScale=1;
	Application.LoadLevel("LevelSelection");
    }

    public void enemyDown() {
	
	// One target is parked: 500 coins are awarded and the next target is shown at index
	// totalParked; with 3 targets, the first park leaves 2 and activates parkingArea[1].
	ParkingAreaLeft--;
	totalParked=totalParked+1;
	coinCollect();
	if(ParkingAreaLeft!=0)
	{
	parkingArea[totalParked].SetActive(true);
	
	}
    }
	public IEnumerator hideGameControll(bool controlActive=true)
	{
		// Both branches record lastUi 5; the version without controls shows only UI[5].
		if(controlActive && GameStart)
		{
		tempObj = new int[] {5,9
	    };
		SetActiveItem(tempObj);
		lastUi=5;
		}
		else if(GameStart)
		{
				tempObj = new int[] {5
	    };
		SetActiveItem(tempObj);
		lastUi=5;
		}
	  yield return new WaitForSeconds(1f);

	}
	
    public IEnumerator collisioneffect(float impact) {
		
		if(life>0){
			// The cast applies before the multiply, so an impact of 3.7 costs 3 * 4 = 12 life;
			// damage stops once life is 0 and is clamped there.
			life=life-(int)impact*4;
		}
		Debug.Log(impact);
		if(life<0)
		life=0;
		updateStatus();
		
		// At zero life, a player with at least 100 coins is offered the more-life panel; otherwise
		// the level fails.
		if(life<=0 && PlayerPrefs.GetInt("Coin")>=100)
		{
		tempObj = new int[] {11};
	    SetActiveItem(tempObj);
		lastUi=11;
		}
		else if(life<=0)
		{
		 levelFailed();
		}

	yield return new WaitForSeconds(1.5f);

    }
	public void getMoreLife()
	{
		// Ignored once the level has failed (lastUi 1) or play has stopped; 100 coins buy 20 life.
		if(!GameStart || lastUi==1)
		{
			return;
		}
		Players[CarNumber - 1].GetComponent<Rigidbody>().drag=0.05f;
		if(PlayerPrefs.GetInt("Coin")>=100)
		{
		life+=20;
		int coin=PlayerPrefs.GetInt("Coin");
			PlayerPrefs.SetInt("Coin",coin-100);
									tempObj = new int[] {5,9
	    };
		SetActiveItem(tempObj);
		lastUi=5;
		updateStatus();
		} 
		else
		{
		levelFailed();
		}
	}
	public void cancelMoreLife()
	{
		levelFailed();
	}
	public void getMoreTimePanel()
	{
			if(PlayerPrefs.GetInt("Coin")>=100)
		{
		tempObj = new int[] {12};
	    SetActiveItem(tempObj);
		lastUi=12;
		// Play is frozen while the more-time offer is open; getMoreTime or Timeup decides what
		// follows.
		Time.timeScale=0f;
		}
		else
		{
			Timeup();
		}
	}
	public void getMoreTime()
	{
				if(!GameStart)
		{
			return;
		}
		Players[CarNumber - 1].GetComponent<Rigidbody>().drag=0.05f;
		if(PlayerPrefs.GetInt("Coin")>=100)
		{
		// 100 coins buy 20 seconds, and the time scale is restored to resume play.
		timer.timeLeft+=20f;
		int coin=PlayerPrefs.GetInt("Coin");
			PlayerPrefs.SetInt("Coin",coin-100);
		updateStatus();
			tempObj = new int[] {5,9
	    };
		SetActiveItem(tempObj);
		lastUi=5;
		Time.timeScale=1f;
		} 
		else
		{
			Timeup();
		}
	}
	public void cancelMoreTime()
	{
		Timeup();
	}
    public void SetActiveItem(int[] obj) {

	// Every UI entry is hidden, then the entries whose index is listed are shown again, so each
	// call fully replaces the visible set.
	for (int i = 0; i < UI.Length; i++) {
	    if(UI[i]) {
		UI[i].SetActive(false);
	    }
	    for (int j = 0; j < obj.Length; j++) {
		if(obj[j] == i) {
		    UI[i].SetActive(true);
		}
	    }
	}
    }

    public void DeleteUnusedItem(GameObject[] obj, int carN) {

	int i = 0;
	// Destroys every object in the array except the one at position carN.
	foreach(var w in obj) {
	    if(i == carN) {
		i++;
		continue;
	    }
	    Destroy(w);
	    i++;
	}
    }

    public void Pause() {
	Ad.ShowInterstitial();
	Debug.Log("Pause");
	Time.timeScale = 0;
	tempObj = new int[] {3};
        SetActiveItem(tempObj);
	lastUi=3;
	
    }

    public void Resume() {
	Time.timeScale = 1;
	tempObj = new int[] {
	    5,9
	};
	SetActiveItem(tempObj);
	lastUi=9;
	    Ad.RequestInterstitial();
    }

    public void Next() {
	Debug.Log("Next");
	// Stores the next level number and reloads the same scene, which reads it back in loadCar.
	PlayerPrefs.SetInt("CurrentLevel", currentlevel + 1);
	Application.LoadLevel(Application.loadedLevelName);
    }

    public void Retry() {
	Time.timeScale=1;
	Application.LoadLevel(Application.loadedLevelName);
	Debug.Log("Retry");
    }



    public void Level() {
	Debug.Log("Level");
	Time.timeScale = 1;
	Application.LoadLevel("LevelSelection");
    }

    public void Menu() {
	Debug.Log("Menu");
	Time.timeScale = 1;
	Application.LoadLevel("MainMenu");
    }

    public void LevelComplete() {
	// Runs only with all targets parked and play still running, and clearing GameStart keeps it
	// from running twice.
	if(ParkingAreaLeft!=0)
	   return;
	   if(!GameStart)
		   return;
	GameStart = false;
	PlayerVehicle.GetComponent<Rigidbody>().drag=5;
	camera.SetActive(false);
	// Progress advances only when the level just beaten is the highest unlocked one and lies below
	// 20.
	if(unlockedLevel==currentlevel && currentlevel<20) {
	if(CarNumber == 1) {
	    int x = PlayerPrefs.GetInt("Car1Level");
	    PlayerPrefs.SetInt("Car1Level", x + 1);
	} else if(CarNumber == 2) {
	    int y = PlayerPrefs.GetInt("Car2Level");
	    PlayerPrefs.SetInt("Car2Level", y + 1);
	} else if(CarNumber == 3) {
	    int y = PlayerPrefs.GetInt("Car3Level");
	    PlayerPrefs.SetInt("Car3Level", y + 1);
	} else {
		
	    int z = PlayerPrefs.GetInt("LevelCompleted");
	    PlayerPrefs.SetInt("LevelCompleted", z + 1);
	}
	}
	
	if(currentlevel==20)
	{
		tempObj = new int[] {2
	    };
	    SetActiveItem(tempObj);
		lastUi=2;
	}
	else
	{
		// A new int[1] holds a single 0, so UI[0] is shown.
		tempObj = new int[1];
		SetActiveItem(tempObj);
		lastUi=0;
	}
	saveScore(1);
	Ad.ShowInterstitial();

    }
	public IEnumerator checkPostion() {
		yield return new WaitForSeconds(5f);
		// Every five seconds, parkingArea[1] moves to the next position marker until none are
		// left.
		if (postionNumber < _EnemyPosition.transform.childCount) {
         parkingArea[1].transform.position=_EnemyPosition.transform.GetChild(postionNumber).transform.position;
		 parkingArea[1].transform.rotation=_EnemyPosition.transform.GetChild(postionNumber).transform.rotation;
		 postionNumber++;
		 StartCoroutine(checkPostion());
		}
	}
	public void Timeup()
	{
		if(!GameStart)
		{
		return;
		}
		GameStart = false;
		tempObj = new int[] {4
		};
		lastUi=4;
		SetActiveItem(tempObj);
		saveScore(2);
		Ad.ShowInterstitial();
	}
	public void levelFailed()
	{
		 if(!GameStart)
		{
		return;
		}
		GameStart=false;
		tempObj = new int[] {1
		};
		lastUi=1;
		SetActiveItem(tempObj);
		saveScore(2);
		Ad.ShowInterstitial();
	}
	public void saveScore(int gameState)
	{
		if(gameState==1)
		{
		// Win score = 1000 per parked target + 10 per life point + 10 per whole second left, for
		// example 3, 40 and 25.6 give 3000 + 400 + 250 = 3650; a loss counts parked targets only.
		levelscore=totalParked*1000 +	life*10+(int)timer.timeLeft*10;
		} 
		else if(gameState==2)
		{
			levelscore=totalParked*1000;
		}
		int score=PlayerPrefs.GetInt("TotalScore") + levelscore;
		 Text score_level = GameObject.Find("score_txt").GetComponent<Text>();
		score_level.text="Score : "+ levelscore;
		PlayerPrefs.SetInt("TotalScore",score);
		// The car is frozen in place once a result is recorded.
		PlayerVehicle.GetComponent<Rigidbody>().drag=5;
		PlayerVehicle.GetComponent<Rigidbody>().isKinematic=true;
		StartCoroutine(showScore());
	}
	public IEnumerator showScore() {
		Text score=GameObject.Find("score_txt").GetComponent<Text>();
		score.text="Score : "+levelscore;
		yield return new WaitForSeconds(1f);
		// Shows score, remaining time and coins for one second each, then restarts itself and
		// keeps cycling.
		score.text="Time : "+ (int)timer.timeLeft;
		yield return new WaitForSeconds(1f);
		score.text="Coin : "+totalCoin;
		yield return new WaitForSeconds(1f);
		StartCoroutine(showScore());
	}
}
