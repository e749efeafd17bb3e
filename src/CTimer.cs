/*
 * Counts timer down in fixed steps. At zero it flags time-over, shows timeOver and deactivates
 * itself, which stops further counting; the remaining whole seconds are drawn through OnGUI.
 */
using UnityEngine;

public class CTimer : MonoBehaviour
{
	public GameObject timeOver;
	public float timer;
	
	public GUIStyle testFont;
	private string secondsText;     
	public static string totalTime;
	public Vector2 timerPosition;

	private bool GameEnd;
	// Use this for initialization
	void Start ()
	{GameEnd=false;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void FixedUpdate()
	{
		if(!GameEnd)
			timer -= Time.deltaTime;
		
		if(timer<=0)
		{GameEnd=true;
			CCAppController.Ctimeover=true;
			timeOver.SetActive(true);

			this.gameObject.SetActive(false);
		}
		// The cast truncates toward zero, so 9.7 shows as 09 and a slightly negative final value
		// as 00.
		int seconds=(int)timer;
		
		secondsText=seconds.ToString();
		if(secondsText.Length==1)
		{
			secondsText="0"+secondsText;
		}
	}
	
	void OnGUI()
	{
		testFont.fontSize = (int)CCAppController.getMWidth(35);
		totalTime=secondsText;
		
		GUI.Label(new Rect(CCAppController.getMWidth(timerPosition.x),CCAppController.getMHeight(timerPosition.y),0,0),totalTime,testFont);
	}
}
