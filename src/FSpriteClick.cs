using UnityEngine;

/// <summary>
/// A single cell in the odd-one-out grid; only a tap on the odd sprite scores.
/// </summary>
public class FSpriteClick : MonoBehaviour 
{
	private GameObject spawner;
	public bool isOdd;
	public static bool isClicked=false;
	// Use this for initialization
	void Start () 
	{
		// A new grid takes taps even when time ran out, or the scene closed, before CallDestroy.
		isClicked=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!CCAppController.backScreen)
		{
			if (Utility.isClicked_2D(GetComponent<Collider2D>()))
			{
				// The static isClicked blocks every cell from taking a tap until the 0.5 second
				// respawn.
				if (!isClicked)
				{
					if(CCAppController.volume)
					{
						GetComponent<AudioSource>().Play();
					}
					CCAppController.FnoOfGames+=1;
					isClicked=true;
					if(isOdd)
					{
						CCAppController.Fscore=CCAppController.Fscore+1;
						// Child 0 is turned on as feedback for either result before the respawn.
						this.gameObject.transform.GetChild(0).gameObject.SetActive (true);
						Invoke("CallDestroy",.5f);
					}
					else
					{
						this.gameObject.transform.GetChild(0).gameObject.SetActive (true);
						Invoke("CallDestroy",.5f);
						
						
					}
				}
			}
		}
	}
	
	private void CallDestroy()
	{
		isClicked=false;
		// Needs an object named "spawner" that has an FSpawner.
		spawner=GameObject.Find("spawner");
		spawner.GetComponent<FSpawner>().DestroyGameObjects();
	}
}
