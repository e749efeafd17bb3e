/*
 * Loops for as long as the object stays enabled, setting its sprite to spritesToToggle[1] and then
 * back to [0], with each state lasting onOffAfterTime seconds. An attached AudioSource plays each
 * time the sprite returns to [0]. The SpriteRenderer is used when present, and the UI Image
 * otherwise.
 */
using UnityEngine;
using System.Collections;

public class Toggle_Sprite : MonoBehaviour {

    public Sprite[] spritesToToggle;
    public bool onOffRandomly;
    [Range(0f, 5f)]
    public float onOffAfterTime = 1f;
    public float minRange= 1f, maxRange= 3f;

    /// <summary>
    /// With onOffRandomly set, the delay is drawn once per enable and then held; for example, a
    /// range of 1 to 3 might give 2.4 s for every step until the next enable.
    /// </summary>
    void OnEnable()
    {
        if(onOffRandomly)
        onOffAfterTime = Random.Range(minRange,maxRange);
        StartCoroutine(Toggle());
    }

    
    /// <summary>
    /// One full cycle is wait, show [1], wait, show [0], so it lasts twice onOffAfterTime.
    /// spritesToToggle needs at least two entries.
    /// </summary>
    public IEnumerator Toggle()
    {
        while (true)
        {
            yield return new WaitForSeconds(onOffAfterTime);
            if (gameObject.GetComponent<SpriteRenderer>() == null)
            {
                gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spritesToToggle[1];
                yield return new WaitForSeconds(onOffAfterTime);
                gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spritesToToggle[0];
                if (gameObject.GetComponent<AudioSource>() != null)
                {
                    gameObject.GetComponent<AudioSource>().Play();
                }
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = spritesToToggle[1];
                yield return new WaitForSeconds(onOffAfterTime);
                gameObject.GetComponent<SpriteRenderer>().sprite = spritesToToggle[0];
                if (gameObject.GetComponent<AudioSource>() != null)
                {
                    gameObject.GetComponent<AudioSource>().Play();
                }
            }
        }
    }
} 
