/*
 * Draws Fscore with a Score prefix as an OnGUI label, with font size and position scaled to the
 * screen.
 */
using UnityEngine;

public class FHighScore : MonoBehaviour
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
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		 // Rebuilt every frame, so any SetText call is overwritten on the next Update.
		 _bubbleTxt = "Score : " + CCAppController.Fscore;  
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
