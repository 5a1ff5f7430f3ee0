using UnityEngine;

public class MainMenu : MonoBehaviour
{
    // Read from the saved setting as GameController reads it: an unsaved one counts as ON.
    public static bool isSound
    {
        get { return PlayerPrefs.GetString("SoundStatus") != "OFF"; }
    }
}
