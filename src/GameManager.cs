/// <summary>
/// Counters shared by the picker and the shop: the picker's page, the shop's next price line, the
/// digits still to type, the notes paid (money) and the customer's total (totalcost).
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager();

	public int page;
	public int priceLine;
	public bool mybool;
	public int money;
	public int totalcost;
	public int digitsLeft;
}
