using UnityEngine;

public class ActiveThisInScene : MonoBehaviour
{
    public GameObject TopGames;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Hides TopGames in every scene after index 1. This is checked every frame.
        if(Application.loadedLevel > 1)
        {
            TopGames.SetActive(false);
        }
    }
}
