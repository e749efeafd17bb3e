/*
 * Counts timer down in fixed steps. At zero it sets Ftimeover, which FSpawner's Update watches to
 * clear the grid, shows timeOver and deactivates itself so counting stops.
 */
using UnityEngine;

public class FTimer : MonoBehaviour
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
			CCAppController.Ftimeover=true;
			timeOver.SetActive(true);

			this.gameObject.SetActive(false);
		}
		int seconds=(int)timer;
		
		// Single-digit counts get a leading zero, so 7.9 seconds shows as 07.
		secondsText=seconds.ToString();
		if(secondsText.Length==1)
		{
			secondsText="0"+secondsText;
		}
	}
	
	void OnGUI()
	{
		testFont.fontSize = (int)CCAppController.getMWidth(30.5f);
		totalTime=secondsText;
		
		GUI.Label(new Rect(CCAppController.getMWidth(timerPosition.x),CCAppController.getMHeight(timerPosition.y),0,0),totalTime,testFont);
	}
}
