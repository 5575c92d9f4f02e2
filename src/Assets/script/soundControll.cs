using UnityEngine;

/// <summary>
/// soundControll applies the saved sound switch in a level
/// </summary>
public class soundControll : MonoBehaviour
{
    public void sound_()
    {
        if (PlayerPrefs.GetInt("soundOnOff") == 0)
            if (AudioListener.pause)
                AudioListener.pause = !AudioListener.pause;
    }
}
