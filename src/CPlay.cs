using UnityEngine;

/// <summary>
/// Play button: when tapped it hides its parent menu and turns on the objects in arr.
/// </summary>
public class CPlay : MonoBehaviour
{
	public GameObject[] arr;
	public LayerMask lay;
	
	
	// Use this for initialization
	void Start ()
	{}
	
	
	// Update is called once per frame
	void Update ()
	{
		if(!CCAppController.backScreen)
		{
			if (Utility.isClicked_2Dlayer(GetComponent<Collider2D>(),lay))
			{
				for (int i = 0; i<arr.Length; i++)
				{
					arr[i].SetActive(true);
				}
				this.gameObject.transform.parent.gameObject.SetActive (false);
			}
		}
	}
}
