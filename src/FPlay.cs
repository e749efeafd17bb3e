using UnityEngine;

/// <summary>
/// Play button for the odd-one-out game; it hides its parent and enables plays.
/// </summary>
public class FPlay : MonoBehaviour
{
	public GameObject[] plays;
	// Use this for initialization
	void Start ()
	{
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if(!CCAppController.backScreen)
		{
			if (Utility.isClicked_2D(GetComponent<Collider2D>()))
			{
				for (int i=0; i<plays.Length; i++) {
					plays[i].SetActive(true);
				}
				this.gameObject.transform.parent.gameObject.SetActive (false);
			}
		}
	}
}
