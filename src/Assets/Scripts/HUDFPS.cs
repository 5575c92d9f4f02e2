using UnityEngine;
using UnityEngine.UI;  

/// <summary>
/// Utility script that measures frames per second over an interval
/// and tints the attached Text (red/yellow/blue for bad/okay/good fps).
/// </summary>
public class HUDFPS : MonoBehaviour
{
    /** Update interval in seconds */
    public float updateInterval = 0.5f;

    private float accum; // FPS accumulated over the interval
    private int frames; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    Text fpsText;

    // Use this for initialization
    void Start()
    {
        fpsText = gameObject.GetComponent<Text>();

        if (!gameObject.GetComponent<Text>())
        {
            Debug.Log("UtilityFramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        timeleft = updateInterval;
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;
        // Sums instantaneous FPS scaled by timeScale. Example: 30 frames of 1/60 s at timeScale 1
        // give an accum of 1800; 1800 / 30 = 60 FPS.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update FPS GUI text.
        if (timeleft <= 0.0)
        {
            float fps = accum / frames;
            fpsText.text = string.Format("{0:F2} FPS", fps);

            // Colour bands: below 10 is red, 10 to under 30 is yellow, 30 and above is blue.
            if (fps < 10f)
                fpsText.color = Color.red;
            else if (fps < 30f)
                fpsText.color = Color.yellow;
            else
                fpsText.color = Color.blue;

            // Starts a fresh interval so each reading covers only about updateInterval seconds.
            timeleft = updateInterval;
            accum = 0f;
            frames = 0;
        }
    }
}
