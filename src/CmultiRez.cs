using UnityEngine;

/// <summary>
/// Sets a fixed 9:16 camera aspect and plays the "Jerk" trigger on every frame while a bomb restart
/// is in progress.
/// </summary>
public class CmultiRez : MonoBehaviour
{
	private Animator anim;
	// Use this for initialization
	private void Awake()
	{
		anim=gameObject.GetComponent<Animator>();

	}
	void Start () 
	{
		// 0.5625 is 9/16, which forces portrait framing whatever the screen size.
		Camera.main.aspect=0.5625f;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(CCAppController.Cbombing)
		{
			anim.SetTrigger("Jerk");
		}
	}
}
