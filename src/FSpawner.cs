/*
 * Lays out a grid from one sprite pair picked at random, with the odd sprite at one random cell.
 * It clears and respawns the grid each time a pick finishes, until time runs out. The grid starts
 * at 2x2 and grows every other pick, alternating rows and columns.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Builds a grid with one odd sprite; the grid grows after each pick, up to 4x4, which matches
/// the 16 slots of cells.
/// </summary>
public class FSpawner : MonoBehaviour
{
	public Vector3 position;
	private static bool growColumns;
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

	private float offset=CCAppController.getMWidth(10);
	private float spriteWidth=CCAppController.getMWidth(75);
	private float spriteHeight=CCAppController.getMHeight(100);
	private int noOfRows=2;
	private int noOfColumns=2;
	private GameObject[] cells=new GameObject[16];
	
	private float screenCenterX=Screen.width/1.888f;
	private float screenCenterY=Screen.height/1.6f;

	/// <summary>
	/// inrow and growColumns are static, so grid growth carries across instances until a time-over
	/// resets them.
	/// </summary>
	private static int inrow=1;

	private GameObject[] character=new GameObject[2];
	public System.Collections.ArrayList charList=new System.Collections.ArrayList();

	public FSpawner()
	{
		
	}
	// Use this for initialization
	void Start () 
	{
		
	}
	void Awake()
	{
		position=new Vector3(0f,0f,0f);
		// Cleared here so Update doesn't wipe the new grid and later picks can respawn it.
		CCAppController.Ftimeover=false;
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
		SpawnGameObjects();
	}
	
	void SpawnGameObjects()
	{
		int n=Random.Range(0,10);
		// Each pair must hold at least two entries: index 0 fills most cells and index 1 is the
		// odd one.
		character=(GameObject[])charList[n];

		// With two columns, the first cell sits one sprite width left of screenCenterX and the
		// next 1.6 widths further right; rows step down by 2.45 heights.
		float blockXstart=screenCenterX-(noOfColumns-1)*spriteWidth;
	    float blockYstart=screenCenterY+(noOfRows-1)*spriteHeight;
		
		int i=0;
		int j=Random.Range(0,noOfRows*noOfColumns);
		for(int row=0;row<noOfRows;row++)
		{
			for(int col=0;col<noOfColumns;col++)
			{
				position=Camera.main.ScreenToWorldPoint(new Vector3(blockXstart,blockYstart,10f));
				
				if(j==i)
				{
					cells[i]=Instantiate(character[1],position,Quaternion.identity);
				}
				else
				{
					cells[i]=Instantiate(character[0],position,Quaternion.identity);
				}
				blockXstart+=spriteWidth*1.6f;
				i++;
			}
			blockYstart-=spriteHeight*2.45f;
			blockXstart=screenCenterX-(noOfColumns-1)*spriteWidth;
		}
	}
	
	public void DestroyGameObjects()
	{
		
		for(int i=0;i<cells.Length;i++)
		{
			GameObject obj=cells[i];
			if (obj!=null)
			{
				Destroy(obj);
			}
		}
		
		if(!CCAppController.Ftimeover)
		{
			SpawnGameObjects();
			// Growth comes after the spawn, so the new size applies to the next grid. From inrow
			// 1, the first call grows rows to 3, the next changes nothing and the third grows
			// columns to 3.
			increaseSprites();
		}
	}
	void increaseSprites()
	{
		inrow++;
		if(inrow==2)
		{
			inrow=0;
			if(growColumns)
			{
				if(noOfColumns<4){
					noOfColumns++;
				}growColumns=false;
			}
			else
			{
				if(noOfRows<4){
					noOfRows++;
				}growColumns=true;
			}
		}
	}
	
	void Update()
	{
		if(CCAppController.Ftimeover)
		{
			// Runs every frame while time is over; no respawn happens then, and the static growth
			// state restarts for the next spawner.
			inrow=1;
			growColumns=false;
			DestroyGameObjects();
		}
	}
	
}
