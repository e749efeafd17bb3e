using UnityEngine;
using System.Collections;

/// <summary>
/// A spawn point of the tap game. While the round runs it shows one of its item children at a
/// time, picked at random, and hides it again after showTime; the items are reused.
/// </summary>
public class CGeneratingObjects : MonoBehaviour
{
	public bool alreadyGenerate;
	public float showTime = 1.2f;

	void Update()
	{
		if (!CCAppController.Ctimeover && !CCAppController.gameOver && !alreadyGenerate)
		{
			GameObject item = transform.GetChild(Random.Range(0, transform.childCount)).gameObject;
			item.SetActive(true);
			alreadyGenerate = true;
			StartCoroutine(Hide(item));
		}
	}

	IEnumerator Hide(GameObject item)
	{
		yield return new WaitForSeconds(showTime);
		item.SetActive(false);
		alreadyGenerate = false;
	}
}
