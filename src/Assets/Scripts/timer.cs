/*
 * Shows the level's time on the attached Text. While GamePlay.GameStart is set, it also advances
 * the shared static timeLeft, counting down or up according to the scene's GamePlay.timeType.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// timer class is for manage the time
/// </summary>
public class timer : MonoBehaviour
{
    string timedis;
    float sec;
    int min;
    int hou;
    public float _timer;
    public static float timeLeft;
    public static float currentLevel;
	private GamePlay gamePlay;
    Text Timer;
    public bool startime=true;
    void Start()
    {
        sec = 0;
        min = 0;
        hou = 0;
        startime = true;
		gamePlay=(GamePlay) FindObjectOfType(typeof(GamePlay));
        Timer = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GamePlay.GameStart)
        {
			if (gamePlay.timeType == GamePlay.TimeType.timeDecrease)
            {
                timeLeft -= Time.deltaTime;
            }
            else
            {
                timeLeft += Time.deltaTime;
            }
            // Runs every frame while timeLeft stays at or below zero, so getMoreTimePanel keeps
            // being called until timeLeft rises or GameStart is cleared.
            if(timeLeft<=0){
				gamePlay.getMoreTimePanel();
            }
        }

        if (startime)
        {

            sec -= Time.deltaTime;

            if (Mathf.Floor(sec) >= 60)
            {
                sec = 0;
                min = min + 1;
            }
            if (min >= 60)
            {
                min = 0;
                hou = hou + 1;
            }
            // Only whole seconds are shown; for example, 12.7 becomes "Time : 12".
            timedis = Mathf.Floor(timeLeft).ToString();
            Timer.text = "Time : " + timedis;
            Timer.horizontalOverflow = HorizontalWrapMode.Overflow;
        }

    }
}
