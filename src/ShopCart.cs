/*
 * Runs a checkout round: customers arrive one at a time, each wanting one to four random items
 * whose prices the player types on a keypad. Start picks the customer count and starts
 * MoveCharacter, which walks in an unused character and hands off to ThinkFood. ThinkFood shows
 * one item per call; getPrice sets an item's price and opens the keypad, EnterNumber collects
 * digits, and Calculate checks them and calls ThinkFood again on a match. With no items left,
 * Payment turns the total into notes, takeMoney removes them one by one, and Reset sends the
 * customer away and restarts MoveCharacter. Shared counters live on GameManager.Instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShopCart : MonoBehaviour
{
    /// <summary>
    /// Item prefabs, indexed by fooditem (1-6) in ThinkFood; the same index picks the sprite from
    /// items and the bubble from thinkBubble.
    /// </summary>
    public Transform[] fooditems;
    /// <summary>
    /// Note prefabs in value order as Payment uses them: index 0 is the 5 note, 1 the 10, 2 the 20
    /// and 3 the 50.
    /// </summary>
    public Transform[] Money;
    /// <summary>
    /// Progress image; Update moves its fillAmount toward barnum and Reset sets it back to zero.
    /// </summary>
    public Image bar;
    public GameObject[] characters;
    /// <summary>
    /// Notes handed over by the customer, filled from index 0 by Payment; takeMoney always takes
    /// from the top, at index money - 1.
    /// </summary>
    public GameObject[] m;
    /// <summary>
    /// Twelve calculator key colliders, switched on together in getPrice and off together in
    /// ThinkFood once the last item is priced.
    /// </summary>
    public GameObject[] boxbutton;
    public Sprite[] items;
    public Sprite[] thinkBubble;
    /// <summary>
    /// Price tag sprites: tags[i] is shown for a price of i + 5, so indexes 0-15 cover prices 5-20.
    /// </summary>
    public Sprite[] tags;
    /// <summary>
    /// Customers still to serve; MoveCharacter counts it down and ends the round at zero.
    /// </summary>
    private int noOfPeople;
    private int noOfItems;
    /// <summary>
    /// Index of the current customer in characters, positions and checkchrAvailable, in the range
    /// 1-8.
    /// </summary>
    private int chr;
    private int fooditem;
    /// <summary>
    /// The finished keypad entry, copied from typedNumber once all digits are in; Calculate
    /// compares it to price.
    /// </summary>
    private int enteredPrice;
    private int tagIndex;
    private int price;
    /// <summary>
    /// Running keypad value, multiplied by ten after each digit except the last.
    /// </summary>
    private int typedNumber;
    private int digitCount;
    private int firstItem;
    /// <summary>
    /// Price hint, shown by getPrice only for a customer's first item and hidden by the first key
    /// press.
    /// </summary>
    public GameObject enterPrice;
    public GameObject total;
    public GameObject pr1;
    public GameObject pr2;
    public GameObject pr3;
    public GameObject pr4;
    public GameObject n1;
    public GameObject cptoatal;
    public GameObject cp_pr1;
    public GameObject cp_pr2;
    public GameObject cp_pr3;
    public GameObject cp_pr4;
    /// <summary>
    /// Shown with a looping move during payment; takeMoney stops and hides it after the last note.
    /// </summary>
    public GameObject hand;
    /// <summary>
    /// Per-character spots, indexed by chr, handed to each item's DestroyObject as pos.
    /// </summary>
    public Vector3[] positions;
    /// <summary>
    /// Marks character slots already used in this scene; nothing here clears them, so no character
    /// is picked twice.
    /// </summary>
    public bool[] checkchrAvailable;
    /// <summary>
    /// Open drawer; takeMoney flies notes to its position. Payment shows it in place of close_d,
    /// and Reset swaps them back.
    /// </summary>
    public GameObject opend;
    public GameObject close_d;
    /// <summary>
    /// Bar target; Update grows bar.fillAmount toward it while fillBar is set.
    /// </summary>
    private float barnum;
    private float barStep;
    private bool fillBar;
    private bool greet;
    private bool openDoors;
    /// <summary>
    /// Holds the note just made in Payment until it is stored in m.
    /// </summary>
    private GameObject paidNote;
    private bool[] prfg;
    private void Start()
    {
        WatchVideo.pause.SetActive(true);
        iTween.ScaleTo(GameObject.Find("nextbtn"), iTween.Hash(new object[]
        {
            "x",
            0.9f,
            "y",
            1.2f,
            "time",
            1f,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong
        }));
        WatchVideo.canvasName = "MyCanvas";
        this.greet = true;
        this.openDoors = true;
        this.typedNumber = 0;
        this.firstItem = 0;
        this.barnum = 0f;
        this.barStep = 0f;
        this.fillBar = false;
        this.prfg = new bool[4];
        // Clears the shared GameManager counters before the first customer arrives.
        GameManager.Instance.money = 0;
        // priceLine is the 1-based slot for the next price line (pr1..pr4). It must start at 1 or
        // Calculate writes to no slot.
        GameManager.Instance.priceLine = 1;
        GameManager.Instance.totalcost = 0;
        GameManager.Instance.digitsLeft = 0;
        // Fills display objects item1-item5 from items[1]-items[5].
        for (int i = 1; i < 6; i++)
        {
            GameObject.Find("item" + i).GetComponent<SpriteRenderer>().sprite = this.items[i];
        }
        // Random.Range with ints excludes the upper bound, so scene index 5 gets 1-2, 3-4 or 4-6
        // customers for "a" of 1, 2 or 3. Any other "a" leaves noOfPeople at 0 and the round ends
        // at once.
        if (Application.loadedLevel == 5)
        {
            if (PlayerPrefs.GetInt("a") == 1)
            {
                this.noOfPeople = UnityEngine.Random.Range(1, 3);
            }
            else if (PlayerPrefs.GetInt("a") == 2)
            {
                this.noOfPeople = UnityEngine.Random.Range(3, 5);
            }
            else if (PlayerPrefs.GetInt("a") == 3)
            {
                this.noOfPeople = UnityEngine.Random.Range(4, 7);
            }
        }
        else if (PlayerPrefs.GetInt("a") == 1)
        {
            // Other scenes: 1-3, 3-5 or 4-8 customers for "a" of 1, 2 or 3.
            this.noOfPeople = UnityEngine.Random.Range(1, 4);
        }
        else if (PlayerPrefs.GetInt("a") == 2)
        {
            this.noOfPeople = UnityEngine.Random.Range(3, 6);
        }
        else if (PlayerPrefs.GetInt("a") == 3)
        {
            this.noOfPeople = UnityEngine.Random.Range(4, 9);
        }
        Debug.Log(this.noOfPeople);
        Debug.Log("a=" + PlayerPrefs.GetInt("a"));
        // Started by name, as are the other coroutines here, so the string must match the method
        // name exactly.
        base.StartCoroutine("MoveCharacter");
    }
    private IEnumerator MoveCharacter()
    {
        // Fresh total and first price line for each new customer.
        GameManager.Instance.totalcost = 0;
        GameManager.Instance.priceLine = 1;
        if (this.noOfPeople != 0)
        {
            // Each customer asks for 1-4 items. Four matches the four price lines pr1..pr4 and the
            // priceLine branches in Calculate.
            this.noOfItems = UnityEngine.Random.Range(1, 5);
            Debug.Log("noOfItems=" + this.noOfItems);
            // barStep is the progress-bar share per item. For example, 3 items gives 0.333 each, so
            // the bar is full after the last price.
            this.barStep = 1f / this.noOfItems;
            Debug.Log("b=" + this.barStep);
            // firstItem remembers the first item's index. getPrice compares against it so the
            // "enter price" hint appears only for the first item.
            this.firstItem = this.noOfItems - 1;
            // Rolls 1-8 until it finds a slot not yet used in this scene.
            this.chr = UnityEngine.Random.Range(1, 9);
            while (this.checkchrAvailable[this.chr])
            {
                this.chr = UnityEngine.Random.Range(1, 9);
            }
            this.checkchrAvailable[this.chr] = true;
            yield return new WaitForSeconds(0.5f);
            this.characters[this.chr].SetActive(true);
            // Walks the character in to local x -0.45 over 2 s; its AudioSource, started next, is
            // stopped by ThinkFood after the walk.
            iTween.MoveTo(this.characters[this.chr], iTween.Hash(new object[]
            {
                "x",
                -0.45f,
                "islocal",
                true,
                "time",
                2f,
                "easetype",
                iTween.EaseType.linear
            }));
            this.characters[this.chr].GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            // greet and openDoors make the greeting voice and the door opening play once per
            // customer, not once per item.
            this.greet = true;
            this.openDoors = true;
            // Counted down here, when the customer arrives, so the zero check above runs only
            // after the last customer has left.
            this.noOfPeople--;
            base.StartCoroutine("ThinkFood");
        }
        else
        {
            // All customers served: on scene index 4 the doors slide back to their closed spots
            // (-2.55 and 2.8), the same positions Reset uses.
            if (Application.loadedLevel == 4)
            {
                iTween.MoveTo(GameObject.Find("doorleft"), iTween.Hash(new object[]
                {
                    "x",
                    -2.55f,
                    "islocal",
                    true,
                    "time",
                    1f,
                    "easetype",
                    iTween.EaseType.linear
                }));
                iTween.MoveTo(GameObject.Find("doorright"), iTween.Hash(new object[]
                {
                    "x",
                    2.8f,
                    "islocal",
                    true,
                    "time",
                    1f,
                    "easetype",
                    iTween.EaseType.linear
                }));
                GameObject.Find("doorS").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1f);
            }
            // Plays the finish effect, then brings the next button on screen.
            GameObject.Find("SCPar").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particle1").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            Debug.Log("Move next button");
            // Slides the next button to local y 2.93; Start already set it pulsing.
            iTween.MoveTo(GameObject.Find("nextbtn"), iTween.Hash(new object[]
            {
                "y",
                2.93f,
                "islocal",
                true,
                "time",
                1f,
                "easetype",
                iTween.EaseType.easeInOutBack
            }));
            MainScr.moveSounds();
        }
    }

    /// <summary>
    /// Next button. Advances the per-scene level counter stored under "sceneLevel" + sceneno,
    /// capped at 9: at 9 it stays 9 and scene 2 loads, otherwise it goes up by one and scene 6
    /// loads.
    /// </summary>
    public void next()
    {
        MainScr.ClickSounds();
        GameObject.Find("nextbtn").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.mybool = true;
        if (PlayerPrefs.GetInt("sceneLevel" + PlayerPrefs.GetInt("sceneno")) == 9)
        {
            PlayerPrefs.SetInt("sceneLevel" + PlayerPrefs.GetInt("sceneno"), 9);
            SceneManager.LoadScene(2);
        }
        else
        {
            PlayerPrefs.SetInt("sceneLevel" + PlayerPrefs.GetInt("sceneno"), PlayerPrefs.GetInt("sceneLevel" + PlayerPrefs.GetInt("sceneno")) + 1);
            SceneManager.LoadScene(6);
        }
    }

    /// <summary>
    /// Back button: loads scene 6 without changing the level counter.
    /// </summary>
    public void back()
    {
        MainScr.ClickSounds();
        GameObject.Find("backbtn").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        SceneManager.LoadScene(6);
    }

    /// <summary>
    /// Note handler. The top note goes into the drawer and is removed, and the note under it
    /// becomes clickable. When the last note is taken the hand hides and Reset sends the customer
    /// away.
    /// </summary>
    private IEnumerator takeMoney()
    {
        // money counts the notes still held, so after the decrement it indexes the top note,
        // m[money].
        GameManager.Instance.money--;
        GameObject note = this.m[GameManager.Instance.money];
        // The slot is cleared so the null checks in Payment skip it for the next customer.
        this.m[GameManager.Instance.money] = null;
        // The collider goes off first, so the note cannot be taken again during its 0.5 s flight
        // to the drawer.
        note.GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(note, iTween.Hash(new object[]
        {
            "position",
            this.opend.transform.position,
            "time",
            0.5f,
            "easetype",
            iTween.EaseType.linear
        }));
        MainScr.moveSounds();
        yield return new WaitForSeconds(0.5f);
        UnityEngine.Object.Destroy(note);
        // Unlocks the note below it. For example, with notes in m[0..2], taking m[2] leaves money
        // at 2 and enables m[1].
        if (GameManager.Instance.money > 0)
        {
            this.m[GameManager.Instance.money - 1].GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            // Stops the hand's looping tween before hiding it, then Reset takes over.
            iTween.Stop(this.hand);
            this.hand.SetActive(false);
            base.StartCoroutine("Reset");
        }
    }

    /// <summary>
    /// Calculator "clear" button. It throws away the digits typed so far and restores digitsLeft to
    /// the digit count saved in digitCount, so the same price can be re-entered. It also puts the
    /// keypad back into its pulsing, clickable state.
    /// </summary>
    public void clearScreen()
    {
        GameObject.Find("CalbtnS").GetComponent<AudioSource>().Play();
        // Hides the spinner around the plus button and shrinks and disables plus, since the entry
        // is being restarted.
        GameObject.Find("circleind").GetComponent<SpriteRenderer>().enabled = false;
        iTween.Stop(GameObject.Find("circleind"));
        iTween.ScaleTo(GameObject.Find("plus"), iTween.Hash(new object[]
        {
            "x",
            1f,
            "y",
            1f,
            "time",
            0.1f,
            "easetype",
            iTween.EaseType.linear
        }));
        GameObject.Find("plus").GetComponent<tk2dButton>().enabled = false;
        // digitCount keeps the original digit count, since EnterNumber counts digitsLeft down.
        GameManager.Instance.digitsLeft = this.digitCount;
        this.typedNumber = 0;
        // Also hides earlier price lines; Calculate turns them back on with the next correct
        // price.
        this.pr1.SetActive(false);
        this.pr2.SetActive(false);
        this.pr3.SetActive(false);
        this.pr4.SetActive(false);
        this.total.GetComponent<Text>().text = string.Empty;
        this.enterPrice.SetActive(false);
        this.n1.GetComponent<Text>().text = string.Empty;
        // Keys 0-9 pulse and accept input again, and circleind2 spins to mark the keypad as
        // active.
        for (int i = 0; i < 10; i++)
        {
            iTween.ScaleTo(GameObject.Find(i.ToString()), iTween.Hash(new object[]
            {
                "x",
                1.2f,
                "y",
                1.2f,
                "time",
                1f,
                "easetype",
                iTween.EaseType.linear,
                "looptype",
                iTween.LoopType.pingPong
            }));
            GameObject.Find(i.ToString()).GetComponent<tk2dButton>().enabled = true;
        }
        GameObject.Find("circleind2").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateBy(GameObject.Find("circleind2"), iTween.Hash(new object[]
        {
            "z",
            -45f,
            "speed",
            90f,
            "looptype",
            iTween.LoopType.loop,
            "easetype",
            iTween.EaseType.linear
        }));
    }
    private IEnumerator ThinkFood()
    {
        // Clears any leftover keypad value before the next item.
        this.typedNumber = 0;
        if (Application.loadedLevel == 4)
        {
            // Scene index 4 only: the doors slide open to local x -5.8 and 4.4 and doorS plays.
            if (this.openDoors)
            {
                iTween.MoveTo(GameObject.Find("doorleft"), iTween.Hash(new object[]
                {
                    "x",
                    -5.8f,
                    "islocal",
                    true,
                    "time",
                    1f,
                    "easetype",
                    iTween.EaseType.linear
                }));
                iTween.MoveTo(GameObject.Find("doorright"), iTween.Hash(new object[]
                {
                    "x",
                    4.4f,
                    "islocal",
                    true,
                    "time",
                    1f,
                    "easetype",
                    iTween.EaseType.linear
                }));
                GameObject.Find("doorS").GetComponent<AudioSource>().Play();
                this.openDoors = false;
            }
            yield return new WaitForSeconds(1f);
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }
        // Stops the sound started when the character walked in.
        this.characters[this.chr].GetComponent<AudioSource>().Stop();
        // noOfItems counts items not yet shown; zero means every item has been priced and payment
        // starts.
        if (this.noOfItems != 0)
        {
            // Item 1-6; one index selects the prefab, sprite and thought bubble so they all match.
            this.fooditem = UnityEngine.Random.Range(1, 7);
            this.characters[this.chr].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = this.thinkBubble[this.fooditem];
            this.characters[this.chr].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("thinkS").GetComponent<AudioSource>().Play();
            // A new object is made for each item, parented under "items".
            Transform food = UnityEngine.Object.Instantiate<Transform>(this.fooditems[this.fooditem]);
            food.GetComponent<SpriteRenderer>().sprite = this.items[this.fooditem];
            food.parent = GameObject.Find("items").transform;
            // Hands the item this customer's spot from positions.
            food.GetComponent<DestroyObject>().pos = this.positions[this.chr];
            iTween.ScaleTo(food.gameObject, iTween.Hash(new object[]
            {
                "x",
                1.2f,
                "y",
                1.2f,
                "time",
                1f,
                "easetype",
                iTween.EaseType.linear,
                "looptype",
                iTween.LoopType.pingPong
            }));
            // Moves the GudPar effect onto the new item.
            GameObject.Find("GudPar").transform.localPosition = food.localPosition;
            if (this.greet)
            {
                GameObject.Find("v1").GetComponent<AudioSource>().Play();
                this.greet = false;
            }
            // Decremented after showing, so getPrice sees the count of items still to come; it is
            // 0 for the last item.
            this.noOfItems--;
        }
        else
        {
            // Last price done: locks the 12 keys, clears the calculator texts and shrinks the
            // calculator away.
            for (int i = 0; i < 12; i++)
            {
                this.boxbutton[i].GetComponent<BoxCollider>().enabled = false;
            }
            yield return new WaitForSeconds(0.2f);
            this.enterPrice.SetActive(false);
            this.total.SetActive(false);
            this.pr1.SetActive(false);
            this.pr2.SetActive(false);
            this.pr3.SetActive(false);
            this.pr4.SetActive(false);
            iTween.ScaleTo(GameObject.Find("Calculator"), iTween.Hash(new object[]
            {
                "x",
                0f,
                "y",
                0f,
                "time",
                0.5f,
                "easetype",
                iTween.EaseType.easeInOutBack
            }));
            MainScr.effectSounds();
            yield return new WaitForSeconds(0.5f);
            // The cp_ copies of the price lines and total stay visible while the customer pays.
            this.cp_pr1.GetComponent<Text>().enabled = true;
            this.cp_pr2.GetComponent<Text>().enabled = true;
            this.cp_pr3.GetComponent<Text>().enabled = true;
            this.cp_pr4.GetComponent<Text>().enabled = true;
            this.cptoatal.GetComponent<Text>().enabled = true;
            GameObject.Find("v2").GetComponent<AudioSource>().Play();
            base.StartCoroutine("Payment");
        }
        yield break;
    }
    /// <summary>
    /// Sends the paid customer away and starts the next one: resets the bar, closes the drawer,
    /// walks the character off to local x 10.6 over 3 s, and closes the doors on scene index 4.
    /// </summary>
    private IEnumerator Reset()
    {
        GameObject.Find("thank").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // The bar values go to zero so the next customer's barStep shares start from an empty bar.
        this.barnum = 0f;
        this.barStep = 0f;
        this.fillBar = false;
        this.bar.fillAmount = 0f;
        this.opend.SetActive(false);
        this.close_d.SetActive(true);
        GameObject.Find("closedS").GetComponent<AudioSource>().Play();
        iTween.MoveTo(this.characters[this.chr], iTween.Hash(new object[]
        {
            "x",
            10.6f,
            "islocal",
            true,
            "time",
            3f,
            "easetype",
            iTween.EaseType.linear
        }));
        GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("spiSnd").GetComponent<AudioSource>().Play();
        if (Application.loadedLevel == 4)
        {
            iTween.MoveTo(GameObject.Find("doorleft"), iTween.Hash(new object[]
            {
                "x",
                -2.55f,
                "islocal",
                true,
                "time",
                1f,
                "easetype",
                iTween.EaseType.linear
            }));
            iTween.MoveTo(GameObject.Find("doorright"), iTween.Hash(new object[]
            {
                "x",
                2.8f,
                "islocal",
                true,
                "time",
                1f,
                "easetype",
                iTween.EaseType.linear
            }));
            GameObject.Find("doorS").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
        }
        // Waits out the 3 s walk before hiding the character; on scene index 4 the door wait makes
        // it 4 s in all.
        yield return new WaitForSeconds(3f);
        // Hides the character and every price text, including the cp_ copies and their Text
        // components, so the next customer starts blank.
        this.characters[this.chr].SetActive(false);
        this.enterPrice.SetActive(false);
        this.total.SetActive(false);
        this.pr1.SetActive(false);
        this.pr2.SetActive(false);
        this.pr3.SetActive(false);
        this.pr4.SetActive(false);
        this.cptoatal.SetActive(false);
        this.cp_pr1.SetActive(false);
        this.cp_pr2.SetActive(false);
        this.cp_pr3.SetActive(false);
        this.cp_pr4.SetActive(false);
        this.cp_pr1.GetComponent<Text>().enabled = false;
        this.cp_pr2.GetComponent<Text>().enabled = false;
        this.cp_pr3.GetComponent<Text>().enabled = false;
        this.cp_pr4.GetComponent<Text>().enabled = false;
        this.cptoatal.GetComponent<Text>().enabled = false;
        // Loops back; MoveCharacter ends the round when noOfPeople is 0.
        base.StartCoroutine("MoveCharacter");
        yield break;
    }
    /// <summary>
    /// Pays totalcost with notes, largest first, stores them in m, slides them out and opens the
    /// drawer so the player can take them.
    /// </summary>
    private IEnumerator Payment()
    {
        // Largest note first. For example, 35 gives 20, 10 and 5, so m[0..2] fill and money is 3.
        // The loop ends only when totalcost reaches exactly 0, which holds because getPrice makes
        // the final total a multiple of 5.
        while (GameManager.Instance.totalcost != 0)
        {
            if (GameManager.Instance.totalcost >= 50)
            {
                this.paidNote = GameObject.Instantiate(this.Money[3].gameObject);
                GameManager.Instance.totalcost -= 50;
            }
            else if (GameManager.Instance.totalcost >= 20)
            {
                this.paidNote = GameObject.Instantiate(this.Money[2].gameObject);
                GameManager.Instance.totalcost -= 20;
            }
            else if (GameManager.Instance.totalcost >= 10)
            {
                this.paidNote = GameObject.Instantiate(this.Money[1].gameObject);
                GameManager.Instance.totalcost -= 10;
            }
            else if (GameManager.Instance.totalcost >= 5)
            {
                this.paidNote = GameObject.Instantiate(this.Money[0].gameObject);
                GameManager.Instance.totalcost -= 5;
            }
            // money doubles as the next free slot in m.
            this.m[GameManager.Instance.money] = this.paidNote;
            GameManager.Instance.money++;
        }
        // From the top slot down, each present note slides to local y -0.67, one per second.
        for (int i = 3; i >= 0; i--)
        {
            if (this.m[i] != null)
            {
                iTween.MoveTo(this.m[i], iTween.Hash(new object[]
                {
                    "y",
                    -0.67f,
                    "islocal",
                    true,
                    "time",
                    1f,
                    "easetype",
                    iTween.EaseType.easeInOutBack
                }));
                MainScr.moveSounds();
                yield return new WaitForSeconds(1f);
            }
        }
        this.close_d.SetActive(false);
        this.opend.SetActive(true);
        GameObject.Find("opendS").GetComponent<AudioSource>().Play();
        // Only the highest filled slot, the last note added, becomes clickable, matching the
        // m[money - 1] note that takeMoney removes first.
        if (this.m[3] != null)
        {
            this.m[3].GetComponent<BoxCollider>().enabled = true;
        }
        else if (this.m[2] != null)
        {
            this.m[2].GetComponent<BoxCollider>().enabled = true;
        }
        else if (this.m[1] != null)
        {
            this.m[1].GetComponent<BoxCollider>().enabled = true;
        }
        else if (this.m[0] != null)
        {
            this.m[0].GetComponent<BoxCollider>().enabled = true;
        }
        // The hand loops from (2.16, -1.43) to (3.81, -2.26) until takeMoney hides it.
        this.hand.transform.localPosition = new Vector3(2.16f, -1.43f);
        this.hand.SetActive(true);
        iTween.MoveTo(this.hand, iTween.Hash(new object[]
        {
            "x",
            3.81f,
            "y",
            -2.26f,
            "islocal",
            true,
            "time",
            1f,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.loop
        }));
        yield break;
    }
    /// <summary>
    /// Sets the current item's price, shows its tag on the customer, grows the calculator and opens
    /// the keypad. It also advances the progress bar by one barStep.
    /// </summary>
    private IEnumerator getPrice()
    {
        // fillBar lets Update animate the bar toward the new barnum.
        if (this.noOfItems >= 0)
        {
            this.barnum += this.barStep;
            this.fillBar = true;
        }
        // Items still to come get a random tagIndex 0-15, so the price is 5-20 and matches the tag
        // sprite.
        if (this.noOfItems != 0)
        {
            this.tagIndex = UnityEngine.Random.Range(0, 16);
            this.price = this.tagIndex + 5;
        }
        else
        {
            // The last item's price rounds the total up. For example, 23 gives 3, so the price is
            // 7 and the total 30; 27 gives 7, so the price is 8 and the total 35; 0 gives a price
            // of 10. The final total is always a multiple of 5, and this price is 5-10.
            int num = GameManager.Instance.totalcost % 10;
            if (num <= 5)
            {
                num = 10 - num;
            }
            else
            {
                num = 15 - num;
            }
            this.tagIndex = num - 5;
            this.price = num;
        }
        // digitsLeft is the number of digits the child must type: one below 10, otherwise two.
        // digitCount keeps a copy for clear and retry.
        if (this.price < 10)
        {
            GameManager.Instance.digitsLeft = 1;
            this.digitCount = 1;
        }
        else
        {
            GameManager.Instance.digitsLeft = 2;
            this.digitCount = 2;
        }
        // Shows the tag on the bubble's child sprite; Calculate hides both again after a correct
        // entry.
        this.characters[this.chr].transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = this.tags[this.tagIndex];
        this.characters[this.chr].transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        // Grows the calculator to 1.3; the 0.6 s wait lets the 0.5 s tween finish before the keys
        // unlock.
        iTween.ScaleTo(GameObject.Find("Calculator"), iTween.Hash(new object[]
        {
            "x",
            1.3f,
            "y",
            1.3f,
            "time",
            0.5f,
            "easetype",
            iTween.EaseType.easeInOutBack
        }));
        MainScr.effectSounds();
        yield return new WaitForSeconds(0.6f);
        for (int i = 0; i < 12; i++)
        {
            this.boxbutton[i].GetComponent<BoxCollider>().enabled = true;
        }
        // firstItem equals noOfItems only on the first item of a customer, since noOfItems has not
        // been decremented yet for later items.
        if (this.firstItem == this.noOfItems)
        {
            this.enterPrice.SetActive(true);
        }
        // The same keypad-ready state that clearScreen restores.
        for (int i = 0; i < 10; i++)
        {
            iTween.ScaleTo(GameObject.Find(i.ToString()), iTween.Hash(new object[]
            {
                "x",
                1.2f,
                "y",
                1.2f,
                "time",
                1f,
                "easetype",
                iTween.EaseType.linear,
                "looptype",
                iTween.LoopType.pingPong
            }));
            GameObject.Find(i.ToString()).GetComponent<tk2dButton>().enabled = true;
        }
        GameObject.Find("circleind2").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateBy(GameObject.Find("circleind2"), iTween.Hash(new object[]
        {
            "z",
            -45f,
            "speed",
            90f,
            "looptype",
            iTween.LoopType.loop,
            "easetype",
            iTween.EaseType.linear
        }));
        // Clear is enabled again here; Calculate disables it while it checks an entry.
        GameObject.Find("clear").GetComponent<tk2dButton>().enabled = true;
        yield break;
    }

    /// <summary>
    /// Keypad handler. Key 10 is the 0 key. Digits build typedNumber left to right. For example, 1
    /// then 2 gives 1, then 10, then 12.
    /// </summary>
    public void EnterNumber(int num)
    {
        GameObject.Find("CalbtnS").GetComponent<AudioSource>().Play();
        if (num == 10)
        {
            num = 0;
        }
        // Any hint, total or "Invalid Price!" line is hidden as soon as a key is pressed.
        this.enterPrice.SetActive(false);
        this.total.SetActive(false);
        this.n1.SetActive(true);
        this.typedNumber += num;
        // When digitsLeft reaches 0, all digits are in. The keypad then locks and the "plus" button
        // takes focus to submit.
        GameManager.Instance.digitsLeft--;
        // Shown before the multiply below, so the display reads the digits typed: 1 rather than
        // 10.
        this.n1.GetComponent<Text>().text = this.typedNumber.ToString();
        if (GameManager.Instance.digitsLeft == 0)
        {
            GameObject.Find("circleind2").GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("circleind2"));
            // Calculate compares this complete entry, not the running value.
            this.enteredPrice = this.typedNumber;
            for (int i = 0; i < 10; i++)
            {
                iTween.ScaleTo(GameObject.Find(i.ToString()), iTween.Hash(new object[]
                {
                    "x",
                    1f,
                    "y",
                    1f,
                    "time",
                    0.1f,
                    "easetype",
                    iTween.EaseType.linear
                }));
                GameObject.Find(i.ToString()).GetComponent<tk2dButton>().enabled = false;
            }
            iTween.ScaleTo(GameObject.Find("plus"), iTween.Hash(new object[]
            {
                "x",
                1.2f,
                "y",
                1.2f,
                "time",
                1f,
                "easetype",
                iTween.EaseType.linear,
                "looptype",
                iTween.LoopType.pingPong
            }));
            GameObject.Find("plus").GetComponent<tk2dButton>().enabled = true;
            // Moves the spinner onto plus so it marks the submit button.
            GameObject.Find("circleind").transform.localPosition = GameObject.Find("plus").transform.localPosition;
            GameObject.Find("circleind").GetComponent<SpriteRenderer>().enabled = true;
            iTween.RotateBy(GameObject.Find("circleind"), iTween.Hash(new object[]
            {
                "z",
                -45f,
                "speed",
                200f,
                "looptype",
                iTween.LoopType.loop,
                "easetype",
                iTween.EaseType.linear
            }));
        }
        else
        {
            // Shifts left for the next digit. It is skipped after the last digit so typedNumber
            // stays the typed value.
            this.typedNumber *= 10;
        }
    }
    /// <summary>
    /// Plus button. Checks the typed price against price. A match adds it to totalcost, writes it
    /// to the next price line and its cp_ copy, updates both totals and starts ThinkFood for the
    /// next item. A mismatch shows "Invalid Price!" and reopens the keypad for the same price.
    /// </summary>
    public void Calculate()
    {
        GameObject.Find("CalbtnS").GetComponent<AudioSource>().Play();
        GameObject.Find("circleind").GetComponent<SpriteRenderer>().enabled = false;
        iTween.Stop(GameObject.Find("circleind"));
        GameObject.Find("plus").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("plus"), iTween.Hash(new object[]
        {
            "x",
            1f,
            "y",
            1f,
            "time",
            0.1f,
            "easetype",
            iTween.EaseType.linear
        }));
        this.n1.SetActive(false);
        // Clear stays off while the result is shown; the mismatch path turns it back on.
        GameObject.Find("clear").GetComponent<tk2dButton>().enabled = false;
        if (this.price == this.enteredPrice)
        {
            // totalcost grows across this customer's items; MoveCharacter zeroes it for each
            // customer and Payment spends it down to 0.
            GameManager.Instance.totalcost += this.enteredPrice;
            // priceLine picks the next free price line. Earlier lines shrink font (9, 8, 7, 6) as
            // more lines appear so up to four fit. The same values also go to the cp_ copies.
            if (GameManager.Instance.priceLine == 1)
            {
                this.pr1.GetComponent<Text>().fontSize = 9;
                this.cp_pr1.GetComponent<Text>().fontSize = 9;
                this.pr1.SetActive(true);
                this.cp_pr1.SetActive(true);
                this.pr1.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                this.cp_pr1.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                GameManager.Instance.priceLine++;
            }
            else if (GameManager.Instance.priceLine == 2)
            {
                this.pr1.GetComponent<Text>().fontSize = 8;
                this.cp_pr1.GetComponent<Text>().fontSize = 8;
                this.pr1.SetActive(true);
                this.pr2.SetActive(true);
                this.cp_pr2.SetActive(true);
                this.pr2.GetComponent<Text>().fontSize = 8;
                this.cp_pr2.GetComponent<Text>().fontSize = 8;
                this.pr2.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                this.cp_pr2.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                GameManager.Instance.priceLine++;
            }
            else if (GameManager.Instance.priceLine == 3)
            {
                this.pr1.GetComponent<Text>().fontSize = 7;
                this.cp_pr1.GetComponent<Text>().fontSize = 7;
                this.pr2.GetComponent<Text>().fontSize = 7;
                this.cp_pr2.GetComponent<Text>().fontSize = 7;
                this.pr1.SetActive(true);
                this.pr2.SetActive(true);
                this.pr3.SetActive(true);
                this.cp_pr3.SetActive(true);
                this.pr3.GetComponent<Text>().fontSize = 7;
                this.cp_pr3.GetComponent<Text>().fontSize = 7;
                this.pr3.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                this.cp_pr3.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                GameManager.Instance.priceLine++;
            }
            else if (GameManager.Instance.priceLine == 4)
            {
                this.pr1.GetComponent<Text>().fontSize = 6;
                this.cp_pr1.GetComponent<Text>().fontSize = 6;
                this.pr2.GetComponent<Text>().fontSize = 6;
                this.cp_pr2.GetComponent<Text>().fontSize = 6;
                this.pr3.GetComponent<Text>().fontSize = 6;
                this.cp_pr3.GetComponent<Text>().fontSize = 6;
                this.pr1.SetActive(true);
                this.pr2.SetActive(true);
                this.pr3.SetActive(true);
                this.pr4.SetActive(true);
                this.cp_pr4.SetActive(true);
                this.pr4.GetComponent<Text>().fontSize = 6;
                this.cp_pr4.GetComponent<Text>().fontSize = 6;
                this.pr4.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                this.cp_pr4.GetComponent<Text>().text = "+$ " + this.enteredPrice.ToString();
                GameManager.Instance.priceLine++;
            }
            // For example, prices 12 then 8 show "+$ 12", "+$ 8" and "Total Cost: $20.00".
            this.total.SetActive(true);
            this.cptoatal.SetActive(true);
            this.total.GetComponent<Text>().text = "Total Cost: $" + GameManager.Instance.totalcost.ToString() + ".00";
            cptoatal.GetComponent<Text>().text = "Total Cost: $" + GameManager.Instance.totalcost.ToString() + ".00";
            // Hides the thought bubble and its price tag before the next item.
            characters[this.chr].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            characters[this.chr].transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            base.StartCoroutine("ThinkFood");
        }
        else
        {
            this.total.SetActive(true);
            this.total.GetComponent<Text>().text = " Invalid Price!";
            GameObject.Find("clear").GetComponent<tk2dButton>().enabled = true;
            // typedNumber and digitsLeft go back to the start of the same price; price itself is
            // unchanged, so the retry must match it.
            this.typedNumber = 0;
            GameManager.Instance.digitsLeft = this.digitCount;
            for (int i = 0; i < 10; i++)
            {
                iTween.ScaleTo(GameObject.Find(i.ToString()), iTween.Hash(new object[]
                {
                    "x",
                    1.2f,
                    "y",
                    1.2f,
                    "time",
                    1f,
                    "easetype",
                    iTween.EaseType.linear,
                    "looptype",
                    iTween.LoopType.pingPong
                }));
                GameObject.Find(i.ToString()).GetComponent<tk2dButton>().enabled = true;
            }
            GameObject.Find("circleind2").GetComponent<SpriteRenderer>().enabled = true;
            iTween.RotateBy(GameObject.Find("circleind2"), iTween.Hash(new object[]
            {
                "z",
                -45f,
                "speed",
                90f,
                "looptype",
                iTween.LoopType.loop,
                "easetype",
                iTween.EaseType.linear
            }));
        }
    }
    /// <summary>
    /// Grows the bar 0.02 per frame until it reaches barnum, then plays the fill effect once and
    /// stops. fillBar is raised again by getPrice.
    /// </summary>
    private void Update()
    {
        if (!this.fillBar)
        {
            return;
        }
        if (this.bar.fillAmount < this.barnum)
        {
            Debug.Log("In fill");
            // For example, a barnum of 0.333 takes 17 frames: 16 steps reach 0.32 and the 17th
            // reaches 0.34.
            this.bar.fillAmount += 0.02f;
            return;
        }
        // Runs once per fill, on the first frame the bar is at or past barnum.
        GameObject.Find("spi1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("barS").GetComponent<AudioSource>().Play();
        this.fillBar = false;
    }
}
