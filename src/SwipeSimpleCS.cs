/*
 * A menu for choosing a bike: it shows one of five bike models and its matching stats panel at a
 * time, and steps through them with wraparound. It shows a select button if the bike is owned and
 * a buy button if not. All state is kept in PlayerPrefs. "biketype" holds the shown index, "BikeN"
 * (N = index + 1) is 1 once owned, "Tcoins" is the coin balance and "buytxt" is the displayed
 * price. Start and UpdateCars rebuild the view from the saved index, while PrevsBike and NextBike
 * move the index and write the price. BuyBikeMenu spends coins, or opens the cash store when the
 * balance falls short.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SwipeSimpleCS : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it; it mirrors the saved "biketype" index and is what
    /// BuyBikeMenu reads to decide the price.
    /// </summary>
    public static int bikeType;
    /// <summary>
    /// AllBikes and powerObj are indexed in parallel, and the loops use AllBikes.Length for both,
    /// so powerObj must be at least as long. PrevsBike and NextBike address indices 0 to 4
    /// directly, so both arrays need five entries.
    /// </summary>
    public GameObject[] AllBikes;
    public GameObject SelcBtnObj;
    public GameObject BuyBtnObj;
    public GameObject[] powerObj;
    public Text buyTxt;
    public GameObject CashstoreObj;
    public GameObject SelecObj;
    /// <summary>
    /// Holds the balance after a purchase, just long enough to write it back to "Tcoins".
    /// </summary>
    int totalCash;

    public DOTweenAnimation cashStoreAnim;

    void Start()
    {

        // Marks the first bike as owned on every launch, so index 0 always shows the select
        // button.
        PlayerPrefs.SetInt("Bike1", 1);
        // GetInt returns 0 for a missing key, so a fresh install starts on the first bike.
        bikeType = PlayerPrefs.GetInt("biketype");

        for (int i = 0; i < AllBikes.Length; i++)
        {
            AllBikes[i].SetActive(false);
            powerObj[i].SetActive(false);
            // Moves each bike to height 32 while keeping its x and z.
            AllBikes[i].transform.position = new Vector3(AllBikes[i].transform.position.x, 32f, AllBikes[i].transform.position.z);
        }

        AllBikes[PlayerPrefs.GetInt("biketype")].SetActive(true);
        powerObj[PlayerPrefs.GetInt("biketype")].SetActive(true);

        // The ownership key is the index plus one; for example, index 2 reads "Bike3". A stored
        // value other than 0 or 1 matches neither branch, so the buttons keep whatever state they
        // had.
        if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 0)
        {
            SelcBtnObj.SetActive(false);
            BuyBtnObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 1)
        {
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
        }
        Debug.Log("biketype :" + PlayerPrefs.GetInt("biketype"));

    }
    void Update()
    {
        // The label is rebuilt every frame from "buytxt", so a price written by PrevsBike or
        // NextBike appears on the next frame.
        buyTxt.text = "$ " + PlayerPrefs.GetInt("buytxt");
    }

    /// <summary>
    /// Does the same rebuild as Start but leaves "Bike1" and the static bikeType untouched, so the
    /// shown bike follows the saved index.
    /// </summary>
    public void UpdateCars()
    {
        for (int i = 0; i < AllBikes.Length; i++)
        {
            AllBikes[i].SetActive(false);
            powerObj[i].SetActive(false);
            AllBikes[i].transform.position = new Vector3(AllBikes[i].transform.position.x, 32f, AllBikes[i].transform.position.z);
        }

        AllBikes[PlayerPrefs.GetInt("biketype")].SetActive(true);
        powerObj[PlayerPrefs.GetInt("biketype")].SetActive(true);

        if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 0)
        {
            SelcBtnObj.SetActive(false);
            BuyBtnObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 1)
        {
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
        }
    }

    public void BuyBikeMenu()
    {
        // Prices by index are 1 = 3000, 2 = 5000, 3 = 7000 and 4 = 10000. Example: with 6000 coins
        // and bikeType 2, the first test fails on the index and the second passes, so the balance
        // becomes 1000 and "Bike3" is set to 1. With 4200 coins at index 2, no branch matches and
        // the else opens the store.
        if (PlayerPrefs.GetInt("Tcoins") >= 3000 && bikeType == 1)
        {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 3000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike2", 1);

            // Swaps to the select button at once, so the view matches the new ownership without
            // calling UpdateCars.
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
            // Progress is reported only while the local user is signed in, and the result passed
            // to the callback is discarded.
            if(Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool success) => { });
            }
        }
        else if (PlayerPrefs.GetInt("Tcoins") >= 5000 && bikeType == 2)
        {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 5000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike3", 1);

            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
            if(Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) => { });
            }
        }
        else if (PlayerPrefs.GetInt("Tcoins") >= 7000 && bikeType == 3)
        {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 7000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike4", 1);

            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Tcoins") >= 10000 && bikeType == 4)
        {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 10000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike5", 1);

            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
        }
        else
        {
            // Reached whenever the index has no price (index 0), or the balance is below it. The
            // method shows the cash store, replays its tween from the start and hides the
            // selection panel.
            CashstoreObj.SetActive(true);
            cashStoreAnim.DORestart();
            SelecObj.SetActive(false);
        }


    }

    public void PrevsBike()
    {
        // 3000,5000,7000,10000
        if (bikeType >= 0)
        {
            // Every bike is hidden first, so only the one chosen below stays visible.
            AllBikes[0].SetActive(false);
            AllBikes[1].SetActive(false);
            AllBikes[2].SetActive(false);
            AllBikes[3].SetActive(false);
            AllBikes[4].SetActive(false);
            // Steps back with wraparound; from 0, the value goes to -1 and is reset to 4.
            bikeType--;
            if (bikeType < 0)
            {
                bikeType = 5 - 1;
            }
            // Saving the index lets Start and UpdateCars restore this bike later, and BuyBikeMenu
            // read it through the static field.
            PlayerPrefs.SetInt("biketype", bikeType);
            AllBikes[bikeType].SetActive(true);

            // Index 0 has no price, so "buytxt" is not written here and the label keeps the last
            // price shown.
            if (bikeType == 0)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);

                powerObj[0].SetActive(true);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);

            }
            else if (bikeType == 1 && PlayerPrefs.GetInt ("Bike2")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);
            }
            else if (bikeType == 1 && PlayerPrefs.GetInt("Bike2")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);
            }
            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);

            }
            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);
            }
            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);

            }
            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);
            }
            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);

            }
            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);
            }

        }
    }

    public void NextBike()
    {
        // Every visible bike and panel is switched off before the new index is applied, mirroring
        // PrevsBike.
        if (bikeType <= 5)
        {
            AllBikes[0].SetActive(false);
            AllBikes[1].SetActive(false);
            AllBikes[2].SetActive(false);
            AllBikes[3].SetActive(false);
            AllBikes[4].SetActive(false);
            // Steps forward with wraparound; from 4, the value goes to 5 and is reset to 0.
            bikeType++;
            if (bikeType >= 5)
            {
                bikeType = 0;
            }
            // Saved at once so the stored index always matches the bike on screen.
            PlayerPrefs.SetInt("biketype", bikeType);
            AllBikes[bikeType].SetActive(true);

            if (bikeType == 0)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);

                powerObj[0].SetActive(true);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
            }
            // This chain starts with a new if after the index-0 block. Its conditions cannot hold
            // at index 0, so the result is the same as in PrevsBike.
            if (bikeType == 1 && PlayerPrefs.GetInt("Bike2")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);

            }
            else if (bikeType == 1 && PlayerPrefs.GetInt("Bike2")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);
            }
            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);

            }
            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);
            }
            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);
            }
            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);
            }
            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5")==0)
            {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                // The last bike costs 10000; the next NextBike call wraps back to index 0.
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);



            }
            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5")==1)
            {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);
            }

        }

    }
}
