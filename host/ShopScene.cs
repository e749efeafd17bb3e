// Layout of the three shops (scenes 3 to 5): the counter with ShopCart, the customers, the food
// items and notes (prefabs), the calculator keys, the price lines, and the decorations. Scene 4
// also has the doors. Keys sit on the left, notes slide in on the right.
using UnityEngine;
using UnityEngine.UI;
using static Layout;

static class ShopScene
{
    public static void Layout()
    {
        Camera();
        GameSceneBasics();
        SoundHelpers();
        GameObject shop = Obj("shop");

        var fooditems = new Transform[7];
        var items = new Sprite[7];
        var thinkBubble = new Sprite[7];
        for (int i = 1; i <= 6; i++)
        {
            GameObject food = Engine.Prefab(Tk("food" + i, null, -3, 2.5f, null, "movefoodItem"));
            food.GetComponent<tk2dButton>().targetObject = food;
            food.Add<DestroyObject>();
            fooditems[i] = food.transform;
        }
        for (int i = 0; i <= 6; i++)
        {
            items[i] = new Sprite("food" + i);
            thinkBubble[i] = new Sprite("wants food" + i);
        }
        int[] notes = { 5, 10, 20, 50 };
        var money = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject note = Engine.Prefab(Tk("note" + notes[i], null, 3.5f + 1.2f * i, -6, shop, "takeMoney"));
            note.GetComponent<BoxCollider>().enabled = false;
            money[i] = note.transform;
        }
        var tags = new Sprite[16];
        for (int i = 0; i < 16; i++) tags[i] = new Sprite("price " + (i + 5));

        var characters = new GameObject[9];
        var positions = new Vector3[9];
        for (int i = 1; i <= 8; i++)
        {
            characters[i] = Sprite("character" + i, null, -10, -0.5f, false);
            characters[i].Add<AudioSource>();
            GameObject thought = Obj("thought", characters[i], 1.2f, 1.8f);
            thought.Add<SpriteRenderer>("enabled", false);
            Obj("tag", thought).Add<SpriteRenderer>("enabled", false);
            positions[i] = new Vector3(-0.45f, 0.5f);
        }

        GameObject calculator = Obj("Calculator", null, -6.5f, 0);
        calculator.transform.localScale = new Vector3(0, 0, 1);
        string[] keys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "clear", "0", "plus" };
        var boxbutton = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            int number = i < 9 ? i + 1 : 10;
            string message = i == 9 ? "clearScreen" : i == 11 ? "Calculate" : "EnterNumber";
            boxbutton[i] = Tk(keys[i], calculator, i % 3 - 1, 1.5f - i / 3, shop, message, number, false);
            boxbutton[i].GetComponent<BoxCollider>().enabled = false;
        }
        GameObject display = Obj("display", null, 0, 2);
        Text[] prices = new Text[4], copies = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            prices[i] = Label("pr" + (i + 1), display, 0, -0.4f * i, "", false);
            copies[i] = Label("cp_pr" + (i + 1), display, 2, -0.4f * i, "", false);
            copies[i].enabled = false;
        }
        Text copyTotal = Label("cptoatal", display, 2, -1.6f, "", false);
        copyTotal.enabled = false;

        shop.Add<ShopCart>(
            "fooditems", fooditems, "Money", money, "bar", Obj("bar", null, 0, 4).Add<Image>(),
            "characters", characters, "m", new GameObject[4], "boxbutton", boxbutton,
            "items", items, "thinkBubble", thinkBubble, "tags", tags,
            "enterPrice", Label("enterPrice", display, 0, 0.5f, "Enter the price", false).gameObject,
            "total", Label("total", display, 0, -1.6f).gameObject,
            "pr1", prices[0].gameObject, "pr2", prices[1].gameObject, "pr3", prices[2].gameObject, "pr4", prices[3].gameObject,
            "n1", Label("n1", display, 0, 0.5f).gameObject, "cptoatal", copyTotal.gameObject,
            "cp_pr1", copies[0].gameObject, "cp_pr2", copies[1].gameObject, "cp_pr3", copies[2].gameObject, "cp_pr4", copies[3].gameObject,
            "hand", Sprite("hand", null, 0, 0, false), "positions", positions, "checkchrAvailable", new bool[9],
            "opend", Sprite("drawerOpen", null, 5, -3.5f, false), "close_d", Sprite("drawerClosed", null, 5, -3.5f));

        Particles("particle", Tk("nextbtn", null, 6, 7, shop, "next"));
        Particles("particle", Tk("backbtn", null, -7.5f, 3.5f, shop, "back"));
        GameObject shelf = Obj("items");
        for (int i = 1; i <= 5; i++) Sprite("item" + i, shelf, -4 + i, 3.5f);
        Sprite("circleind", null, 0, 0).GetComponent<SpriteRenderer>().enabled = false;
        Sprite("circleind2", null, -6.5f, -2.2f).GetComponent<SpriteRenderer>().enabled = false;
        foreach (string name in new[] { "GudPar", "smoke2", "SCPar", "spi1", "spiral" }) Particles(name);
        foreach (string name in new[] { "cloudS", "particle1", "particle2", "spiSnd", "barS", "CalbtnS", "thinkS", "thank", "closedS", "opendS", "v1", "v2" })
            Sound(name);

        Sprite("sign", null, -7.5f, -4.2f).Add<Toggle_Sprite>("spritesToToggle", new[] { new Sprite("sign on"), new Sprite("sign off") });
        GameObject scooter = Sprite("scooter", null, -12, -4.2f);
        scooter.Add<AudioSource>();
        scooter.Add<RotateTyre>("t1", Sprite("tyre1", scooter, -0.5f, -0.4f), "t2", Sprite("tyre2", scooter, 0.5f, -0.4f),
            "pos", new Vector3(12, -4.2f), "time", 8f);
        if (Application.loadedLevel == 4)
        {
            Sprite("doorleft", null, -2.55f, 0);
            Sprite("doorright", null, 2.8f, 0);
            Sound("doorS");
        }
    }
}
