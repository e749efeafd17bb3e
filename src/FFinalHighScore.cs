/*
 * Shows the saved best score on screen. From Start it enables the ad caller and loads the scene in
 * loadSceneName after a 0.01 second Invoke delay.
 */
using UnityEngine;

public class FFinalHighScore : MonoBehaviour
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
		GameObject.Find("AdCallerCMain").GetComponent<ChartBoostGeneric>().enabled=true;
		Invoke("Load",.01f);
	}
	public void Load( )
	{
		SceneLoader.LoadScene(DProjectManager.loadSceneName);
	}
	// Update is called once per frame
	void Update ()
	{
		 // Rebuilt every frame, so text set through SetText lasts only until the next Update.
		 _bubbleTxt = "" + CCAppController.Fhighscore;  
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
