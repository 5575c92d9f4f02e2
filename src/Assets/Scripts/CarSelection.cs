/*
 * Drives the car selection screen for three cars. The current choice lives in the static carNumber
 * (1 to 3), and checkLockIcon redraws the arrows, car models, lock icon and buy controls for it.
 * Ownership and coins are kept in PlayerPrefs ("car1" to "car3" become 1 once unlocked, "Coin"
 * holds the balance), and loadGameData rereads them before each redraw. Buying deducts the price
 * and unlocks the car, while driving stores the chosen car under "car" for the level screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Car selection class is for manage the car stat, content  and buy content
/// It will save the car stat and this coin IN player pref
/// </summary>
public class CarSelection : MonoBehaviour
{
    public GameObject _Camera;
    public GameObject[] player;
    public float smooth;
    public static string player_car;
    public static int carNumber;    
    public  Text TotalCoin;
    public  Text insufficient;
    public Image[] lockIcon;
    public Image performanceImage;
    public Button buy;
    public GameObject[] CostText;
    public  GameObject[] BuyText;
    private Vector3 newPosition;

    // change car seletion 
    public GameObject Prev;
    public GameObject Next;
    public Transform[] targetCam;
    public GameObject c1;
    public GameObject c2;
    public GameObject c3;
    private int totalCoins;
    public Sprite[] car;
    public GameObject storePanel;
    /// <summary>
    /// Indexed by carNumber, so slot 0 is padding. A value of 1 means unlocked. loadGameData
    /// overwrites slots 1 to 3 with the stored flags, and a missing key reads as 0 (locked).
    /// </summary>
    private int[] iconOnOff = { 0, 1, 1, 1 };
    /// <summary>
    /// Prices per carNumber: car 1 is free, car 2 costs 5000 and car 3 costs 10000.
    /// </summary>
    private int[] price = { 0, 0, 5000, 10000 };
    public int[,] specsSize = new int[,] { { -50, -60, -80, -60 }, { -40, -50, -70, -30 }, { -35, -30, -50, -10 } };
    private void Awake()
    {
    }
    /// <summary>
    /// Returns the selection to car 1 on every run. It also unpauses audio when the stored sound
    /// setting is 0, which means sound on.
    /// </summary>
    public void Start()
    {
        totalCoins = PlayerPrefs.GetInt("Coin");
        loadGameData();
        TotalCoin.text = totalCoins + string.Empty;
        carNumber = 1;
        checkLockIcon();
        if (PlayerPrefs.GetInt("soundOnOff") == 0)
            if (AudioListener.pause)
                AudioListener.pause = !AudioListener.pause;
    }
    void Update()
    {
        changeStat();
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
    }
    void loadGameData()
    {
        iconOnOff[1] = PlayerPrefs.GetInt("car1");
        iconOnOff[2] = PlayerPrefs.GetInt("car2");
        iconOnOff[3] = PlayerPrefs.GetInt("car3");
    }
    void changeStat()
    {
    }

    /// <summary>
    /// Like right_bttn, this stops at the ends of the range 1 to 3 and redraws only after an actual
    /// change.
    /// </summary>
    public void left_bttn()
    {
        if (carNumber > 1)
        {
            carNumber -= 1;
            checkLockIcon();
        }
    }

    public void right_bttn()
    {
        if (carNumber < 3)
        {
            carNumber += 1;
            checkLockIcon();
        }
    }
    public void store()
    {
    }


    /// <summary>
    /// Sets carNumber directly with no clamping, so callers must pass 1 to 3, since iconOnOff and
    /// price are indexed by it.
    /// </summary>
    public void busselection(int busNumber)
    {
        carNumber = busNumber;
        checkLockIcon();
    }

    /// <summary>
    /// Writes "car" only when the selected car is unlocked. A locked choice keeps the previously
    /// saved car, and the level selection scene loads either way.
    /// </summary>
    public void Drive_bttn()
    {
        if (carNumber == 1 && iconOnOff[carNumber] == 1)
        {
            PlayerPrefs.SetInt("car", 1);

        }
        if (carNumber == 2 && iconOnOff[carNumber] == 1)
        {
            PlayerPrefs.SetInt("car", 2);

        }
        if (carNumber == 3 && iconOnOff[carNumber] == 1)
        {
            PlayerPrefs.SetInt("car", 3);

        }
        Application.LoadLevel("LevelSelection");
    }

    /// <summary>
    /// Worked case: with 6000 coins, buying car 2 (5000) saves 1000 and sets "car2" to 1.
    /// checkLockIcon then rereads the flags, so the lock and buy button disappear. With too few
    /// coins, it shows the parent of the insufficient-coins text and the store panel instead.
    /// </summary>
    public void Buy_bttn()
    {
        if (totalCoins >= price[carNumber])
        {
            int coin = (totalCoins - price[carNumber]);
            PlayerPrefs.SetInt("Coin", coin);
            if (carNumber == 1)
            {
                PlayerPrefs.SetInt("car1", 1);

            }
            if (carNumber == 2)
            {
                PlayerPrefs.SetInt("car2", 1);

            }
            if (carNumber == 3)
            {
                PlayerPrefs.SetInt("car3", 1);

            }
            checkLockIcon();
            totalCoins = coin;
            TotalCoin.text = coin + string.Empty;

        }
        else
        {

            insufficient.transform.parent.gameObject.SetActive(true);
            storePanel.SetActive(true);
        }

    }
    public void Select_bttn()
    {
        Debug.Log("Select_bttn");
    }
    public void Back_bttn()
    {
        Application.LoadLevel("MainMenu");
    }

    // checkLockIcon for checking individual car locking
    public void checkLockIcon()
    {
        Debug.Log(carNumber);
        // The else branch covers every carNumber other than 1 and 2; it shows car 3 and hides the
        // Next arrow.
        if (carNumber == 1)
        {
            Prev.SetActive(false);
            Next.SetActive(true);
            c1.SetActive(true);
            c2.SetActive(false);
            c3.SetActive(false);
        }
        else if (carNumber == 2)
        {
            c1.SetActive(false);
            c2.SetActive(true);
            c3.SetActive(false);
            Prev.SetActive(true);
            Next.SetActive(true);
        }
        else {
            c1.SetActive(false);
            c2.SetActive(false);
            c3.SetActive(true);
            Prev.SetActive(true);
            Next.SetActive(false);
        }
        gameObject.SetActive(false);
        storePanel.SetActive(false);
        // Rereads the flags so that a purchase made just before is reflected immediately.
        loadGameData();
        if (iconOnOff[carNumber] == 1)
        {
            lockIcon[0].enabled = false;
            buy.interactable=false;
            BuyText[0].transform.parent.gameObject.SetActive(false);
            CostText[0].transform.parent.gameObject.SetActive(false);
        }
        else
        {
            if (carNumber == 2)
            {
                CostText[0].transform.parent.gameObject.SetActive(true);
            }

            // A locked car shows its price from the table, for example 10000 for car 3.
            CostText[0].GetComponent<Text>().text = price[carNumber] + string.Empty;
            lockIcon[0].enabled = true;
            buy.interactable = true;
            buy.image.enabled = true;
            Debug.Log(buy.image.enabled);
            BuyText[0].transform.parent.gameObject.SetActive(true);
        }

    }
	public void storeBttn()
	{
	}

    public void ResetGame()
    {
        // Rerunning Start rereads the coin balance from PlayerPrefs and resets the selection to
        // car 1.
        Start();
    }
}
