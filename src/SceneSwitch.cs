/*
 * Sets the sceneLevel1 to sceneLevel3 preferences to 1 when they read 0 or are unset. It forces
 * "sound" to 1 on every run, then loads level 1 after time seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitch : MonoBehaviour
{
    public int time;
    public int scene;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("sceneLevel1") == 0)
        {
            PlayerPrefs.SetInt("sceneLevel1", 1);
        }
        if (PlayerPrefs.GetInt("sceneLevel2") == 0)
        {
            PlayerPrefs.SetInt("sceneLevel2", 1);
        }
        if (PlayerPrefs.GetInt("sceneLevel3") == 0)
        {
            PlayerPrefs.SetInt("sceneLevel3", 1);
        }

        PlayerPrefs.SetInt("sound", 1);


        // Invoke counts scaled time, and time is a whole number of seconds.
        Invoke("Switch", time);
    }

    void Switch()
    {
        Application.LoadLevel(1);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
