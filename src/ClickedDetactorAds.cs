/*
 * Turns a touch that begins inside this object's 2D collider into a SendMessage call to
 * TragetObject, naming the method in SendMessageToTraget. A BoxCollider2D is added on enable if
 * the object has none.
 */
using UnityEngine;

public class ClickedDetactorAds : MonoBehaviour
{
    public GameObject TragetObject;
    public string SendMessageToTraget;

    void OnEnable()
    {
        if(!gameObject.GetComponent<BoxCollider2D>())
        {
            gameObject.AddComponent<BoxCollider2D>();
        }
    }
    void Update()
    {
        if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            if(TragetObject != null)
            {
                TragetObject.SendMessage(SendMessageToTraget);
            }
        }
    }

}
