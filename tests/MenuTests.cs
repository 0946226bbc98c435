/*
 * Checks the lucky plane, the reward question it can lead to, the message panel, the back key with
 * the quit menu, the recommend buttons and the language texts. Planes are hit by tapping at their
 * position. HitPlanesUntil repeats plane rounds because the third-tap result varies, and the seed
 * set in GameTest keeps those rounds the same on every run. Ads, network and the opened address
 * are controlled through the Advertisement and Application fields.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : GameTest
{
    static void TapPlane()
    {
        // The plane's x and z are passed as the tap's two coordinates.
        Vector3 position = Get<LuckyItem>().transform.position;
        GameScene.Tap(position.x, position.z);
    }

    // planes come and are tapped three times until the given outcome shows
    static void HitPlanesUntil(Func<bool> outcome)
    {
        // Runs at most 100 rounds and stops as soon as the outcome shows; the assert after the
        // loop fails the test if it never does.
        for (int i = 0; i < 100 && !outcome(); i++)
        {
            Get<LuckyItem>().InsertLuckyItem();
            TapPlane();
            TapPlane();
            TapPlane();
        }
        Assert.True(outcome());
    }

    [Fact]
    public void LuckyPlane_AppearsAndThreeTapsGiveItsCoins()
    {
        // With the network off, the asserts below expect the third tap to pay coins directly.
        Application.internetReachability = NetworkReachability.NotReachable;
        LuckyItem plane = Get<LuckyItem>();
        // The plane has appeared within 61 seconds.
        GameScene.Wait(61f);
        Assert.True(plane.gameObject.activeSelf);

        TapPlane();
        TapPlane();
        // After two taps hitCount reads 1, and a particle effect is playing.
        Assert.Equal(1, plane.hitCount);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<ParticleSystem>(false), particle => particle.isPlaying);

        TapPlane();
        Assert.False(plane.gameObject.activeSelf);
        // The third tap hides the plane and shows 100. The coins are added only by the time the
        // value display closes, within 1.3 seconds.
        Assert.Equal("100", Get<LuckItemValue>().ValueText.text);
        GameScene.Wait(1.3f);
        Assert.Equal(100, Data.fishCoin);
        Assert.False(Get<LuckItemValue>().gameObject.activeSelf);
    }

    [Fact]
    public void LuckyPlane_LeavesAfterFifteenSeconds_AndNeverComesInFullScreen()
    {
        LuckyItem plane = Get<LuckyItem>();
        plane.InsertLuckyItem();
        // The plane is still there at 14.9 seconds and gone by 54.9.
        GameScene.Wait(14.9f);
        Assert.True(plane.gameObject.activeSelf);
        GameScene.Wait(40f);
        Assert.False(plane.gameObject.activeSelf);

        // In full-screen mode no plane comes during 240 seconds.
        Data.FullSizeScreen = true;
        GameScene.Wait(240f);
        Assert.False(plane.gameObject.activeSelf);
    }

    [Fact]
    public void LuckyPlane_ThirdTapOffersTheCoinAdOrTheReviewAsTheBranchesChoose()
    {
        Reward_Menu reward = Get<Reward_Menu>();
        // The first question to appear here is the coin one.
        HitPlanesUntil(() => reward.gameObject.activeSelf);
        Assert.True(reward.CoinAskText.gameObject.activeSelf);
        reward.Reward_Menu_Close();

        // no review before level 6, no coin ad while none is ready: only coins
        Advertisement.ready = false;
        // Twenty rounds that pay coins only, each checking that no question opened.
        for (int i = 0; i < 20; i++)
        {
            HitPlanesUntil(() => Get<LuckItemValue>().gameObject.activeSelf);
            Assert.False(reward.gameObject.activeSelf);
        }

        // From fishLevel 6 the review question can come, and with no ad ready it is the one shown.
        Data.fishLevel = 6;
        HitPlanesUntil(() => reward.gameObject.activeSelf);
        Assert.True(reward.ReviewAskText.gameObject.activeSelf);
        Assert.False(reward.CoinAskText.gameObject.activeSelf);
        reward.Reward_Menu_Close();

        // with both to offer, either question comes
        Advertisement.ready = true;
        // With both possible, each question shows in some round.
        HitPlanesUntil(() => reward.gameObject.activeSelf && reward.ReviewAskText.gameObject.activeSelf);
        reward.Reward_Menu_Close();
        HitPlanesUntil(() => reward.gameObject.activeSelf && reward.CoinAskText.gameObject.activeSelf);
    }

    [Fact]
    public void RewardMenu_CoinYesWatchesTheAdAndGivesTheRewardCoins()
    {
        Reward_Menu reward = Get<Reward_Menu>();
        // Reward_SetActive(true) opens the coin question.
        reward.Reward_SetActive(true);
        GameScene.Press("Reward_Menu.CoinRewardYesBtn_OnClick", null);

        // This reward is MovieRewardCoin_Value_Get(true), while the upgrade menu's reward uses
        // false.
        long coins = (long)fishObject.MovieRewardCoin_Value_Get(true);
        Assert.Equal(coins, Data.fishCoin);
        Assert.Equal(coins.ToString(), fishObject.FishCoinTextUIList[0].text);
        Assert.False(reward.gameObject.activeSelf);

        // A skipped ad leaves the coins unchanged.
        Advertisement.result = ShowResult.Skipped;
        reward.Reward_SetActive(true);
        GameScene.Press("Reward_Menu.CoinRewardYesBtn_OnClick", null);
        Assert.Equal(coins, Data.fishCoin);
    }

    [Fact]
    public void RewardMenu_ReviewYesOpensTheStorePageAndIsSaved_NoCloses()
    {
        Reward_Menu reward = Get<Reward_Menu>();
        reward.Reward_SetActive(false);
        // No closes the menu without setting ReviewCheck.
        GameScene.Press("Reward_Menu.Reward_Menu_Close", null);
        Assert.False(reward.gameObject.activeSelf);
        Assert.Equal(0, Data.ReviewCheck);

        reward.Reward_SetActive(false);
        // Yes opens a store page, sets ReviewCheck to 1 and saves it at once.
        GameScene.Press("Reward_Menu.ReviewRewardYesBtn_OnClick", null);
        Assert.StartsWith("market://details?id=", Application.openedURL);
        Assert.Equal(1, Data.ReviewCheck);
        Assert.Contains("ReviewCheck=1", SavedFile());
        Assert.False(reward.gameObject.activeSelf);
    }

    [Fact]
    public void MessagePanel_ShowsOneMessageAndClosesAfterItsTime()
    {
        DisplayTextPanel panel = Get<DisplayTextPanel>();
        // Message 0 shows only its own button, plays the panel animation and closes after 10
        // seconds.
        GameScene.Press("DisplayTextPanel.DisplayTextPanelActive", "0");
        Assert.True(panel.FirstClickTextBtn.gameObject.activeSelf);
        Assert.False(panel.LevelUpTextBtn.gameObject.activeSelf);
        Assert.True(panel.GetComponent<Animation>().isPlaying);
        GameScene.Wait(9.9f);
        Assert.True(panel.ActiveStateGet());
        GameScene.Wait(0.2f);
        Assert.False(panel.ActiveStateGet());

        GameScene.Press("DisplayTextPanel.DisplayTextPanelActive", "4");
        // The close button hides the panel before its time is up.
        GameScene.Press("DisplayTextPanel.DisplayTextPanel_Close", null);
        Assert.False(panel.ActiveStateGet());
    }

    [Fact]
    public void MessagePanel_EachMessageHasItsOwnTime()
    {
        DisplayTextPanel panel = Get<DisplayTextPanel>();
        UnityEngine.UI.Button[] buttons = { panel.FirstClickTextBtn, panel.AquariumFishFullTextBtn, panel.CreateBaseFishTextBtn, panel.ViewSizeTextBtn, panel.FinalLevelTextBtn, panel.LevelUpTextBtn };
        // The times follow the button order: 10, 3, 10, 5, 300 and 300 seconds.
        float[] times = { 10f, 3f, 10f, 5f, 300f, 300f };
        for (int index = 0; index < times.Length; index++)
        {
            GameScene.Press("DisplayTextPanel.DisplayTextPanelActive", index.ToString());
            for (int other = 0; other < buttons.Length; other++)
            {
                Assert.Equal(other == index, buttons[other].gameObject.activeSelf);
            }
            // Each panel is checked 0.2 seconds before its time and 0.1 seconds after.
            GameScene.Wait(times[index] - 0.2f);
            Assert.True(panel.ActiveStateGet());
            GameScene.Wait(0.3f);
            Assert.False(panel.ActiveStateGet());
        }
    }

    [Fact]
    public void BackKey_ClosesTheOpenPanel_ElseAsksToQuit_AndYesSavesAndQuits()
    {
        Finish_Menu finish = Get<Finish_Menu>();
        GameScene.Press("Laboratory_Menu.LaboratoryMenuActive", null);
        // Back first closes the open upgrade menu, and closing it also saves.
        GameScene.Back();
        Assert.False(Get<Laboratory_Menu>().ActiveStateGet());
        Assert.Contains("fishcountLimit=6", SavedFile());
        Assert.False(finish.ActiveStateGet());

        // With nothing open, Back opens the quit menu, and a second Back closes it.
        GameScene.Back();
        Assert.True(finish.ActiveStateGet());
        GameScene.Back();
        Assert.False(finish.ActiveStateGet());

        GameScene.Back();
        AddCars(2);
        // Yes saves the car list, hides the banner and quits.
        GameScene.Press("Finish_Menu.FinishYesBtn_OnClick", null);
        Assert.Contains("fishLevelList=2", SavedFile());
        Assert.False(Get<AdMob>().BannerShow);
        Assert.True(Application.quit);
    }

    [Fact]
    public void BackKey_ClosesTheCarShop_AndFinishNoCloses_AndRecommendsOpenTheirPages()
    {
        GameScene.Press("FishShop_Menu.FishShopMenuActive", null);
        // Back closes the car shop without opening the quit menu.
        GameScene.Back();
        Assert.False(Get<FishShop_Menu>().ActiveStateGet());
        Assert.False(Get<Finish_Menu>().ActiveStateGet());

        GameScene.Press("Finish_Menu.Finish_Menu_SetActive", null);
        // No closes the quit menu, and the game keeps running.
        GameScene.Press("Finish_Menu.Finish_Menu_Close", null);
        Assert.False(Get<Finish_Menu>().ActiveStateGet());
        Assert.False(Application.quit);

        // The argument picks which page opens; 1 and 50 open different pages.
        GameScene.Press("Finish_Menu.Recommend_Btn_OnClick", "1");
        Assert.Equal("market://details?id=com.example.game2", Application.openedURL);
        GameScene.Press("Finish_Menu.Recommend_Btn_OnClick", "50");
        Assert.Equal("market://details?id=com.example.game5", Application.openedURL);
    }

    [Fact]
    public void Language_EveryMenuTextInTheChosenLanguage()
    {
        Laboratory_Menu laboratory = Get<Laboratory_Menu>();
        Purchase_Menu purchase = Get<Purchase_Menu>();
        // A Korean UI culture makes LanguageSet put Korean texts in every menu.
        CultureInfo.CurrentUICulture = new CultureInfo("ko-KR");
        GameScene.Press("Localizing.LanguageSet", null);
        Assert.Equal("자동차 최대수 증가", laboratory.Fish_MaxCount.TitleText.text);
        Assert.Equal("종료하시겠습니까?", Get<Finish_Menu>().FinishAskText.text);
        Assert.Equal("구 매", purchase.PurchaseItemList[0].PurchaseBtnText.text);

        string[] quitTexts = new string[7];
        SystemLanguage[] languages = { SystemLanguage.Korean, SystemLanguage.Japanese, SystemLanguage.German, SystemLanguage.French, SystemLanguage.Russian, SystemLanguage.ChineseTraditional, SystemLanguage.English };
        for (int i = 0; i < languages.Length; i++)
        {
            // LanguageSetByCode takes a SystemLanguage name. In each of the seven languages, the
            // first purchase button shows the same caption as the ad-removal item, and the cloud
            // notice is not empty.
            GameScene.Press("Localizing.LanguageSetByCode", languages[i].ToString());
            quitTexts[i] = Get<Finish_Menu>().FinishAskText.text;
            Assert.Equal(purchase.AD_NO_Item.PurchaseBtnText.text, purchase.PurchaseItemList[0].PurchaseBtnText.text);
            Assert.NotEqual(string.Empty, Get<Option_Menu>().CloudNoticeText.text);
        }
        // All seven quit questions differ, and the English one comes last.
        Assert.Equal(7, new System.Collections.Generic.HashSet<string>(quitTexts).Count);
        Assert.Equal("Are you sure you want to quit?", quitTexts[6]);
    }
}
