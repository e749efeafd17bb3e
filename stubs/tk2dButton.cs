// Stand-in for 2D Toolkit's button: while enabled, a press that begins on its object's enabled
// BoxCollider sends messageName to targetObject, with itemNumber where the method takes a number.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    public int itemNumber;

    void Update()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null && box.enabled && Input.GetMouseButtonDown(0) && box.Contains(Camera.main.ScreenToWorldPoint(Input.mousePosition)))
            targetObject.SendMessage(messageName, itemNumber);
    }
}
