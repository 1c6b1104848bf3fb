/*
 * Runs a six-tractor showroom in which keys or buttons step a cyclic index, each step tweens this
 * object along a fixed waypoint path to the next stop, and TractorStatus refreshes the buy and
 * select buttons, the price and the stat bars. Owned tractors and cash persist in PlayerPrefs as a
 * digit string and an int. Buying deducts the shown price and appends the tractor's digit, while a
 * finished rewarded ad from Unity Ads, Heyzap or AdMob adds 500. Selecting stores the index in
 * GameManager and hands the scene change to GameplayManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using Heyzap;


using System;
using UnityEngine.Advertisements;


public class TractorSelectionScript : MonoBehaviour
{
    /// <summary>
    /// Zero-based position in the showroom: 0 shows tractor "1" and 5 shows tractor "6". Between
    /// calls to NextTractor and PreviousTractor it stays in 0..5.
    /// </summary>
    public int tractorIndex;
    /// <summary>
    /// Digit string of owned tractor IDs, for example "135" for tractors 1, 3 and 5. Membership is
    /// tested with Contains, which works because every ID from 1 to 6 is a single character.
    /// </summary>
    public string unlockedTractors;
    /// <summary>
    /// Copy of the PlayerPrefs "Cash" value, kept in step by BuyTractor and AddCash.
    /// </summary>
    private int cash;
    public Text cashText;

    public GameObject purchaseButton;
    public GameObject selectButton;

    /// <summary>
    /// Indexed directly by tractor ID 1..6, so it needs at least seven entries. Element 0 is not
    /// read here.
    /// </summary>
    public int[] prices;
    public Text priceText;
    public GameObject lockedNotification;

    public Image engine, speed, steering, brakes;

    /// <summary>
    /// Only set in TractorStatus's locked branch, so it holds the price of the last locked tractor
    /// shown, which BuyTractor then charges.
    /// </summary>
    public int selectedTractorPrice;

    /// <summary>
    /// One animator is used as a general popup: each caller swaps in a sprite, resizes it and fires
    /// "Show Not Enough Cash".
    /// </summary>
    public Animator notEnoughCash;
    public Sprite congo, enoughCashError, noAds, awarded;

    /// <summary>
    /// Set true the first time the Heyzap listener shows an ad, and nothing in this class sets it
    /// back, so later "available" events on this object show nothing.
    /// </summary>
    private bool heyzaponce = false;


    /// <summary>
    /// Each forward path ends at the next showroom stop. Each reverse path retraces the forward
    /// waypoints backwards and ends at the earlier stop; for example, Frm2to1Path is Frm1to2Path in
    /// reverse.
    /// </summary>
    Vector3[] Frm1to2Path = {
                            new Vector3(606.09f, 32.37f, 737.8f),
                            new Vector3(587.0179f, 38.08558f, 740.6461f),
                            new Vector3(554.9243f, 38.65977f, 745.7877f),
                            new Vector3(524f, 33.37f, 752.13f)
                        };

    Vector3[] Frm2to3Path = {
                            new Vector3(528.3464f, 37.70013f, 718.2417f),
                            new Vector3(532.5211f, 30.4547f, 693.4554f),
                            new Vector3(535.9f, 22.2f, 680.25f)
                        };

    Vector3[] Frm3to4Path = {
                            new Vector3(550.2275f, 29.72887f, 662.3615f),
                            new Vector3(569.6932f, 33.34592f, 641.6904f),
                            new Vector3(586.4026f, 33.08756f, 621.8805f),
                            new Vector3(601.6656f, 27.92034f, 599.9174f),
                            new Vector3(617.59f, 20.3f, 586.49f)
                        };

    Vector3[] Frm4to5Path = {
                            new Vector3(667.5436f, 33.87511f, 585.2919f),
                            new Vector3(701.0159f, 36.54721f, 585.2565f),
                            new Vector3(740.6f, 29.7f, 585.2f)                            
                        };

    Vector3[] Frm5to6Path = {
                            new Vector3(739.3825f, 32.29688f, 636.7272f),
                            new Vector3(740.519f, 32.29688f, 685.2189f),
                            new Vector3(740.0997f, 32.23438f, 717.1432f),
                            new Vector3(731.2f, 31.1f, 726.8f)
                        };

    Vector3[] Frm6to1Path = {
                            new Vector3(701.4275f, 35.15808f, 735.1324f),
                            new Vector3(657.7685f, 35.33788f, 736.9343f),
                            new Vector3(606.09f, 32.37f, 737.8f)
                        };

    Vector3[] Frm2to1Path = {
                            new Vector3(524f, 33.37f, 752.13f),
                            new Vector3(554.9243f, 38.65977f, 745.7877f),
                            new Vector3(587.0179f, 38.08558f, 740.6461f),
                            new Vector3(606.09f, 32.37f, 737.8f)
                        };

    Vector3[] Frm3to2Path = {
                            new Vector3(535.9f, 22.2f, 680.25f),
                            new Vector3(532.5211f, 30.4547f, 693.4554f),
                            new Vector3(528.3464f, 37.70013f, 718.2417f),
                            new Vector3(524f, 33.37f, 752.13f)
                        };

    Vector3[] Frm4to3Path = {
                            new Vector3(617.59f, 20.3f, 586.49f),
                            new Vector3(601.6656f, 27.92034f, 599.9174f),
                            new Vector3(586.4026f, 33.08756f, 621.8805f),
                            new Vector3(569.6932f, 33.34592f, 641.6904f),
                            new Vector3(550.2275f, 29.72887f, 662.3615f),
                            new Vector3(535.9f, 22.2f, 680.25f)
                        };

    Vector3[] Frm5to4Path = {
                            new Vector3(740.6f, 29.7f, 585.2f),
                            new Vector3(701.0159f, 36.54721f, 585.2565f),
                            new Vector3(667.5436f, 33.87511f, 585.2919f),
                            new Vector3(617.59f, 20.3f, 586.49f)
                       };

    Vector3[] Frm6to5Path = {
                            new Vector3(731.2f, 31.1f, 726.8f),
                            new Vector3(740.0997f, 32.23438f, 717.1432f),
                            new Vector3(740.519f, 32.29688f, 685.2189f),
                            new Vector3(739.3825f, 32.29688f, 636.7272f),
                            new Vector3(740.6f, 29.7f, 585.2f)
                        };

    Vector3[] Frm1to6Path = {
                            new Vector3(606.09f, 32.37f, 737.8f),
                            new Vector3(657.7685f, 35.33788f, 736.9343f),
                            new Vector3(701.4275f, 35.15808f, 735.1324f),
                            new Vector3(731.2f, 31.1f, 726.8f)
                        };

    void Start()
    {
        // An empty result covers both a first run and a missing key. Either way it is replaced
        // below with "1", so tractor 1 is always owned.
        unlockedTractors = PlayerPrefs.GetString("Unlocked Tractors");
        cash = PlayerPrefs.GetInt("Cash");
        cashText.text = cash.ToString();


        if (unlockedTractors == string.Empty)
        {
            unlockedTractors = "1";
            PlayerPrefs.SetString("Unlocked Tractors", unlockedTractors);
        }
    }

    private void Update()
    {
        // Keyboard shortcuts: A steps back and S steps forward, through the same methods the
        // buttons use.
        if (Input.GetKeyUp(KeyCode.A))
        {
            PreviousTractor();
        }

        if (Input.GetKeyUp(KeyCode.S))
        {
            NextTractor();
        }
    }

    void Frm1to2()
    {
        // DOTween moves this transform from wherever it is through the waypoints in straight
        // segments over one second. The other Frm methods below differ only in the path they pass.
        transform.DOPath(Frm1to2Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm2to1()
    {
        transform.DOPath(Frm2to1Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm2to3()
    {
        transform.DOPath(Frm2to3Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm3to2()
    {
        transform.DOPath(Frm3to2Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm3to4()
    {
        transform.DOPath(Frm3to4Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm4to3()
    {
        transform.DOPath(Frm4to3Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm4to5()
    {
        transform.DOPath(Frm4to5Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm5to4()
    {
        transform.DOPath(Frm5to4Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm5to6()
    {
        transform.DOPath(Frm5to6Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm6to5()
    {
        transform.DOPath(Frm6to5Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm6to1()
    {
        transform.DOPath(Frm6to1Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }

    void Frm1to6()
    {
        transform.DOPath(Frm1to6Path, 1f, PathType.Linear, PathMode.Full3D, 10);
    }


    public void NextTractor()
    {
        SoundManager.instance.click.Play();

        // The index is raised before branching, so its new value picks the leg. For example, going
        // from 0 to 1 means moving from stop 1 to stop 2 and showing tractor "2". Going from 5 to
        // 6 wraps the index to 0 and returns along Frm6to1.
        tractorIndex++;

        if (tractorIndex == 1)
        {
            Frm1to2();
            TractorStatus("2");
        }
        else if (tractorIndex == 2)
        {
            Frm2to3();
            TractorStatus("3");
        }

        else if (tractorIndex == 3)
        {
            Frm3to4();
            TractorStatus("4");
        }

        else if (tractorIndex == 4)
        {
            Frm4to5();
            TractorStatus("5");
        }

        else if (tractorIndex == 5)
        {
            Frm5to6();
            TractorStatus("6");
        }

        else if (tractorIndex == 6)
        {
            tractorIndex = 0;
            Frm6to1();
            TractorStatus("1");
        }
    }

    public void PreviousTractor()
    {
        SoundManager.instance.click.Play();

        // This branches on the index before the decrement at the end. For example, at 0 (tractor
        // "1") it sets 6 and tweens to stop 6, and the decrement then leaves 5, which matches
        // tractor "6".
        if (tractorIndex == 1)
        {
            Frm2to1();
            TractorStatus("1");
        }
        else if (tractorIndex == 2)
        {
            Frm3to2();
            TractorStatus("2");
        }

        else if (tractorIndex == 3)
        {
            Frm4to3();
            TractorStatus("3");
        }

        else if (tractorIndex == 4)
        {
            Frm5to4();
            TractorStatus("4");
        }

        else if (tractorIndex == 5)
        {
            Frm6to5();
            TractorStatus("5");
        }

        else if (tractorIndex == 0)
        {
            tractorIndex = 6;
            Frm1to6();
            TractorStatus("6");
        }

        tractorIndex--;
    }

    void TractorStatus(string tractorID)
    {
        // A tractor is owned when its digit appears anywhere in the saved string.
        if (unlockedTractors.Contains(tractorID))
        {
            Debug.Log("Unlocked");
            selectButton.SetActive(true);
            purchaseButton.SetActive(false);
            lockedNotification.SetActive(false);
        }
        else
        {
            Debug.Log("Locked");
            selectButton.SetActive(false);
            purchaseButton.SetActive(true);
            lockedNotification.SetActive(true);
            // The ID text is converted to an int to index prices, so tractor "4" reads prices[4].
            // That value is stored here for BuyTractor and shown in the label.
            selectedTractorPrice = prices[Convert.ToInt32(tractorID)];
            priceText.text = "Buy for\n$" + prices[Convert.ToInt32(tractorID)];
        }


        // The stat bars use fixed fill values per ID and are set whether or not the tractor is
        // owned.
        if (tractorID == "1")
        {
            engine.fillAmount = 0.6f;
            speed.fillAmount = 0.45f;
            steering.fillAmount = 0.7f;
            brakes.fillAmount = 0.4f;
        }

        else if (tractorID == "2")
        {
            engine.fillAmount = 0.7f;
            speed.fillAmount = 0.5f;
            steering.fillAmount = 0.6f;
            brakes.fillAmount = 0.5f;
        }

        else if (tractorID == "3")
        {
            engine.fillAmount = 0.6f;
            speed.fillAmount = 0.5f;
            steering.fillAmount = 0.4f;
            brakes.fillAmount = 0.8f;
        }

        else if (tractorID == "4")
        {
            engine.fillAmount = 0.67f;
            speed.fillAmount = 0.3f;
            steering.fillAmount = 0.75f;
            brakes.fillAmount = 0.4f;
        }

        else if (tractorID == "5")
        {
            engine.fillAmount = 0.6f;
            speed.fillAmount = 0.55f;
            steering.fillAmount = 0.6f;
            brakes.fillAmount = 0.36f;
        }

        else if (tractorID == "6")
        {
            engine.fillAmount = 0.6f;
            speed.fillAmount = 0.6f;
            steering.fillAmount = 0.7f;
            brakes.fillAmount = 0.5f;
        }

    }

    public void BuyTractor()
    {
        // The purchase button is only active while a locked tractor is shown, so this charges the
        // price TractorStatus last stored.
        int tempCash = cash;

        SoundManager.instance.click.Play();

        if (tempCash >= selectedTractorPrice)
        {
            SoundManager.instance.cheers.Play();
            tempCash -= selectedTractorPrice;
            cashText.text = tempCash.ToString();
            cash = tempCash;
            PlayerPrefs.SetInt("Cash", tempCash);
            // tractorIndex + 1 is the same ID that TractorStatus checked. For example, with cash
            // 2000 and price 1500, index 3 saves 500 and turns "1" into "14".
            unlockedTractors += (tractorIndex + 1).ToString();
            PlayerPrefs.SetString("Unlocked Tractors", unlockedTractors);
            lockedNotification.SetActive(false);
            purchaseButton.SetActive(false);
            selectButton.SetActive(true);

            notEnoughCash.GetComponent<Image>().sprite = congo;
            notEnoughCash.GetComponent<Image>().SetNativeSize();
            notEnoughCash.SetTrigger("Show Not Enough Cash");
        }
        else
        {
            SoundManager.instance.error.Play();

            notEnoughCash.GetComponent<Image>().sprite = enoughCashError;
            notEnoughCash.GetComponent<Image>().SetNativeSize();
            notEnoughCash.SetTrigger("Show Not Enough Cash");
        }



    }

    public void SelectTractor()
    {
        SoundManager.instance.click.Play();
        // Passes the zero-based index, not the tractor ID.
        GameManager.instance.tractorMatIndex = tractorIndex;
        GameplayManager.instance.gameplayBlackBG.SetTrigger("Go to Level Select");
        StartCoroutine(GameplayManager.instance.GotoHere("Level Select"));
    }

    public void GoToMenu()
    {
        SoundManager.instance.click.Play();
        // Uses the same fade trigger as SelectTractor; only the scene name given to GotoHere
        // differs.
        GameplayManager.instance.gameplayBlackBG.SetTrigger("Go to Level Select");
        StartCoroutine(GameplayManager.instance.GotoHere("Menu"));
    }


    /// <summary>
    /// Tries providers in order: Unity Ads if the zone is ready, then Heyzap if an incentivized ad
    /// is available, then AdMob rewarded video, and otherwise shows the no-ads popup.
    /// </summary>
    public void ViewAd(string zone = "rewardedVideo")
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhanler;

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
        else if (HZIncentivizedAd.IsAvailable())
        {
            // The Heyzap branch only registers this listener. It shows the ad on an "available"
            // state, shows the no-ads popup on "fetch_failed", and pays on
            // "incentivized_result_complete".
            HZIncentivizedAd.AdDisplayListener listener = delegate (string state, string tag)
            {
                if ("available".Equals(state) && !heyzaponce)
                {
                    HZIncentivizedAd.Show();
                    heyzaponce = true;
                }

                if ("fetch_failed".Equals(state))
                {
                    SoundManager.instance.error.Play();
                    notEnoughCash.GetComponent<Image>().sprite = noAds;
                    notEnoughCash.GetComponent<Image>().SetNativeSize();
                    notEnoughCash.SetTrigger("Show Not Enough Cash");
                }

                if ("incentivized_result_complete".Equals(state))
                {
                    AddCash();
                    SoundManager.instance.cheers.Play();
                }
                
            };

            HZIncentivizedAd.SetDisplayListener(listener);
        }
        else if (admob.Admob.Instance().isRewardedVideoReady())
        {
            // Cash is granted straight after the show call rather than from a completion callback.
            admob.Admob.Instance().showRewardedVideo();
            AddCash();
            SoundManager.instance.cheers.Play();
        }
        else
        {
            SoundManager.instance.error.Play();
            notEnoughCash.GetComponent<Image>().sprite = noAds;
            notEnoughCash.GetComponent<Image>().SetNativeSize();
            notEnoughCash.SetTrigger("Show Not Enough Cash");
        }

        // This runs on every path, including after a Unity Ads show, and requests the next Heyzap
        // incentivized ad that the listener reacts to.
        HZIncentivizedAd.Fetch();
    }


    /// <summary>
    /// Handles the Unity Ads result: only Finished pays out, Skipped does nothing, and Failed shows
    /// the no-ads popup.
    /// </summary>
    void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                AddCash();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                SoundManager.instance.error.Play();
                notEnoughCash.GetComponent<Image>().sprite = noAds;
                notEnoughCash.GetComponent<Image>().SetNativeSize();
                notEnoughCash.SetTrigger("Show Not Enough Cash");
                break;
        }
    }

    void AddCash()
    {
        // Starts from the saved value rather than the cash field, then writes both, so 1200
        // becomes 1700. The reward popup and cheers play here as well as in some callers.
        int tempCash = PlayerPrefs.GetInt("Cash");
        tempCash = tempCash + 500;


        notEnoughCash.GetComponent<Image>().sprite = awarded;
        notEnoughCash.GetComponent<Image>().SetNativeSize();
        notEnoughCash.SetTrigger("Show Not Enough Cash");
        SoundManager.instance.cheers.Play();
        cash = tempCash;
        PlayerPrefs.SetInt("Cash", tempCash);
        cashText.text = tempCash.ToString();


    }


}
