/*
 * Plays the shop scenes as a customer-serving round: items are tapped and their prices entered on
 * the calculator, and each customer's notes are taken until none remain. The helpers find spawned
 * objects by name and treat the next button as shown once its y drops below 3. The tests check the
 * totals and notes paid, the level stored when the round ends, and the calculator's refusal of a
 * wrong price.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    static GameObject Food() => Engine.Objects().FirstOrDefault(g => g.name.StartsWith("food") && g.name.EndsWith("(Clone)"));
    static IEnumerable<GameObject> Notes() => Engine.Objects().Where(g => g.name.StartsWith("note"));
    static bool NextIn() => Play.Find("nextbtn").transform.localPosition.y < 3;
    /// <summary>
    /// The price is read from the tag sprite's name, so "price 15" gives "15".
    /// </summary>
    static string Price() => Play.Find("tag").GetComponent<SpriteRenderer>().sprite.name.Substring("price ".Length);
    static string Text(string name) => Play.Find(name)?.GetComponent<Text>().text;
    static void Type(Play p, string digits) => p.Do(digits.Select(c => "tap " + c).ToArray());

    /// <summary>Brings up the next item's price on the calculator.</summary>
    static string PickItem(Play p)
    {
        Assert.True(p.WaitFor(() => Food() != null));
        p.Do("tap " + Food().name);
        // Wait up to 3 s for the calculator's 1 key to turn on before reading the price.
        Assert.True(p.WaitFor(() => Play.Find("1").GetComponent<tk2dButton>().enabled, 3));
        return Price();
    }

    /// <summary>Serves every customer as a player does; each customer's total and notes, in the order paid.</summary>
    static List<(int total, int[] notes)> Serve(Play p)
    {
        var paid = new List<(int, int[])>();
        // Stop once the next button is in, or once nothing happens for 20 s.
        while (p.WaitFor(() => Food() != null || Play.Find("hand") != null || NextIn(), 20) && !NextIn())
        {
            if (Food() != null)
            {
                string price = PickItem(p);
                Type(p, price);
                p.Do("tap plus");
                // The newest entry among pr1 to pr4 must be the price just added.
                Assert.EndsWith("+$ " + price, string.Join(",", Enumerable.Range(1, 4).Select(i => Text("pr" + i)).Where(t => t != null)));
                continue;
            }
            string total = Text("cptoatal");
            // For example, a total of "$35.00" gives 35, and "note20(Clone)" gives 20 once "note"
            // and the 7 characters of "(Clone)" are cut.
            paid.Add((int.Parse(total.Substring(total.IndexOf('$') + 1).Replace(".00", "")), Notes().Select(n => int.Parse(n.name[4..^7])).ToArray()));
            while (Notes().FirstOrDefault(n => n.GetComponent<BoxCollider>().enabled) is GameObject note) p.Do("tap " + note.name, "wait 0.6");
            Assert.Empty(Notes());
            Assert.Null(Play.Find("hand"));
            Assert.Equal(0, GameManager.Instance.money);
        }
        return paid;
    }

    [Fact]
    public void RoundServesEachCustomerTakesExactNotesAndRaisesTheLevel()
    {
        var p = new Play(3, ("sceneno", 1), ("sceneLevel1", 2), ("a", 3)).Do("load Shop1");
        var paid = Serve(p);
        Assert.InRange(paid.Count, 4, 8);
        foreach (var (total, notes) in paid)
        {
            Assert.Equal(0, total % 5);
            Assert.Equal(total, notes.Sum());
            // Notes are listed largest first, and for seed 3 their values add up to each total,
            // which is a multiple of 5.
            Assert.Equal(notes.OrderByDescending(n => n), notes);
        }
        p.Do("wait 1.5", "tap nextbtn", "wait 0.1");
        // Finishing level 2 of scene 1 stores level 3 and returns to the level picker.
        Assert.Equal(("SelectLevel", 3), (p.Scene, PlayerPrefs.GetInt("sceneLevel1")));
    }

    [Fact]
    public void LevelCounterStopsAtNine()
    {
        var p = new Play(5, ("sceneno", 3), ("sceneLevel3", 9), ("a", 1)).Do("load Shop3");
        Serve(p);
        p.Do("wait 1.5", "tap nextbtn", "wait 0.1");
        // At level 9 the counter stays at 9, and the round goes back to the scene picker instead.
        Assert.Equal(("SelectScene", 9), (p.Scene, PlayerPrefs.GetInt("sceneLevel3")));
    }

    [Fact]
    public void WrongPriceIsRefusedAndClearStartsOver()
    {
        var p = new Play(2, ("sceneno", 1), ("a", 1)).Do("load Shop1");
        string price = PickItem(p);
        // Any price is changed to another valid-looking one, for example "5" to "6", "10" to "11"
        // and "25" to "10".
        string wrong = price.Length == 1 ? (price == "5" ? "6" : "5") : (price == "10" ? "11" : "10");
        Type(p, wrong);
        p.Do("tap plus");
        Assert.Equal(" Invalid Price!", Text("total"));
        Type(p, price.Substring(0, 1));
        p.Do("tap clear");
        // After clear, the first entry field is empty or absent.
        Assert.Equal("", Text("n1") ?? "");
        Type(p, price);
        p.Do("tap plus");
        Assert.Equal("+$ " + price, Text("pr1"));
        // With the right price, pr1 shows "+$ 5" and the total reads "Total Cost: $5.00" when the
        // price is 5.
        Assert.Equal("Total Cost: $" + price + ".00", Text("total"));
        p.Do("tap backbtn", "wait 0.1");
        Assert.Equal("SelectLevel", p.Scene);
    }
}
