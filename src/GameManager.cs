/// <summary>
/// Counters shared by the picker and the shop: ctr is the picker's page, ctr2 the next price
/// line, ct the digits still to type, money the notes paid, totalcost the customer's total.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager();

	public int ctr;
	public int ctr2;
	public bool mybool;
	public int money;
	public int totalcost;
	public int ct;
}
