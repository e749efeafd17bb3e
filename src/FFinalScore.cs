/*
 * Draws the shared score as an OnGUI label whose font size and position are scaled through
 * getMWidth and getMHeight.
 */
using UnityEngine;

public class FFinalScore : MonoBehaviour
{
	public GUIStyle bubbleStyle;
	public int fontSize;
	public Vector2 ScorePos;
	
	private Vector3 rectPosition;
	
	private static string _bubbleTxt;
	
	// Use this for initialization
	void Awake()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(CCAppController.getMWidth(fontSize));
		
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		 // Overwrites the text each frame, so a SetText value is replaced on the next Update.
		 _bubbleTxt = "" + CCAppController.Fscore;  
	}
	
	void OnGUI()
	{
		
		GUI.Label(new Rect(CCAppController.getMWidth(ScorePos.x),CCAppController.getMHeight(ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
	}
	
	public static void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
	}
}
