/*
 * Runs the main menu. On first launch it writes default PlayerPrefs (volumes, controller, car 1
 * owned and selected, ads flag, sound on). It then shows the saved total score and matches the
 * sound button to AudioListener.pause. The Escape key toggles a warning panel, and while the panel
 * is visible, play and Moregames do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu bttn click class is for manage the STAT of a game
/// </summary>
public class MainMenuBttn_Click : MonoBehaviour
{
	public const float DefaultVolumeLevel = 0.5f;
	public static int TotalScore;
	public GameObject warning_panel;
	public Sprite[] soundBttnTexture;
	public Image soudnBttn;

	void Awake()
	{
	}
	void Start()
	{
		string isLoginOnce = PlayerPrefs.GetString("_isLoginOnce");
		// Any value other than "True", including a missing key, counts as a first launch.
		// resetGame relies on this: after deleting all keys, its call to Start writes the defaults
		// again.
		if (isLoginOnce != "True")
		{
			PlayerPrefs.SetString("_isLoginOnce", "True");
			PlayerPrefs.SetFloat("SFXVolumeLevel", 1.0f);
			PlayerPrefs.SetFloat("VolumeLevel", DefaultVolumeLevel);
			PlayerPrefs.SetInt("Controller", 0);
			PlayerPrefs.SetInt("car1", 1);
			PlayerPrefs.SetInt("car",1);
			PlayerPrefs.SetString("AD", "True");
			PlayerPrefs.SetInt("soundOnOff", 0);

		}
		if (isLoginOnce == "True")
		{
			print(" isLoginOnce " + isLoginOnce);
		}
		Debug.Log(PlayerPrefs.GetFloat("VolumeLevel"));
		transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeLevel");
		transform.GetComponent<AudioSource>().enabled = true;
		TotalScore = PlayerPrefs.GetInt("TotalScore");

		Text s = GameObject.Find("ScoreText").GetComponent<Text>();

		s.text = "Score : " + TotalScore;

		if (PlayerPrefs.GetInt("soundOnOff") == 0)
			if (AudioListener.pause)
				AudioListener.pause = !AudioListener.pause;
		if (AudioListener.pause)
		{
			soudnBttn.overrideSprite = soundBttnTexture[1];
		}
		else
		{
			soudnBttn.overrideSprite = soundBttnTexture[0];
		}

	}

	public void resetGame()
	{
		 PlayerPrefs.DeleteAll();
		Start();
	}

	public void warning_cancel()
	{
		warning_panel.SetActive(false);
	}
	public void clickSound()
	{
	}

	public void Quit_app()
	{
		Application.Quit();
	}

	void Update()
	{

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!warning_panel.activeSelf)
			{
				warning_panel.SetActive(true);
			}
			else
			{
				warning_panel.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Saves 1 while audio is paused and 0 while it plays; the scenes' Start methods unpause when
	/// they read 0. Sprite 1 is the paused look and sprite 0 the playing look.
	/// </summary>
	public void soundOnOff()
	{
		AudioListener.pause = !AudioListener.pause;
		if (AudioListener.pause)
		{
			soudnBttn.overrideSprite = soundBttnTexture[1];
			PlayerPrefs.SetInt("soundOnOff", 1);
		}
		else
		{
			soudnBttn.overrideSprite = soundBttnTexture[0];
			PlayerPrefs.SetInt("soundOnOff", 0);

		}
	}

	public void play()
	{
		if (!warning_panel.activeSelf)
			Application.LoadLevel("Vehicleselect");
	}

	public void Moregames()
	{
		if (!warning_panel.activeSelf)
			Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}
}
