/*
 * Animates an item to pos and removes it: the coroutine plays cheers and particles and moves the
 * object over one second. It then fires the smoke and asks the ShopCart to run getPrice.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class DestroyObject : MonoBehaviour {

	public Vector3 pos ;
	
	// Use this for initialization
	void Start () {
		
	}
	
	IEnumerator movefoodItem()
	{

		MainScr.apriciationSounds();
		GameObject.Find("GudPar").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particle2").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo( this.gameObject, iTween.Hash( "x", 1.0f, "y",1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear));

		GameObject.Find ("smoke2").transform.localPosition = pos;
		iTween.MoveTo(this.gameObject,iTween.Hash("position",pos,"islocal" ,true,"time",1.0f,"easetype",iTween.EaseType.linear));
		// The wait matches the one-second move, so the smoke, already placed at pos, plays as the
		// item arrives.
		yield return new WaitForSeconds (1);
		GameObject.Find ("smoke2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("cloudS").GetComponent<AudioSource>().Play();
		Destroy(this.gameObject);
		GameObject.Find ("shop").GetComponent<ShopCart> ().StartCoroutine ("getPrice");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
