/*
 * Runs the reward panel in one of two modes: coins for watching a rewarded video ad, or a request
 * for a store review. A finished ad adds the rewarded coin value to Data.fishCoin and refreshes
 * the coin display. The review path opens the store page, then stores and saves the review flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Reward_Menu : MonoBehaviour
{
    public Data DataControl;
    public FishObject FishObject;
    public Text CoinAskText, CoinRewardYesText, CoinRewardCloseText, ReviewAskText, ReviewRewardYesText;

    //true : 광고 보고 코인, false : 리뷰 부탁
    public void Reward_SetActive(bool coinReward)
    {
        CoinAskText.gameObject.SetActive(coinReward);
        CoinRewardYesText.gameObject.SetActive(coinReward);
        ReviewAskText.gameObject.SetActive(!coinReward);
        ReviewRewardYesText.gameObject.SetActive(!coinReward);

        gameObject.SetActive(true);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // A skipped or failed viewing gives nothing.
            Data.fishCoin += (long)FishObject.MovieRewardCoin_Value_Get(true);
            FishObject.FishCoinUI_Set();
        }
    }

    public void CoinRewardYesBtn_OnClick()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Advertisement.Show("rewardedVideo", options);
        }

        // The panel closes whether or not an ad could be shown.
        Reward_Menu_Close();
    }

    public void ReviewRewardYesBtn_OnClick()
    {
        Application.OpenURL("market://details?id=com.example.carmerge");

        Data.ReviewCheck = 1;
        DataControl.DataSaveCheckAndCommand();

        Reward_Menu_Close();
    }

    public void Reward_Menu_Close()
    {
        gameObject.SetActive(false);
    }
}
