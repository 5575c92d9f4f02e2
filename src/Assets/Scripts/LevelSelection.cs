/*
 * Builds the level select grid. Start unlocks buttons up to the progress saved for the car chosen
 * on the previous screen, skins and numbers every button, and shows the first page of four. Paging
 * moves the LevelNumber offset in steps of four between 0 and 16, so the grid needs at least 20
 * buttons, for levels 1 to 20. Each LevelN method saves N as "CurrentLevel" and loads one of two
 * scenes: "Level1" for levels 1 to 12 and "Level2" for levels 13 to 20.
 */
using UnityEngine; 
using UnityEngine.UI;

/// <summary>
/// Level selection class is for inherit mode and change the level 
/// </summary>
public class LevelSelection : MonoBehaviour
    {
    public Image btnContainer;
    public float smooth;
    /// <summary>
    /// Index of the first button on the visible page; it is always a multiple of 4 from 0 to 16.
    /// </summary>
    private int LevelNumber;
    public Sprite[] ExtraTexture;
    public static int LevelCompleted;
    public float minSwipeDistY;
    public float minSwipeDistX;
    private Vector2 startPos;
    private int carNumber;
    void Start()
    {
        LevelNumber = 0;
        // Set by the car screen's drive button. Any value other than 1 to 3 falls back to the
        // general "LevelCompleted" progress below.
        carNumber = PlayerPrefs.GetInt("car");
        int extraCount = 0;
        // The loop starts at 1, so the first button stays interactable whatever progress is saved.
        for (int i = 1; i < btnContainer.transform.childCount; i++)
        {
            btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable = false;

        }
        if (carNumber == 1)
        {
            // Progress is inclusive: a stored value of 3 enables buttons 0 to 3 (levels 1 to 4),
            // and a missing key (0) enables only level 1. The stored value must be less than the
            // number of buttons, because it is passed to GetChild.
            for (int i = 0; i <= PlayerPrefs.GetInt("Car1Level"); i++)
            {
                btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable = true;

            }
        }
        else if (carNumber == 2)
        {
            for (int i = 0; i <= PlayerPrefs.GetInt("Car2Level"); i++)
            {
                btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable = true;

            }
        }
        else if (carNumber == 3)
        {
            for (int i = 0; i <= PlayerPrefs.GetInt("Car3Level"); i++)
            {
                btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable = true;

            }
        }
        else
        {
            for (int i = 0; i <= PlayerPrefs.GetInt("LevelCompleted"); i++)
            {
                btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable = true;

            }
        }
        transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeLevel");
        transform.GetComponent<AudioSource>().enabled = true;
       
        
        // extraCount cycles 0 to 4 and back, so button i uses ExtraTexture[i % 5] and the array
        // needs at least five sprites. Each button's first child gets a label of a space plus the
        // button's 1-based number.
        for (int i = 0; i < btnContainer.gameObject.transform.childCount; i++)
        {
            btnContainer.gameObject.transform.GetChild(i).GetComponent<Image>().overrideSprite = ExtraTexture[extraCount];
            Debug.Log(btnContainer.gameObject.transform.GetChild(i).GetComponent<Image>().sprite.name);
            if (extraCount == 4)
            {
                extraCount = 0;
            }
            else {
                extraCount++;
            }
            btnContainer.gameObject.transform.GetChild(i).transform.GetChild(0).GetComponent<Text>().text = " " + (i + 1);
        }

        if (PlayerPrefs.GetInt("soundOnOff") == 0)
                if (AudioListener.pause)
                    AudioListener.pause = !AudioListener.pause;
        levelBttn(0);
    }

    /// <summary>
    /// Hides every button, then shows the four starting at LevelNumber. For example, LevelNumber 8
    /// shows buttons 8 to 11, which are levels 9 to 12.
    /// </summary>
    void levelBttn(int level = 0)
    {
        for (int i = 0; i < btnContainer.gameObject.transform.childCount; i++)
        {
            btnContainer.gameObject.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = (LevelNumber); i < (LevelNumber + 4); i++)
        {
            btnContainer.gameObject.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Vehicleselect");
        }
    }

    void changeStat()
    {
    }

 
    /// <summary>
    /// left_bttn and right_bttn each move one page of four, stopping at 0 and at 16 (levels 17 to
    /// 20).
    /// </summary>
    public void left_bttn()
    {
        Debug.Log(LevelNumber);
        if (LevelNumber > 0)
        {
            LevelNumber -= 4;
            levelBttn(1);
            Debug.Log("left_bttn");
        }
    }

    public void right_bttn()
    {
        Debug.Log(LevelNumber);
        if (LevelNumber < 16)
        {
            LevelNumber += 4;
            levelBttn(2);
            Debug.Log("right_bttn");
        }
    }

    /// <summary>
    /// All level handlers follow this pattern. Levels 1 to 12 share one scene, so the saved
    /// "CurrentLevel" is the only thing that tells them apart.
    /// </summary>
    public void Level1()
    {
        Debug.Log("Load Level 1");
        PlayerPrefs.SetInt("CurrentLevel", 1);
        Application.LoadLevel("Level1");

    }
    public void Level2()
    {
        Debug.Log("Load Level 2");
        PlayerPrefs.SetInt("CurrentLevel", 2);
        Application.LoadLevel("Level1");
    }
    public void Level3()
    {
        Debug.Log("Load Level 3");
        PlayerPrefs.SetInt("CurrentLevel", 3);
        Application.LoadLevel("Level1");
    }
    public void Level4()
    {
        Debug.Log("Load Level 4");
        PlayerPrefs.SetInt("CurrentLevel", 4);
        Application.LoadLevel("Level1");
    }
    public void Level5()
    {
        Debug.Log("Load Level 5");
        PlayerPrefs.SetInt("CurrentLevel", 5);
        Application.LoadLevel("Level1");
    }
    public void Level6()
    {
        Debug.Log("Load Level 6");
        PlayerPrefs.SetInt("CurrentLevel", 6);
        Application.LoadLevel("Level1");
    }
    public void Level7()
    {
        Debug.Log("Load Level 7");
        PlayerPrefs.SetInt("CurrentLevel", 7);
        Application.LoadLevel("Level1");
    }
    public void Level8()
    {
        Debug.Log("Load Level 8");
        PlayerPrefs.SetInt("CurrentLevel", 8);
        Application.LoadLevel("Level1");
    }
    public void Level9()
    {
        Debug.Log("Load Level 9");
        PlayerPrefs.SetInt("CurrentLevel", 9);
        Application.LoadLevel("Level1");
    }
    public void Level10()
    {
        Debug.Log("Load Level 10");
        PlayerPrefs.SetInt("CurrentLevel", 10);
        Application.LoadLevel("Level1");
    }
    public void Level11()
    {
        Debug.Log("Load Level 11");
        PlayerPrefs.SetInt("CurrentLevel", 11);
        Application.LoadLevel("Level1");
    }
    public void Level12()
    {
        Debug.Log("Load Level 11");
        PlayerPrefs.SetInt("CurrentLevel", 12);
        Application.LoadLevel("Level1");
    }
    public void Level13()
    {
        Debug.Log("Load Level 13");
        PlayerPrefs.SetInt("CurrentLevel", 13);
        // From level 13 onward, the scene loaded is "Level2".
        Application.LoadLevel("Level2");
    }
    public void Level14()
    {
        Debug.Log("Load Level 14");
        PlayerPrefs.SetInt("CurrentLevel", 14);
        Application.LoadLevel("Level2");
    }
    public void Level15()
    {
        Debug.Log("Load Level 15");
        PlayerPrefs.SetInt("CurrentLevel", 15);
        Application.LoadLevel("Level2");
    }
    public void Level16()
    {
        Debug.Log("Load Level 16");
        PlayerPrefs.SetInt("CurrentLevel", 16);
        Application.LoadLevel("Level2");
    }
    public void Level17()
    {
        Debug.Log("Load Level 17");
        PlayerPrefs.SetInt("CurrentLevel", 17);
        Application.LoadLevel("Level2");
    }
    public void Level18()
    {
        Debug.Log("Load Level 18");
        PlayerPrefs.SetInt("CurrentLevel", 18);
        Application.LoadLevel("Level2");
    }
    public void Level19()
    {
        Debug.Log("Load Level 19");
        PlayerPrefs.SetInt("CurrentLevel", 19);
        Application.LoadLevel("Level2");
    }
    public void Level20()
    {
        Debug.Log("Load Level 20");
        PlayerPrefs.SetInt("CurrentLevel", 20);
        Application.LoadLevel("Level2");
    }
    public void LevelSelection_Back()
    {
        Debug.Log("Load Velect Selection Screen");
        Application.LoadLevel("Vehicleselect");

    }

}
