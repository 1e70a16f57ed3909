/*
 * Starts in-app purchases through the Soomla store and turns completed purchases into saved
 * PlayerPrefs grants. BuyItem maps a numbered shop button to a MyAssets item ID and asks Soomla to
 * buy it when it is affordable. The grant happens later: when the static isPurchased or
 * isTransactionRestored flag turns true, Update runs UpdateInAppStatus once for the item held in
 * inAppID. Grants unlock characters and balls, add coins, or set the removeAds string that
 * AdManager checks before showing ads.
 */
using System;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;

public class StoreHandler : MonoBehaviour
{
    private EventHandler eventHandler;

/// <summary>
/// Raised to true to signal a completed purchase; Update clears it and applies the grant for
/// inAppID in the frame it is seen. Start resets it to false.
/// </summary>
public static bool isPurchased = false;
    
/// <summary>
/// Update treats it exactly like isPurchased, but Start does not reset it, so a value raised before
/// Start still triggers a grant.
/// </summary>
public static bool isTransactionRestored = false;

    /// <summary>
    /// Each purchasable item has one member, and its ordinal plus one equals the button number
    /// BuyItem accepts; for example, NoAds (0) is button 1 and CompletePackage (26) is button 27.
    /// </summary>
    public enum InAppID
    {
        NoAds,
        Player2,
        Player3,
        Player4,
        Player5,
        Player6,
        Player7,
        Player8,
        Player9,
        Player10,
        AllPlayers,
        Ball2,
        Ball3,
        Ball4,
        Ball5,
        Ball6,
        Ball7,
        Ball8,
        Ball9,
        Ball10,
        AllBalls,
        Glass,
        Bowl,
        Platter,
        Basket,
        Crate,
        CompletePackage,
        /// <summary>
        /// Means no pending grant: UpdateInAppStatus falls to its default case and only saves and
        /// refreshes.
        /// </summary>
        DEFAULT
    }

    /// <summary>
    /// Holds the item whose grant UpdateInAppStatus applies; it is reset to DEFAULT after each
    /// grant, so a later flag without a new value grants nothing.
    /// </summary>
    public static InAppID inAppID;


    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        eventHandler = new EventHandler();

        // Soomla is initialized only once with the MyAssets catalogue; a later StoreHandler
        // instance, such as one in another scene, skips this.
        if (!SoomlaStore.Initialized)
        {
            SoomlaStore.Initialize(new MyAssets());
        }
        // Clearing the flag and the item here drops any grant signalled before this component
        // started.
        isPurchased = false;
        inAppID = InAppID.DEFAULT;
    }

    // Update is called once per frame
    void Update()
    {
        // Both flags are cleared before granting, so the grant runs once even if both were raised
        // in the same frame.
        if (isPurchased || isTransactionRestored)
        {
            isPurchased = false;
            isTransactionRestored = false;
            UpdateInAppStatus();
        }
    }

    /// <summary>
    /// Applies the grant for inAppID to PlayerPrefs, then saves, refreshes CoinManager's text and
    /// resets inAppID. Every branch, including default, reaches these three steps.
    /// </summary>
    void UpdateInAppStatus()
    {
        switch (inAppID)
        {
            // NoAds only writes the removeAds string that AdManager.ShowAds compares against
            // "true".
            case InAppID.NoAds:
                PlayerPrefs.SetString(SharedPreferences.removeAds ,"true");
            break;
            // Single-character items pass their enum number, which UnlockCharacter shifts down by
            // one to build its keys.
            case InAppID.Player2:
                UnlockCharacter(2);
            break;
            case InAppID.Player3:
                UnlockCharacter(3);
            break;
            case InAppID.Player4:
                UnlockCharacter(4);
            break;
            case InAppID.Player5:
                UnlockCharacter(5);
            break;
            case InAppID.Player6:
                UnlockCharacter(6);
            break;
            case InAppID.Player7:
                UnlockCharacter(7);
            break;
            case InAppID.Player8:
                UnlockCharacter(8);
            break;
            case InAppID.Player9:
                UnlockCharacter(9);
            break;
            case InAppID.Player10:
                UnlockCharacter(10);
            break;
            case InAppID.AllPlayers:
                // The loop covers 2 through 10, so AllPlayers unlocks the same nine characters as
                // buying Player2 to Player10 one by one; number 1 is left as it is.
                for (int i = 2; i < 11; i++)
                {
                    UnlockCharacter(i);
                }
            break;
            // Ball items pass their number the same way; Ball2 writes the key Ball1.
            case InAppID.Ball2:
                UnlockBall(2);
            break;
            case InAppID.Ball3:
                UnlockBall(3);
            break;
            case InAppID.Ball4:
                UnlockBall(4);
            break;
            case InAppID.Ball5:
                UnlockBall(5);
            break;
            case InAppID.Ball6:
                UnlockBall(6);
            break;
            case InAppID.Ball7:
                UnlockBall(7);
            break;
            case InAppID.Ball8:
                UnlockBall(8);
            break;
            case InAppID.Ball9:
                UnlockBall(9);
            break;
            case InAppID.Ball10:
                UnlockBall(10);
            break;
            case InAppID.AllBalls:
                // Uses the same 2 to 10 range as AllPlayers, writing Ball1 through Ball9.
                for (int i = 2; i < 11; i++)
                {
                    UnlockBall(i);
                }
            break;
            // Coin items add to the stored total; for example, a balance of 50 plus Glass gives
            // 70.
            case InAppID.Glass:
                AddCoins(20);
            break;
            case InAppID.Bowl:
                AddCoins(80);
            break;
            case InAppID.Platter:
                AddCoins(200);
            break;
            case InAppID.Basket:
                AddCoins(450);
            break;
            // Crate is the only coin item that also removes ads.
            case InAppID.Crate:
                PlayerPrefs.SetString(SharedPreferences.removeAds , "true");
                AddCoins(700);
            break;
            // CompletePackage combines the NoAds, AllPlayers and AllBalls grants but adds no
            // coins.
            case InAppID.CompletePackage:
                PlayerPrefs.SetString(SharedPreferences.removeAds , "true");
                for (int i = 2; i < 11; i++)
                {
                    UnlockCharacter(i);
                }
                for (int i = 2; i < 11; i++)
                {
                    UnlockBall(i);
                }
            break;
            default:
            break;
        }
        // Saving before the text refresh writes the grant to storage right away, instead of
        // leaving it to Unity's save on quit.
        PlayerPrefs.Save();
        CoinManager.instance.UpdateText();
        inAppID = InAppID.DEFAULT;
    }


    /// <summary>
    /// Unlocks by writing 1 to two keys built from index minus one. For index 2 they are Player11
    /// and Player21, and for 10 they are Player19 and Player29. Running it again for the same index
    /// just rewrites 1.
    /// </summary>
    void UnlockCharacter(int index)
    {
        index--;
        PlayerPrefs.SetInt("Player1" + index.ToString(), 1);
        PlayerPrefs.SetInt("Player2" + index.ToString(), 1);
        // A shared PlayerPrefs string that any character or ball unlock sets to "true"; it is
        // separate from the static flag of the same name.
        PlayerPrefs.SetString("isPurchased", "true");
    }

    void UnlockBall(int index)
    {
        // Uses the same shift as UnlockCharacter: UnlockBall(2) writes Ball1 and UnlockBall(10)
        // writes Ball9.
        index--;
        PlayerPrefs.SetInt("Ball" + index.ToString(), 1);
        PlayerPrefs.SetString("isPurchased", "true");
    }

    void AddCoins(int coins)
    {
        // Reads Coins with a default of 0, so a first Bowl purchase stores 80; the result is not
        // saved until UpdateInAppStatus calls Save.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + coins);
    }




    /// <summary>
    /// Starts a purchase for shop button numbers 1 to 27; any other number matches no case and does
    /// nothing. Each case logs, checks StoreInventory.CanAfford and calls StoreInventory.BuyItem
    /// only when the check passes. The grant is applied later through the static flags, not here.
    /// </summary>
    public void BuyItem(int itemID)
    {
        Debug.Log(itemID);
        switch (itemID)
        {
            // Button 1 buys NoAds; its grant sets removeAds to "true", which stops
            // AdManager.ShowAds from showing anything.
            case 1:
            {
                Debug.Log(MyAssets.NoAds.Name + "'s button clicked"); //for debugging.

                // When CanAfford fails, only the log below runs: no purchase starts and no flag
                // changes. The same holds for every case.
                if (StoreInventory.CanAfford(MyAssets.NOADS_ID))
                {
                    Debug.Log(MyAssets.NoAds.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.NOADS_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 2 buys Player2; its grant unlocks the keys Player11 and Player21.
            case 2:
            {
                Debug.Log(MyAssets.Player2.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player2_ID))
                {
                    Debug.Log(MyAssets.Player2.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player2_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 3 buys Player3, granting Player12 and Player22.
            case 3:
            {
                Debug.Log(MyAssets.Player3.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player3_ID))
                {
                    Debug.Log(MyAssets.Player3.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player3_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 4 buys Player4, granting Player13 and Player23.
            case 4:
            {
                Debug.Log(MyAssets.Player4.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player4_ID))
                {
                    Debug.Log(MyAssets.Player4.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player4_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 5 buys Player5, granting Player14 and Player24.
            case 5:
            {
                Debug.Log(MyAssets.Player5.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player5_ID))
                {
                    Debug.Log(MyAssets.Player5.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player5_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 6 buys Player6, granting Player15 and Player25.
            case 6:
            {
                Debug.Log(MyAssets.Player6.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player6_ID))
                {
                    Debug.Log(MyAssets.Player6.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player6_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 7 buys Player7, granting Player16 and Player26.
            case 7:
            {
                Debug.Log(MyAssets.Player7.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player7_ID))
                {
                    Debug.Log(MyAssets.Player7.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player7_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 8 buys Player8, granting Player17 and Player27.
            case 8:
            {
                Debug.Log(MyAssets.Player8.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player8_ID))
                {
                    Debug.Log(MyAssets.Player8.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player8_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 9 buys Player9, granting Player18 and Player28.
            case 9:
            {
                Debug.Log(MyAssets.Player9.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player9_ID))
                {
                    Debug.Log(MyAssets.Player9.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player9_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 10 buys Player10, granting Player19 and Player29, the highest character keys
            // any grant writes.
            case 10:
            {
                Debug.Log(MyAssets.Player10.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Player10_ID))
                {
                    Debug.Log(MyAssets.Player10.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Player10_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 11 buys AllPlayers, which writes all nine pairs from Player11/Player21 to
            // Player19/Player29 in one grant.
            case 11:
            {
                Debug.Log(MyAssets.AllPlayers.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.AllPlayers_ID))
                {
                    Debug.Log(MyAssets.AllPlayers.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.AllPlayers_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Buttons 12 to 20 map to Ball2 to Ball10; here Ball2's grant writes the key Ball1.
            case 12:
            {
                Debug.Log(MyAssets.Ball2.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL2_ID))
                {
                    Debug.Log(MyAssets.Ball2.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL2_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 13 buys Ball3, granting the key Ball2.
            case 13:
            {
                Debug.Log(MyAssets.Ball3.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL3_ID))
                {
                    Debug.Log(MyAssets.Ball3.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL3_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 14 buys Ball4, granting Ball3.
            case 14:
            {
                Debug.Log(MyAssets.Ball4.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL4_ID))
                {
                    Debug.Log(MyAssets.Ball4.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL4_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 15 buys Ball5, granting Ball4.
            case 15:
            {
                Debug.Log(MyAssets.Ball5.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL5_ID))
                {
                    Debug.Log(MyAssets.Ball5.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL5_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 16 buys Ball6, granting Ball5.
            case 16:
            {
                Debug.Log(MyAssets.Ball6.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL6_ID))
                {
                    Debug.Log(MyAssets.Ball6.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL6_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 17 buys Ball7, granting Ball6.
            case 17:
            {
                Debug.Log(MyAssets.Ball7.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL7_ID))
                {
                    Debug.Log(MyAssets.Ball7.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL7_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 18 buys Ball8, granting Ball7.
            case 18:
            {
                Debug.Log(MyAssets.Ball8.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL8_ID))
                {
                    Debug.Log(MyAssets.Ball8.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL8_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 19 buys Ball9, granting Ball8.
            case 19:
            {
                Debug.Log(MyAssets.Ball9.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL9_ID))
                {
                    Debug.Log(MyAssets.Ball9.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL9_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 20 buys Ball10, granting Ball9.
            case 20:
            {
                Debug.Log(MyAssets.Ball10.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.BALL10_ID))
                {
                    Debug.Log(MyAssets.Ball10.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.BALL10_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 21 buys AllBalls, which writes Ball1 through Ball9 in one grant.
            case 21:
            {
                Debug.Log(MyAssets.AllBalls.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.AllBalls_ID))
                {
                    Debug.Log(MyAssets.AllBalls.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.AllBalls_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }

            // Button 22 buys Glass, the smallest coin item, which adds 20 coins.
            case 22:
            {
                Debug.Log(MyAssets.Glass.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Glass_ID))
                {
                    Debug.Log(MyAssets.Glass.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Glass_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }
            // Button 23 buys Bowl, which adds 80 coins.
            case 23:
            {
                Debug.Log(MyAssets.Bowl.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Bowl_ID))
                {
                    Debug.Log(MyAssets.Bowl.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Bowl_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }
            // Button 24 buys Platter, which adds 200 coins.
            case 24:
            {
                Debug.Log(MyAssets.Platter.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Platter_ID))
                {
                    Debug.Log(MyAssets.Platter.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Platter_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }
            // Button 25 buys Basket, which adds 450 coins.
            case 25:
            {
                Debug.Log(MyAssets.Basket.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Basket_ID))
                {
                    Debug.Log(MyAssets.Basket.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Basket_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }
            // Button 26 buys Crate, which adds 700 coins and also sets removeAds.
            case 26:
            {
                Debug.Log(MyAssets.Crate.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.Crate_ID))
                {
                    Debug.Log(MyAssets.Crate.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.Crate_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }
            // Button 27, the highest number handled, buys CompletePackage: it removes ads and
            // unlocks every character and ball, with no coins.
            case 27:
            {
                Debug.Log(MyAssets.CompletePackage.Name + "'s button clicked"); //for debugging.

                if (StoreInventory.CanAfford(MyAssets.CompletePackage_ID))
                {
                    Debug.Log(MyAssets.CompletePackage.Name + " purchase in progress"); //for debugging.
                    StoreInventory.BuyItem(MyAssets.CompletePackage_ID);
                }
                else
                {
                    Debug.Log("Can not afford."); //for debugging.
                }
                break;
            }
        }
    }
/// <summary>
/// Asks Soomla to restore earlier purchases. The already-restored status is only logged and does
/// not stop the call, so RestoreTransactions runs on every press.
/// </summary>
public void RestoreTransaction()
{
	Debug.Log("Restore status: " +(SoomlaStore.TransactionsAlreadyRestored().ToString()));
	SoomlaStore.RestoreTransactions();
}

}
