/*
 * Drives the menu scene. Start launches a looping customer scene and a one-time sequence that
 * brings the buttons in and leaves them pulsing. Static helpers load a random clip from Resources
 * and play it on named AudioSources. btnsfunc mutes, starts play or unmutes depending on x,
 * storing the sound choice in PlayerPrefs. All objects are found by name, so each named object
 * must exist while the coroutines run.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MainScr : MonoBehaviour {
	public Sprite on; 
	public Sprite off; 
	public static AudioClip appreciationClip;
	public static AudioClip clickClip;
	public static AudioClip effectClip;
	public static AudioClip moveClip;

	void Awake()
	{
		WatchVideo.pause.SetActive (false);
	}
	
	void Start () {

		WatchVideo.canvasName = "none";
		GameManager.Instance.mybool = false;
		// Started by name, so each coroutine can restart itself with the same call.
		StartCoroutine ("movebtns");
		StartCoroutine ("buyItem");

	}
	IEnumerator buyItem()
	{
		iTween.MoveTo(GameObject.Find("customer"),iTween.Hash("x",-0.67f,"islocal" ,true,"time",2.0f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("scooterS").GetComponent<AudioSource>().Play();
		// Each wait matches the tween time before it, so the next step starts once the move has
		// finished.
		yield return new WaitForSeconds (2);
		GameObject.Find ("scooterS").GetComponent<AudioSource>().Stop();
		GameObject.Find ("burgerbuble").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo(GameObject.Find("burger"),iTween.Hash("x",0.26f,"y",2.46f,"islocal" ,true,"time",1.0f,"easetype",iTween.EaseType.linear));
		moveSounds ();
		yield return new WaitForSeconds (1);
		GameObject.Find ("burger").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("burgerbuble").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo(GameObject.Find("customer"),iTween.Hash("x",9.98f,"islocal" ,true,"time",2.0f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("scooterS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2);
		GameObject.Find ("scooterS").GetComponent<AudioSource>().Stop();
		// Near-instant tweens jump the customer and burger to fixed local positions, and the
		// burger is shown again before buyItem restarts itself; the loop runs until the object is
		// disabled or destroyed.
		iTween.MoveTo(GameObject.Find("customer"),iTween.Hash("x",-9.56f,"islocal" ,true,"time",.01f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("burger"),iTween.Hash("x",-3.59f,"y",-0.68f,"islocal" ,true,"time",.01f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("burger").GetComponent<SpriteRenderer> ().enabled = true;
		StartCoroutine ("buyItem");
	}
	IEnumerator movebtns()
	{

		yield return new WaitForSeconds (2);
		GameObject.Find ("rateus").transform.DOLocalJump(new Vector3 (3.39f, -1.97f), 1f, 2, 1f, false);
		moveSounds ();
		yield return new WaitForSeconds (1);
		// pingPong scaling keeps rateus pulsing between its size and 1.2 indefinitely.
		iTween.ScaleTo( GameObject.Find("rateus"), iTween.Hash( "x", 1.2f, "y",1.2f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("adsFree").transform.DOLocalJump(new Vector3 (5.01f, -1.97f), 1f, 2, 1f, false);
		moveSounds ();
		yield return new WaitForSeconds (1);
		iTween.ScaleTo( GameObject.Find("adsFree"), iTween.Hash( "x", 1.2f, "y",1.2f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.MoveTo(GameObject.Find("sound"),iTween.Hash("y",2.85f,"islocal" ,true,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		moveSounds ();
		yield return new WaitForSeconds (1);
		iTween.MoveTo( GameObject.Find("logo"), iTween.Hash("y",2.56f,"islocal" ,true,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.ScaleTo( GameObject.Find("sound"), iTween.Hash( "x", 1.2f, "y",1.2f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds (1);
		StartCoroutine ("PlayLogo");

		GameObject.Find ("play").transform.DOLocalJump(new Vector3 (1.5f, 0.96f), 1f, 2, 1f, false);
		moveSounds ();
		yield return new WaitForSeconds (1);
		// A quick turn to 38.305 degrees comes first, so the looping tween then swings play
		// between that angle and -38.305.
		iTween.RotateTo(GameObject.Find("play"),iTween.Hash("z",38.305f,"time",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);

		iTween.RotateTo(GameObject.Find("play"),iTween.Hash("z",-38.305f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	IEnumerator PlayLogo()
	{
		GameObject.Find ("logo").GetComponent<AudioSource> ().Play ();
		// Restarts itself, so the logo sound plays every 7 seconds.
		yield return new WaitForSeconds (7);
		StartCoroutine ("PlayLogo");
	}
	
	/// <summary>
	/// x selects the action: 1 mutes, 2 plays a burst and loads build scene 2 after half a second,
	/// 3 unmutes; any other value only plays the click.
	/// </summary>
	IEnumerator btnsfunc(int x)
	{
		ClickSounds ();
		if (x == 1) {
			GameObject.Find ("sound").transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			AudioListener.volume = 0.0f;
			Debug.Log ("sound Vol 0");
			PlayerPrefs.SetInt ("sound", 0);
			GameObject.Find ("sound").GetComponent<SpriteRenderer> ().sprite = off;
			// itemNumber becomes 3 here and 1 in the unmute branch, matching the x values this
			// method handles for unmute and mute.
			GameObject.Find ("sound").GetComponent<tk2dButton> ().itemNumber = 3;
		} else if (x == 2) {
			GameObject.Find ("playPar").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds (0.5f);
			UnityEngine.SceneManagement.SceneManager.LoadScene (2);
		} else if (x == 3) {
			GameObject.Find ("sound").transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("sound").GetComponent<SpriteRenderer> ().sprite = on;
			GameObject.Find ("sound").GetComponent<tk2dButton> ().itemNumber = 1;
			Debug.Log ("sound Vol 1");
			PlayerPrefs.SetInt ("sound", 1);
			AudioListener.volume = 1;
		}
	}
	public static void apriciationSounds()
	{
		// Random.Range with ints excludes the upper bound, so clips 1 to 19 are chosen; the other
		// sound helpers work the same way with their own ranges.
		int j=Random.Range(1,20);
		appreciationClip = Resources.Load("Sound/"+j, typeof(AudioClip))as AudioClip;
		// Play restarts the source, so a new call cuts off a clip still playing there.
		GameObject.Find("AppSnd").GetComponent<AudioSource>().clip = appreciationClip;			
		GameObject.Find("AppSnd").GetComponent<AudioSource>().Play();
	}
	public static void ClickSounds()
	{
		int j=Random.Range(1,7);
		// Picks click1 to click6.
		clickClip = Resources.Load("Sound/click"+j, typeof(AudioClip))as AudioClip;
		GameObject.Find("Sndclick").GetComponent<AudioSource>().clip = clickClip;			
		GameObject.Find("Sndclick").GetComponent<AudioSource>().Play();
	}
	public static void effectSounds()
	{
		// Picks effect1 to effect10.
		int j=Random.Range(1,11);
		effectClip = Resources.Load("Sound/effect"+j, typeof(AudioClip))as AudioClip;
		GameObject.Find("effclick").GetComponent<AudioSource>().clip = effectClip;			
		GameObject.Find("effclick").GetComponent<AudioSource>().Play();
	}

	public static void moveSounds()
	{
		// Picks move1 to move7.
		int j=Random.Range(1,8);
		moveClip = Resources.Load("Sound/move"+j, typeof(AudioClip))as AudioClip;
		GameObject.Find("moveclick").GetComponent<AudioSource>().clip = moveClip;			
		GameObject.Find("moveclick").GetComponent<AudioSource>().Play();
	}

	void Update () {
	
	}
}
