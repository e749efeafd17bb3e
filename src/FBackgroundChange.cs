using UnityEngine;

/// <summary>
/// Picks a random background at start.
/// </summary>
public class FBackgroundChange : MonoBehaviour
{

	private SpriteRenderer spritetochange;

	public Sprite[] backgrounds;
	public FBackgroundChange()
	{

	}
	void Awake()
	{
		spritetochange = gameObject.GetComponent<SpriteRenderer>();
	}
	// Use this for initialization
	void Start()
	{
		// Random.Range with ints excludes the upper bound, so only backgrounds[0] and [1] are ever
		// used.
		spritetochange.sprite = backgrounds[Random.Range(0,2)];
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
