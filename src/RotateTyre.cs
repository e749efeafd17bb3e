/*
 * At start, moves the object linearly toward local position pos over time seconds, restarting in a
 * loop. It plays its AudioSource and spins t1 and t2 endlessly about z.
 */
using UnityEngine;

public class RotateTyre : MonoBehaviour {
	public GameObject t1, t2;
	public Vector3 pos;
	public float time;
	void Start () {
		iTween.MoveTo(gameObject,iTween.Hash("position",pos,"islocal",true,"time",time,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		gameObject.GetComponent<AudioSource>().Play();
		iTween.RotateBy(t1,iTween.Hash ("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(t2,iTween.Hash ("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
    }
	
	void Update () {
    }
}
