/*
 * Checks the upgrade menu and its two ad rewards. Coins sets Data.fishCoin and then opens the
 * menu. The tests reopen the menu after each change to Data, so the prices and button states shown
 * follow the new values. Full and Disabled tell an item's end state by an image shown where the
 * upgrade button was hidden. Tests change Data fields directly and press On Click handlers through
 * GameScene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LaboratoryTests : GameTest
{
    Laboratory_Menu laboratory => Get<Laboratory_Menu>();

    void Coins(long coins)
    {
        Data.fishCoin = coins;
        GameScene.Press("Laboratory_Menu.LaboratoryMenuActive", null);
    }

    static bool Full(LaboratoryItem item)
    {
        // An item at its maximum shows the full image in place of the upgrade button.
        return item.FullBtnImage.gameObject.activeSelf && !item.UpgradeBtn.activeSelf;
    }

    static bool Disabled(LaboratoryItem item)
    {
        // A refused item shows the disabled image in place of the upgrade button.
        return item.DisableBtnImage.gameObject.activeSelf && !item.UpgradeBtn.activeSelf;
    }

    [Fact]
    public void Laboratory_AnUpgradeTakesItsPriceAndChangesItsValue_CloseSaves()
    {
        Coins(1000);
        Assert.True(laboratory.ActiveStateGet());
        // The first car-limit step, from 6 to 7, costs 200 and is paid in coins.
        Assert.Equal("200", laboratory.Fish_MaxCount.UpgradeBtnValueText.text);
        Assert.Same(Get<UI_Control>().Coin5Img, laboratory.Fish_MaxCount.UpgradeBtnValueImg.sprite);

        GameScene.Press("Laboratory_Menu.Fish_MaxCount_OnClick", null);
        // 1000 - 200 = 800, and the units group shows it at once.
        Assert.Equal(800, Data.fishCoin);
        Assert.Equal("800", fishObject.FishCoinTextUIList[0].text);
        Assert.Equal(7, Data.fishcountLimit);
        // The text shows the current value and the next one.
        Assert.Equal("7 -> 8", laboratory.Fish_MaxCount.ContentText.text);
        Assert.Equal("0 / 7", fishObject.FishCountTxt.text);

        GameScene.Press("Laboratory_Menu.ColseBtn_OnClick", null);
        Assert.False(laboratory.ActiveStateGet());
        // Closing the menu writes the save file.
        Assert.Contains("fishcountLimit=7", SavedFile());
    }

    [Fact]
    public void Laboratory_EachOtherUpgradeChangesItsOwnValue()
    {
        Data.fishLevel = 20;
        Data.eggToFishLevel_Up = 7;
        Coins(100000);
        GameScene.Press("Laboratory_Menu.FishCoin_Time_OnClick", null);
        GameScene.Press("Laboratory_Menu.Auto_Time_OnClick", null);
        GameScene.Press("Laboratory_Menu.FishEgg_MaxCount_OnClick", null);
        GameScene.Press("Laboratory_Menu.FishEgg_Time_OnClick", null);
        GameScene.Press("Laboratory_Menu.FishLevel_Max_OnClick", null);
        GameScene.Press("Laboratory_Menu.FishLevel_Min_OnClick", null);

        // The time upgrades step down: coin time from 6 to 5.8, auto time from 25 to 24.7 and egg
        // gap from 6 to 5.8.
        Assert.Equal(5.8f, Data.fishCoinCreateTime, 3);
        Assert.Equal(24.7f, Data.AutoCreateTime, 3);
        Assert.Equal(7, Data.eggcountLimit);
        Assert.Equal("6/7", fishObject.EggCountTxt.text);
        Assert.Equal(5.8f, Data.eggTimeGap, 3);
        Assert.Equal(8, Data.eggToFishLevel_Up);
        Assert.Equal(1, Data.eggToFishLevel_Down);
        // The cost adds up to four 200-coin steps, plus the top egg level raised from 7 at 1000 ×
        // 1.147^7 cut to an int, plus 2500 for the bottom level.
        Assert.Equal(100000 - 200 - 200 - 200 - 200 - (int)(1000 * System.Math.Pow(1.147, 7)) - 2500, Data.fishCoin);
    }

    [Fact]
    public void Laboratory_TooFewCoinsDoNothing_AndBigPricesShowInTenThousands()
    {
        // One coin short of 200 changes nothing and keeps the coins.
        Coins(199);
        GameScene.Press("Laboratory_Menu.Fish_MaxCount_OnClick", null);
        Assert.Equal(6, Data.fishcountLimit);
        Assert.Equal(199, Data.fishCoin);

        Data.fishcountLimit = 16;
        Coins(19999);
        // At a limit of 16 the price is 20000 coins. It shows as 2 with the gem image, that is, in
        // ten thousands.
        Assert.Equal("2", laboratory.Fish_MaxCount.UpgradeBtnValueText.text);
        Assert.Same(Get<UI_Control>().Gem5Img, laboratory.Fish_MaxCount.UpgradeBtnValueImg.sprite);
        GameScene.Press("Laboratory_Menu.Fish_MaxCount_OnClick", null);
        Assert.Equal(16, Data.fishcountLimit);

        // Exactly the price is enough, and it leaves 0.
        Coins(20000);
        GameScene.Press("Laboratory_Menu.Fish_MaxCount_OnClick", null);
        Assert.Equal(17, Data.fishcountLimit);
        Assert.Equal(0, Data.fishCoin);
    }

    [Fact]
    public void Laboratory_EachMaximumShowsFull()
    {
        // Each value is set to its maximum, with fishLevel 88 and six levels between the two egg
        // levels.
        Data.fishcountLimit = 35;
        Data.fishCoinCreateTime = 2f;
        Data.AutoCreateTime = 10f;
        Data.eggcountLimit = 50;
        Data.eggTimeGap = 1f;
        Data.fishLevel = 88;
        Data.eggToFishLevel_Up = 77;
        Data.eggToFishLevel_Down = 71;
        Coins(long.MaxValue / 2);

        LaboratoryItem[] items = { laboratory.Fish_MaxCount, laboratory.FishCoin_Time, laboratory.Auto_Time, laboratory.FishEgg_MaxCount, laboratory.FishEgg_Time, laboratory.FishLevel_Max, laboratory.FishLevel_Min };
        // Times show one decimal, e.g. 2.0.
        string[] contents = { "35", "2.0", "10.0", "50", "1.0", "77", "71" };
        for (int i = 0; i < items.Length; i++)
        {
            Assert.True(Full(items[i]), contents[i]);
            Assert.Equal(contents[i], items[i].ContentText.text);
        }

        // Pressing at the maximum leaves the values unchanged, even with plenty of coins.
        GameScene.Press("Laboratory_Menu.Fish_MaxCount_OnClick", null);
        GameScene.Press("Laboratory_Menu.FishLevel_Max_OnClick", null);
        Assert.Equal(35, Data.fishcountLimit);
        Assert.Equal(77, Data.eggToFishLevel_Up);
    }

    [Fact]
    public void Laboratory_TopLevelLockedUntilTheCarsAllowIt_BottomLevelKeptSixUnderTheTop()
    {
        // With fishLevel 6 and the top egg level at 0, the raise is refused. At fishLevel 7 one
        // raise goes through, and with the top level now at 1 the button is refused again.
        Data.fishLevel = 6;
        Coins(100000);
        Assert.True(Disabled(laboratory.FishLevel_Max));
        GameScene.Press("Laboratory_Menu.FishLevel_Max_OnClick", null);
        Assert.Equal(0, Data.eggToFishLevel_Up);

        Data.fishLevel = 7;
        Coins(100000);
        Assert.False(Disabled(laboratory.FishLevel_Max));
        GameScene.Press("Laboratory_Menu.FishLevel_Max_OnClick", null);
        Assert.Equal(1, Data.eggToFishLevel_Up);
        Assert.True(Disabled(laboratory.FishLevel_Max));

        // With the top level at 6 and the bottom at 0, raising the bottom would leave fewer than
        // six levels between them, so it stays at 0.
        Data.eggToFishLevel_Up = 6;
        Coins(100000);
        Assert.True(Disabled(laboratory.FishLevel_Min));
        GameScene.Press("Laboratory_Menu.FishLevel_Min_OnClick", null);
        Assert.Equal(0, Data.eggToFishLevel_Down);
    }

    [Fact]
    public void Laboratory_TwentyCarsSwitchToTheBigMap()
    {
        // Going from 19 to 20 crosses the big-map threshold also used in Data.Start. The existing
        // car moves onto the second map's path.
        AddCars(0);
        Data.fishcountLimit = 19;
        Coins(1000000);
        GameScene.Press("Laboratory_Menu.Fish_MaxCount_OnClick", null);

        Assert.True(fishObject.LoadMap_01.activeSelf);
        Assert.False(fishObject.LoadMap_00.activeSelf);
        Assert.Equal(fishObject.PathObjectList_01.Count, fishObject.PathPointList.Count);
        Assert.True(Cars()[0].SkyCheck);
    }

    [Fact]
    public void AdRewards_DoubleCoinsForFiveMinutes_OrTheRewardsCoinsWithACoolDown()
    {
        // Zero coins, because neither ad reward costs any.
        Coins(0);
        GameScene.Press("Laboratory_Menu.FishCoin_Double_OnClick", null);
        Assert.True(Data.FishCoin_Double);
        Assert.True(fishObject.FishCoinDouble_Img.activeSelf);
        Assert.True(Disabled(laboratory.FishCoin_Double));

        GameScene.Press("Laboratory_Menu.FishCoin_Reward_OnClick", null);
        Assert.Equal((long)fishObject.MovieRewardCoin_Value_Get(false), Data.fishCoin);
        Assert.True(fishObject.FishCoin_Reward_CoolTime_Progress.gameObject.activeSelf);
        Assert.True(Disabled(laboratory.FishCoin_Reward));

        // Doubling lasts 300 seconds: it is still on at 299 and off after 300.1, and by then both
        // ad buttons are offered again.
        GameScene.Wait(299f);
        Assert.True(Data.FishCoin_Double);
        GameScene.Wait(1.1f);
        Assert.False(Data.FishCoin_Double);
        Assert.False(fishObject.FishCoinDouble_Img.activeSelf);
        Assert.True(laboratory.FishCoin_Double.UpgradeBtn.activeSelf);
        Assert.True(laboratory.FishCoin_Reward.UpgradeBtn.activeSelf);
    }

    [Fact]
    public void AdRewards_NotReadyNoInternetSkippedOrFailed_GiveNothing()
    {
        // An ad that is not ready disables both rewards, and pressing them gives nothing.
        Advertisement.ready = false;
        Coins(0);
        Assert.True(Disabled(laboratory.FishCoin_Double));
        Assert.True(Disabled(laboratory.FishCoin_Reward));
        GameScene.Press("Laboratory_Menu.FishCoin_Double_OnClick", null);
        GameScene.Press("Laboratory_Menu.FishCoin_Reward_OnClick", null);
        Assert.False(Data.FishCoin_Double);
        Assert.Equal(0, Data.fishCoin);

        Advertisement.ready = true;
        // No network also disables both rewards.
        Application.internetReachability = NetworkReachability.NotReachable;
        Coins(0);
        Assert.True(Disabled(laboratory.FishCoin_Double));
        Assert.True(Disabled(laboratory.FishCoin_Reward));

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // A skipped or failed ad gives no reward and leaves the reward button offered, with no
        // cooldown.
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Advertisement.result = result;
            GameScene.Press("Laboratory_Menu.FishCoin_Double_OnClick", null);
            GameScene.Press("Laboratory_Menu.FishCoin_Reward_OnClick", null);
            Assert.False(Data.FishCoin_Double);
            Assert.Equal(0, Data.fishCoin);
            Assert.True(laboratory.FishCoin_Reward.UpgradeBtn.activeSelf);
        }
    }
}
