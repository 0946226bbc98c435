/*
 * Drives a laboratory upgrade panel in which each row shows a price and a before-and-after value
 * computed from fields of the static Data class. Each purchase handler checks a cap and the coin
 * balance, deducts the price, changes Data and redraws its row. Prices come from
 * CoinValueByLevel_Set, which stores the final price in the row's LaboratoryItem.CoinValue, so a
 * click charges exactly what its row last displayed. Two rows instead play a rewarded video
 * through Unity Ads, and AD_Type records which one started it so HandleShowResult knows what to
 * grant. LaboratoryMenuActive redraws every row before showing the panel, and the close button
 * saves before hiding it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Laboratory_Menu : MonoBehaviour
{
    public AdMob AdMob;
    public UI_Control UI_Control;
    public FishObject FishObject;

    public Text MainLevelText;

    /// <summary>
    /// One row per upgrade; each row's CoinValue is overwritten whenever that row is redrawn.
    /// </summary>
    public LaboratoryItem FishCoin_Double;
    public LaboratoryItem FishCoin_Reward;
    public LaboratoryItem Fish_MaxCount;
    public LaboratoryItem FishCoin_Time;
    public LaboratoryItem Auto_Time;
    public LaboratoryItem FishEgg_MaxCount;
    public LaboratoryItem FishEgg_Time;
    public LaboratoryItem FishLevel_Max;
    public LaboratoryItem FishLevel_Min;

    /// <summary>
    /// Scratch values shared by the pricing and display methods; they carry no meaning between
    /// calls.
    /// </summary>
    private int CoinValue_int;
    private float CoinValue_float;
    private int NowLevel;
    /// <summary>
    /// Set to 0 by the doubling click and to 1 by the reward click, then read later in the ad
    /// callback.
    /// </summary>
    private int AD_Type;
    /// <summary>
    /// Highest eggToFishLevel_Up allowed at the current fish level; both methods that read it
    /// recompute it first.
    /// </summary>
    private int FishLevel_Max_GapValue;

    /// <summary>
    /// Compounds firstValue by levelUnitValue once per level, switching to 1.1 per level once the
    /// running price reaches 5,000,000, then writes the display and the stored price to the row.
    /// Example: 200 at level 2 with 1.23 gives 200*1.23*1.23 = 302.58, shown with the coin sprite
    /// as 302. A level of 0 or below leaves firstValue unchanged.
    /// </summary>
    private void CoinValueByLevel_Set(float firstValue, int level, float levelUnitValue, LaboratoryItem LaboratoryItem)
    {
        CoinValue_float = firstValue;

        for (int i = 1; i <= level; i++)
        {
            if (CoinValue_float < 5000000f)
            {
                CoinValue_float *= levelUnitValue;
            }
            else
            {
                CoinValue_float *= 1.1f;
            }
        }

        // 금액 표시
        if (CoinValue_float < 10000)
        {
            LaboratoryItem.UpgradeBtnValueImg.sprite = UI_Control.Coin5Img;
            // Below 10000 the price is truncated rather than rounded, so 302.58 is charged as 302.
            CoinValue_int = (int)CoinValue_float;
            LaboratoryItem.UpgradeBtnValueText.text = CoinValue_int.ToString();
        }
        else
        {
            // Prices of 10000 or more are shown with the gem sprite in units of 10000. For
            // example, 123456 displays as 12 and is charged as 120000, so the stored price is the
            // rounded figure, not the computed one.
            LaboratoryItem.UpgradeBtnValueImg.sprite = UI_Control.Gem5Img;
            CoinValue_int = Mathf.RoundToInt(CoinValue_float / 10000f);
            LaboratoryItem.UpgradeBtnValueText.text = CoinValue_int.ToString();
            CoinValue_int *= 10000;
        }

        // 금액 갱신
        LaboratoryItem.CoinValue = CoinValue_int;
    }

    /// <summary>
    /// Shows the doubling button only when Data.FishCoin_Double is false, the device has a network
    /// connection and a rewarded video is loaded; offline or with no ad ready, the reward row is
    /// greyed out as well.
    /// </summary>
    public void FishCoin_Double_Set()
    {
        if (Data.FishCoin_Double == true)
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(false);
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(false);
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(false);
        }
        else if (!Advertisement.IsReady("rewardedVideo"))
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(false);
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(false);
        }
        else
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(false);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Redraws the reward row, whose amount comes from FishObject.MovieRewardCoin_Value_Get(false)
    /// and is rounded the same way as upgrade prices. Its button is enabled only when
    /// Data.FishCoin_Reward_CoolTime is false, the device is online and an ad is ready; offline or
    /// with no ad, both ad rows are greyed out.
    /// </summary>
    public void FishCoin_Reward_Set()
    {
        CoinValue_float = FishObject.MovieRewardCoin_Value_Get(false);

        if (CoinValue_float < 10000)
        {
            FishCoin_Reward.UpgradeBtnValueImg.sprite = UI_Control.Coin5Img;
            CoinValue_int = (int)CoinValue_float;
            FishCoin_Reward.UpgradeBtnValueText.text = "+ " + CoinValue_int.ToString();
        }
        else
        {
            FishCoin_Reward.UpgradeBtnValueImg.sprite = UI_Control.Gem5Img;
            CoinValue_int = Mathf.RoundToInt(CoinValue_float / 10000f);
            FishCoin_Reward.UpgradeBtnValueText.text = "+ " + CoinValue_int.ToString();
            CoinValue_int *= 10000;
        }

        //금액 갱신
        FishCoin_Reward.CoinValue = CoinValue_int;

        if (Data.FishCoin_Reward_CoolTime == true)
        {
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(false);
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(false);
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(false);
        }
        else if (!Advertisement.IsReady("rewardedVideo"))
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(false);
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(false);
        }
        else
        {
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// The level is the fish limit above a base of 6, capped at 29 (a limit of 35). Levels 0–3 are
    /// priced from 200 growing by 1.23; from level 4 the curve restarts at 700 growing by 1.8, so a
    /// limit of 10 costs 700 and a limit of 11 costs 1260.
    /// </summary>
    private void Fish_MaxCount_Set()
    {
        NowLevel = Data.fishcountLimit - 6;

        if (NowLevel >= 29)
        {
            Fish_MaxCount.ContentText.text = "35";
            Fish_MaxCount.FullBtnImage.gameObject.SetActive(true);
            Fish_MaxCount.UpgradeBtn.SetActive(false);
        }
        else
        {
            if (NowLevel < 4)
            {
                CoinValueByLevel_Set(200f, NowLevel, 1.23f, Fish_MaxCount);
            }
            else
            {
                CoinValueByLevel_Set(700f, (NowLevel - 4), 1.8f, Fish_MaxCount);
            }

            // Shows the current and next limit, for example 10 -> 11.
            Fish_MaxCount.ContentText.text = Data.fishcountLimit.ToString() + " -> " + (Data.fishcountLimit + 1).ToString();
            Fish_MaxCount.FullBtnImage.gameObject.SetActive(false);
            Fish_MaxCount.UpgradeBtn.SetActive(true);
        }
    }
    private void FishCoin_Time_Set()
    {
        // Each purchase lowers the interval by 0.2 from 6, so the level is the rounded number of
        // steps taken: 5.0 gives 5. Rounding absorbs the drift left by repeated float subtraction.
        NowLevel = Mathf.RoundToInt((6f - Data.fishCoinCreateTime) / 0.2f);

        if (NowLevel >= 20)
        {
            // Snaps the interval to exactly 2 so drift cannot carry it past the floor.
            Data.fishCoinCreateTime = 2f;
            FishCoin_Time.ContentText.text = "2.0";
            FishCoin_Time.FullBtnImage.gameObject.SetActive(true);
            FishCoin_Time.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200f, NowLevel, 1.82f, FishCoin_Time);
            // F1 prints one decimal, for example 5.0 -> 4.8.
            FishCoin_Time.ContentText.text = string.Format("{0:F1}", (Data.fishCoinCreateTime)) + " -> " + string.Format("{0:F1}", (Data.fishCoinCreateTime - 0.2f));
            FishCoin_Time.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Time.UpgradeBtn.SetActive(true);
        }
    }
    private void Auto_Time_Set()
    {
        // The interval starts at 25 and drops 0.3 per purchase down to 10, which is level 50; an
        // interval of 22 gives level 10.
        NowLevel = Mathf.RoundToInt((25f - Data.AutoCreateTime) / 0.3f);

        if (NowLevel >= 50)
        {
            Data.AutoCreateTime = 10f;
            Auto_Time.ContentText.text = "10.0";
            Auto_Time.FullBtnImage.gameObject.SetActive(true);
            Auto_Time.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200f, NowLevel, 1.39f, Auto_Time);
            Auto_Time.ContentText.text = string.Format("{0:F1}", (Data.AutoCreateTime)) + " -> " + string.Format("{0:F1}", (Data.AutoCreateTime - 0.3f));
            Auto_Time.FullBtnImage.gameObject.SetActive(false);
            Auto_Time.UpgradeBtn.SetActive(true);
        }
    }
    private void FishEgg_MaxCount_Set()
    {
        // The egg limit above a base of 6, capped at 44 (a limit of 50) and priced from 200
        // growing by 1.47.
        NowLevel = Data.eggcountLimit - 6;

        if (NowLevel >= 44)
        {
            FishEgg_MaxCount.ContentText.text = "50";
            FishEgg_MaxCount.FullBtnImage.gameObject.SetActive(true);
            FishEgg_MaxCount.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200f, NowLevel, 1.47f, FishEgg_MaxCount);

            FishEgg_MaxCount.ContentText.text = Data.eggcountLimit.ToString() + " -> " + (Data.eggcountLimit + 1).ToString();
            FishEgg_MaxCount.FullBtnImage.gameObject.SetActive(false);
            FishEgg_MaxCount.UpgradeBtn.SetActive(true);
        }
    }
    private void FishEgg_Time_Set()
    {
        // The egg interval starts at 6 and drops 0.2 per purchase down to 1 (level 25); like the
        // other timers, it is snapped to its floor when reached.
        NowLevel = Mathf.RoundToInt((6f - Data.eggTimeGap) / 0.2f);

        if (NowLevel >= 25)
        {
            Data.eggTimeGap = 1f;
            FishEgg_Time.ContentText.text = "1.0";
            FishEgg_Time.FullBtnImage.gameObject.SetActive(true);
            FishEgg_Time.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200f, NowLevel, 1.72f, FishEgg_Time);
            FishEgg_Time.ContentText.text = string.Format("{0:F1}", (Data.eggTimeGap)) + " -> " + string.Format("{0:F1}", (Data.eggTimeGap - 0.2f));
            FishEgg_Time.FullBtnImage.gameObject.SetActive(false);
            FishEgg_Time.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Raises eggToFishLevel_Up, capped at 77 and also at the fish level minus 6 (minus 7 from fish
    /// level 70). At fish level 20 the ceiling is 14, so at 14 the price still shows but the
    /// disabled image replaces the button until the fish level rises.
    /// </summary>
    private void FishLevel_Max_Set()
    {
        NowLevel = Data.eggToFishLevel_Up;

        if (Data.fishLevel <= 69)
        {
            FishLevel_Max_GapValue = Data.fishLevel - 6;
        }
        else
        {
            FishLevel_Max_GapValue = Data.fishLevel - 7;
        }

        if (NowLevel >= 77)
        {
            // DisableBtnImage is hidden explicitly because the other branches of this row toggle
            // it.
            FishLevel_Max.ContentText.text = "77";
            FishLevel_Max.FullBtnImage.gameObject.SetActive(true);
            FishLevel_Max.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Max.UpgradeBtn.SetActive(false);
        }
        else if (NowLevel >= FishLevel_Max_GapValue)
        {
            CoinValueByLevel_Set(1000f, NowLevel, 1.147f, FishLevel_Max);
            FishLevel_Max.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Max.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Max.DisableBtnImage.gameObject.SetActive(true);
            FishLevel_Max.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(1000f, NowLevel, 1.147f, FishLevel_Max);
            FishLevel_Max.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Max.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Max.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Max.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Raises eggToFishLevel_Down, capped at 71 and at eggToFishLevel_Up minus 6, so once it
    /// reaches that gap only raising the upper row unlocks it. Prices start at 2500 with the same
    /// 1.147 growth as the upper row.
    /// </summary>
    private void FishLevel_Min_Set()
    {
        NowLevel = Data.eggToFishLevel_Down;

        if (NowLevel >= 71)
        {
            FishLevel_Min.ContentText.text = "71";
            FishLevel_Min.FullBtnImage.gameObject.SetActive(true);
            FishLevel_Min.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Min.UpgradeBtn.SetActive(false);
        }
        else if (NowLevel >= (Data.eggToFishLevel_Up - 6))
        {
            CoinValueByLevel_Set(2500f, NowLevel, 1.147f, FishLevel_Min);
            FishLevel_Min.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Min.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Min.DisableBtnImage.gameObject.SetActive(true);
            FishLevel_Min.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(2500f, NowLevel, 1.147f, FishLevel_Min);
            FishLevel_Min.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Min.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Min.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Min.UpgradeBtn.SetActive(true);
        }
    }


    /// <summary>
    /// Unity Ads result callback. A finished doubling video calls FishObject.FishCoin_Double_Set,
    /// and a finished reward video adds the stored amount to the coins and calls FishObject's
    /// cool-down setter. Skipped and failed results grant nothing and only redraw the row, so its
    /// button reflects whether another ad is ready.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if (AD_Type == 0)
        {
            switch (result)
            {
                case ShowResult.Finished:

                    FishObject.FishCoin_Double_Set();
                    FishCoin_Double_Set();
                    break;

                case ShowResult.Skipped:

                    FishCoin_Double_Set();
                    break;

                case ShowResult.Failed:

                    FishCoin_Double_Set();
                    break;
            }
        }
        else
        {
            switch (result)
            {
                case ShowResult.Finished:

                    // Uses the value stored by FishCoin_Reward_Set, the same figure the row
                    // displayed.
                    Data.fishCoin += FishCoin_Reward.CoinValue;

                    FishObject.FishCoinUI_Set();
                    FishObject.FishCoin_Reward_CoolTime_Set();
                    // Redrawn last so the row reads whatever state the two FishObject calls left
                    // in Data.
                    FishCoin_Reward_Set();
                    break;

                case ShowResult.Skipped:

                    FishCoin_Reward_Set();
                    break;

                case ShowResult.Failed:

                    FishCoin_Reward_Set();
                    break;
            }
        }
    }


    /// <summary>
    /// If no ad is loaded, the click only redraws both ad rows, which then show as disabled.
    /// </summary>
    public void FishCoin_Double_OnClick()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            UI_Control.Sound_Control.ButtonPushSound_Play();

            // Must be set before Show, since the callback reads it to decide the reward.
            AD_Type = 0;

            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            FishCoin_Double_Set();
            FishCoin_Reward_Set();
        }
    }
    public void FishCoin_Reward_OnClick()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            UI_Control.Sound_Control.ButtonPushSound_Play();

            AD_Type = 1;

            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            FishCoin_Double_Set();
            FishCoin_Reward_Set();
        }
    }
    /// <summary>
    /// Every purchase handler follows the same order: cap check, balance check, sound, deduct the
    /// row's stored price, refresh the coin display, apply the upgrade, then redraw the row so the
    /// next price comes from the new level. A failed check returns silently with no sound.
    /// </summary>
    public void Fish_MaxCount_OnClick()
    {
        if (Data.fishcountLimit >= 35)
        {
            return;
        }

        if (Data.fishCoin < Fish_MaxCount.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= Fish_MaxCount.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.fishcountLimit++;

        // The limit only moves up by one, so this camera call happens once, when the limit reaches
        // exactly 20.
        if (Data.fishcountLimit == 20)
        {
            FishObject.DataControl.MainCamera.ViewSetting(1);
        }

        FishObject.FishCountUI_Set();

        Fish_MaxCount_Set();
    }
    public void FishCoin_Time_OnClick()
    {
        // Compared against 2.1 rather than 2 so float drift from repeated 0.2 steps cannot allow a
        // purchase past the floor.
        if (Data.fishCoinCreateTime <= 2.1f)
        {
            return;
        }

        if (Data.fishCoin < FishCoin_Time.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= FishCoin_Time.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.fishCoinCreateTime -= 0.2f;

        FishCoin_Time_Set();
    }
    public void Auto_Time_OnClick()
    {
        // Same tolerance as the coin timer, against the floor of 10.
        if (Data.AutoCreateTime <= 10.1f)
        {
            return;
        }

        if (Data.fishCoin < Auto_Time.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= Auto_Time.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.AutoCreateTime -= 0.3f;

        Auto_Time_Set();
    }
    public void FishEgg_MaxCount_OnClick()
    {
        if (Data.eggcountLimit >= 50)
        {
            return;
        }


        if (Data.fishCoin < FishEgg_MaxCount.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= FishEgg_MaxCount.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.eggcountLimit++;

        FishObject.eggCountTextUI_Set();

        FishEgg_MaxCount_Set();
    }
    public void FishEgg_Time_OnClick()
    {
        // Same tolerance check, against the floor of 1.
        if (Data.eggTimeGap <= 1.1f)
        {
            return;
        }

        if (Data.fishCoin < FishEgg_Time.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= FishEgg_Time.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.eggTimeGap -= 0.2f;

        FishEgg_Time_Set();
    }
    public void FishLevel_Max_OnClick()
    {
        // Recomputes the ceiling from the current fish level rather than trusting the last redraw,
        // which may predate a level change.
        if (Data.fishLevel <= 69)
        {
            FishLevel_Max_GapValue = Data.fishLevel - 6;
        }
        else
        {
            FishLevel_Max_GapValue = Data.fishLevel - 7;
        }

        if (Data.eggToFishLevel_Up >= 77)
        {
            return;
        }

        if (Data.eggToFishLevel_Up >= FishLevel_Max_GapValue)
        {
            return;
        }

        if (Data.fishCoin < FishLevel_Max.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= FishLevel_Max.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.eggToFishLevel_Up++;

        FishLevel_Max_Set();

        // The lower row is redrawn too, because its ceiling depends on eggToFishLevel_Up.
        FishLevel_Min_Set();
    }
    public void FishLevel_Min_OnClick()
    {
        if (Data.eggToFishLevel_Down >= 71)
        {
            return;
        }

        // A purchase is allowed only while the lower value is below the upper minus 6, so it can
        // reach that gap but never pass it; this matches the disabled state drawn by
        // FishLevel_Min_Set.
        if (Data.eggToFishLevel_Down >= (Data.eggToFishLevel_Up - 6))
        {
            return;
        }

        if (Data.fishCoin < FishLevel_Min.CoinValue)
        {
            return;
        }

        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= FishLevel_Min.CoinValue;

        FishObject.FishCoinUI_Set();

        Data.eggToFishLevel_Down++;

        FishLevel_Min_Set();
    }
    

    /// <summary>
    /// Every row is redrawn before activation so prices and button states match the current Data
    /// and ad availability.
    /// </summary>
    public void LaboratoryMenuActive()
    {
        MainLevelText.text = Data.fishLevel.ToString();
        FishCoin_Double_Set();
        FishCoin_Reward_Set();
        Fish_MaxCount_Set();
        FishCoin_Time_Set();
        Auto_Time_Set();
        FishEgg_MaxCount_Set();
        FishEgg_Time_Set();
        FishLevel_Max_Set();
        FishLevel_Min_Set();

        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Calls DataControl.DataSaveCheckAndCommand before hiding, so upgrades bought in the panel go
    /// through that save step.
    /// </summary>
    public void ColseBtn_OnClick()
    {
        FishObject.DataControl.DataSaveCheckAndCommand();

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reports the panel's own active flag (activeSelf), not whether it is active in the hierarchy.
    /// </summary>
    public bool ActiveStateGet()
    {
        return this.gameObject.activeSelf;
    }
}
