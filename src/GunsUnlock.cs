/*
 * Runs a four-rifle shop screen whose saved state lives entirely in PlayerPrefs: "gunN" set to 1
 * marks rifle N as owned, "selectedgun" holds the chosen rifle, and "cash" holds the balance.
 * counter is the rifle on display; Next and Previous move it within 1 to 4, and Update redraws the
 * stats, model, price and button label from counter and the stored keys every frame. Buy then
 * reads the button label that Update last wrote to decide whether to purchase or select, so that
 * label carries the screen's state between frames. FinallyPLay loads the next scene once a rifle
 * is selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GunsUnlock : MonoBehaviour
{
    /// <summary>
    /// BuyButton, price, cash and play are labels rewritten by Update; play is enabled only when
    /// the rifle on display is the selected one.
    /// </summary>
    public Text BuyButton, price, cash, play;
    public GameObject GetcashPanel;
    public GameObject gun1, gun2, gun3, gun4;
    /// <summary>
    /// Stat bars for the rifle on display; Update sets their fillAmount from fixed per-rifle values
    /// between 0.3 and 0.9.
    /// </summary>
    public Image damage, range, shot, scope, ptani;
    /// <summary>
    /// Index of the displayed rifle, kept within 1 to 4 by Next and Previous; Update draws nothing
    /// for any other value.
    /// </summary>
    public int counter;
    void Start()
    {
        // Start always shows rifle 1 first; it becomes the selected rifle only when none was
        // chosen before, so an earlier choice is kept each time this screen opens.
        counter = 1;
        if (PlayerPrefs.GetInt("selectedgun") == 0)
            PlayerPrefs.SetInt("selectedgun", 1);
        // Rifle 1 is marked owned on every start, so its price always reads 0 and its button never
        // reads BUY.
        PlayerPrefs.SetInt("gun1", 1);

    }
    // Update is called once per frame
    void Update()
    {
        // For example, counter 3 with selectedgun 1 falls through to the else branch and hides the
        // play label.
        if (counter == 1 && PlayerPrefs.GetInt("selectedgun") == 1)
        {
            play.enabled = true;
        }
        else if (counter == 2 && PlayerPrefs.GetInt("selectedgun") == 2)
        {
            play.enabled = true;
        }
        else if (counter == 3 && PlayerPrefs.GetInt("selectedgun") == 3)
        {
            play.enabled = true;
        }
        else if (counter == 4 && PlayerPrefs.GetInt("selectedgun") == 4)
        {
            play.enabled = true;
        }
        else
        {
            play.enabled = false;
        }
        Debug.Log(PlayerPrefs.GetInt("selectedgun"));




        // F0 shows the stored integer balance with no decimal places.
        cash.text = PlayerPrefs.GetInt("cash").ToString("F0");

        // for weaopon image fill amounts
        if (counter == 1)
        {
            damage.fillAmount = 0.5f;
            range.fillAmount = 0.4f;
            shot.fillAmount = 0.5f;
            scope.fillAmount = 0.6f;
            ptani.fillAmount = 0.3f;

            gun1.SetActive(true);
            gun2.SetActive(false);
            gun3.SetActive(false);
            gun4.SetActive(false);
        }
        if (counter == 2)
        {
            damage.fillAmount = 0.6f;
            range.fillAmount = 0.5f;
            shot.fillAmount = 0.3f;
            scope.fillAmount = 0.4f;
            ptani.fillAmount = 0.6f;

            gun2.SetActive(true);
            gun1.SetActive(false);
            gun3.SetActive(false);
            gun4.SetActive(false);
        }
        if (counter == 3)
        {
            damage.fillAmount = 0.7f;
            range.fillAmount = 0.4f;
            shot.fillAmount = 0.6f;
            scope.fillAmount = 0.8f;
            ptani.fillAmount = 0.4f;

            gun3.SetActive(true);
            gun2.SetActive(false);
            gun1.SetActive(false);
            gun4.SetActive(false);
        }
        if (counter == 4)
        {
            damage.fillAmount = 0.4f;
            range.fillAmount = 0.7f;
            shot.fillAmount = 0.5f;
            scope.fillAmount = 0.9f;
            ptani.fillAmount = 0.5f;

            gun4.SetActive(true);
            gun2.SetActive(false);
            gun3.SetActive(false);
            gun1.SetActive(false);
        }

        // Runs after the per-rifle blocks so that, while the cash panel is open, all four models
        // stay hidden even though a block above has just shown one.
        if (GetcashPanel.activeInHierarchy)
        {
            gun1.SetActive(false);
            gun2.SetActive(false);
            gun3.SetActive(false);
            gun4.SetActive(false);
        }
        // The label set below decides what Buy does next: "Selected" needs nothing, "Select" makes
        // Buy store the selection, and "BUY" makes Buy attempt a purchase at the price shown.
        if (counter == 1 && PlayerPrefs.GetInt("gun1") == 1)
        {
            price.text = "0";
            if (PlayerPrefs.GetInt("selectedgun") == 1)
            {
                BuyButton.text = "Selected";
            }
            else
            {
                BuyButton.text = "Select";
            }
        }
        if (counter == 2)
        {
            if (PlayerPrefs.GetInt("gun2") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 2)
                {
                    BuyButton.text = "Selected";
                }
                else
                {
                    BuyButton.text = "Select";
                }
            }
            else
            {
                // An unowned rifle 2 costs 250; rifles 3 and 4 below cost 500 and 1000.
                BuyButton.text = "BUY";
                price.text = "250";
            }
        }


        if (counter == 3)
        {
            if (PlayerPrefs.GetInt("gun3") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 3)
                {
                    BuyButton.text = "Selected";
                }
                else
                {
                    BuyButton.text = "Select";
                }
            }
            else
            {
                BuyButton.text = "BUY";
                price.text = "500";
            }
        }



        if (counter == 4)
        {
            if (PlayerPrefs.GetInt("gun4") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 4)
                {
                    BuyButton.text = "Selected";
                }
                else
                {
                    BuyButton.text = "Select";
                }
            }
            else
            {
                BuyButton.text = "BUY";
                price.text = "1000";
            }
        }
    }
    /// <summary>
    /// Shows all four models again, but the next Update hides the three that do not match counter.
    /// </summary>
    public void back()
    {
        GetcashPanel.SetActive(false);
        gun1.SetActive(true);
        gun2.SetActive(true);
        gun3.SetActive(true);
        gun4.SetActive(true);
    }
    public void FinallyPLay()
    {
        // Start stores 1 for selectedgun when none is stored, so this check passes whenever this
        // screen has run.
        if (PlayerPrefs.GetInt("selectedgun") != 0)
        {
            // Loads the scene at build index 21 of the build settings.
            SceneManager.LoadScene(21);

        }
    }
    /// <summary>
    /// Stops at 4 instead of wrapping, so pressing Next at 4 leaves counter at 4.
    /// </summary>
    public void Next()
    {
        if (counter == 4)
        {
            counter = 4;
        }
        else
        {
            counter = counter + 1;

        }
    }
    /// <summary>
    /// Stops at 1, so pressing Previous at 1 leaves counter at 1.
    /// </summary>
    public void Previous()
    {
        if (counter == 1)
        {
            counter = 1;
        }
        else
        {
            counter = counter - 1;

        }
    }


    /// <summary>
    /// Acts on the label Update wrote in the last frame, and a purchase also selects in the same
    /// press. Example: label BUY, counter 2, cash 300 sets gun2 to 1 and cash to 50, the label
    /// becomes Select, and the check after it stores selectedgun 2 and shows Selected. With cash
    /// 200, only the cash panel opens and nothing is stored.
    /// </summary>
    public void Buy()
    {
        if (counter == 1)
        {
            // Rifle 1 is always owned, so this block can only select it.
            price.text = "0";

            if (PlayerPrefs.GetInt("selectedgun") == 1)
            {
                BuyButton.text = "Selected";

            }
            else
            {
                BuyButton.text = "Select";
            }
            // The label was set just above, so this stores rifle 1 unless it is already the
            // selection.
            if (BuyButton.text == "Select")
            {
                BuyButton.text = "Selected";
                PlayerPrefs.SetInt("selectedgun", 1);


            }
        }
        if (counter == 2)
        {
            if (BuyButton.text == "BUY")
            {
                price.text = "250";

                // The full price is required; cash of exactly 250 is accepted and leaves 0.
                if (PlayerPrefs.GetInt("cash") >= 250)
                {
                    PlayerPrefs.SetInt("gun2", 1);
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 250);

                }
                else
                {
                    // While the panel is open, Update hides every model and the label stays BUY.
                    GetcashPanel.SetActive(true);
                }

            }
            // Runs whether or not a purchase just happened, so an owned rifle gets the Select
            // label here and is stored by the check that follows.
            if (PlayerPrefs.GetInt("gun2") == 1)
            {
                price.text = "0";

                if (PlayerPrefs.GetInt("selectedgun") == 2)
                {
                    BuyButton.text = "Selected";

                }
                else
                {
                    BuyButton.text = "Select";
                }
            }
            if (BuyButton.text == "Select")
            {

                PlayerPrefs.SetInt("selectedgun", 2);
                BuyButton.text = "Selected";

            }
        }
        if (counter == 3)
        {
            if (BuyButton.text == "BUY")
            {
                price.text = "500";

                if (PlayerPrefs.GetInt("cash") >= 500)
                {
                    PlayerPrefs.SetInt("gun3", 1);
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);

                }
                else
                {
                    GetcashPanel.SetActive(true);
                }
                // For rifles 3 and 4 the ownership check sits inside the BUY branch; a label that
                // already reads Select skips it and goes straight to storing the selection.
                if (PlayerPrefs.GetInt("gun3") == 1)
                {
                    price.text = "0";

                    if (PlayerPrefs.GetInt("selectedgun") == 3)
                    {
                        BuyButton.text = "Selected";

                    }
                    else
                    {
                        BuyButton.text = "Select";
                    }
                }
            }
            if (BuyButton.text == "Select")
            {
                PlayerPrefs.SetInt("selectedgun", 3);
                BuyButton.text = "Selected";

            }
        }
        if (counter == 4)
        {
            if (BuyButton.text == "BUY")
            {
                price.text = "1000";

                // Example: cash 1200 passes and leaves 200 after the purchase.
                if (PlayerPrefs.GetInt("cash") >= 1000)
                {
                    PlayerPrefs.SetInt("gun4", 1);
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);

                }
                else
                {
                    GetcashPanel.SetActive(true);
                }
                if (PlayerPrefs.GetInt("gun4") == 1)
                {
                    price.text = "0";

                    if (PlayerPrefs.GetInt("selectedgun") == 4)
                    {
                        BuyButton.text = "Selected";

                    }
                    else
                    {
                        BuyButton.text = "Select";
                    }
                }
            }
            // Storing 4 here lets Update enable the play label while rifle 4 is displayed.
            if (BuyButton.text == "Select")
            {
                PlayerPrefs.SetInt("selectedgun", 4);
                BuyButton.text = "Selected";

            }
        }
    }
}
