/*
 * Handles taps on a spawned item. Once per enable, type 1 adds 5 to the shared score, type 2 adds
 * 2 seconds to the Timmer countdown and type 3 adds 20, each firing Scale on the parent's Animator
 * and spawning a popup. A type 4 tap spawns the bomb, resets shared score and flags, and reloads
 * the current scene. Taps are ignored while the back screen is up, after time-over or while
 * bombing.
 */
using UnityEngine;
using System;

public class CHitting : MonoBehaviour
{
	public int characterType;  // 1= smallcharacter 2=clock 3=coin 4 =bombbomb
	public GameObject parent;
	private Animator anim;

	public GameObject bomb;
	public GameObject charscore;
	public GameObject coinscore;
	public GameObject time;

	private bool coin=false;
	private bool character=false;
	private bool clock=false;

	private void Awake()
	{
		// parent must be assigned in the Inspector before Awake, since the Animator is read from
		// it here.
		anim=parent.GetComponent<Animator>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	private void OnEnable()
	{
		// Clears only the flag matching this object's type, so a re-enabled item can score again.
		if (this.characterType==3) {
			coin=false;
		}

		if (this.characterType==1) {
			character=false;
		}

		if (this.characterType==2) {
			clock=false;
		}
	}
	private void OnDisable()
	{
	}
	// Update is called once per frame
	void Update () 
	{
		if (!CCAppController.backScreen)
		{
			if (!CCAppController.Ctimeover){
				if(!CCAppController.Cbombing){

					if (Utility.isClicked_2D(GetComponent<Collider2D>()))
					{
						if(CCAppController.volume)
						{
							// Skips replay while the clip is still sounding, so rapid taps don't
							// restart it.
							if(!GetComponent<AudioSource>().isPlaying){
								GetComponent<AudioSource>().Play();
							}
						}

						if(characterType==4)
						{
							Debug.LogError("Inside Character Type == 4");
							DProjectManager.isReplay=true;
							CCAppController.Cbombing=true;

							Instantiate(bomb,transform.position,transform.rotation);
							gameObject.GetComponentInParent<CGeneratingObjects>().alreadyGenerate=false;
							GetComponent<Renderer>().enabled=false;
							Debug.LogError("Application Reloaded");
							CCAppController.Cscore=0;
							CCAppController.Ctimeover=false;
							CCAppController.Cbombing=false;
							CCAppController.gameOver=false;
							Application.LoadLevel(Application.loadedLevel);
						}
						else
						{
							// The flag makes each item score once per enable; later taps still
							// play the sound but add nothing.
							if(characterType==1 && !character)
							{
								CCAppController.Cscore=CCAppController.Cscore+5;
								character=true;
								anim.SetTrigger("Scale");
								Instantiate(charscore,transform.position,transform.rotation);
							}

							if(characterType==2 && !clock)
							{
								anim.SetTrigger("Scale");
								clock=true;
								GameObject timer=GameObject.Find("Timmer");
								timer.GetComponent<CTimer>().timer+=2f;
								Instantiate(time,transform.position,transform.rotation);
							}

							if(characterType==3 && !coin)
							{
								CCAppController.Cscore=CCAppController.Cscore+20;
								coin=true;
								anim.SetTrigger("Scale");
								Instantiate(coinscore,transform.position,transform.rotation);
							}
						}
						
					}
				}
			}
		}
	}
}
