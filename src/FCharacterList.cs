using UnityEngine;
using System.Collections;

/// <summary>
/// Fills a static list of character sprite pairs; every Start empties it first, so it holds the
/// ten pairs of the scene last loaded.
/// </summary>
public class FCharacterList : MonoBehaviour {
	public GameObject[] character1;
	public GameObject[] character2;
	public GameObject[] character3;
	public GameObject[] character4;
	public GameObject[] character5;
	public GameObject[] character6;
	public GameObject[] character7;
	public GameObject[] character8;
	public GameObject[] character9;
	public GameObject[] character10;
	public static System.Collections.ArrayList charList=new System.Collections.ArrayList();
	// Use this for initialization
	void Start () {
		charList.Clear ();
		charList.Add (character1);
		charList.Add (character2);
		charList.Add (character3);
		charList.Add (character4);
		charList.Add (character5);
		charList.Add (character6);
		charList.Add (character7);
		charList.Add (character8);
		charList.Add (character9);
		charList.Add (character10);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
