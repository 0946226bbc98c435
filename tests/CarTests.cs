/*
 * Checks car making, egg refill, coin earning, the coin display, egg hatching, the car shop and
 * sounds. Each test drives FishObject by pressing buttons and running frames through GameScene, on
 * the fresh game GameTest starts. A new save begins with six eggs, a limit of six cars and
 * six-second egg and coin timers, and the expected numbers rest on those values.
 */
using UnityEngine;
using Xunit;

public class CarTests : GameTest
{
    [Fact]
    public void MakeCar_SpendsAnEggAndPutsACarOfTheEggLevelsOnTheTrack()
    {
        GameScene.Press("FishObject.InsertNewEgg", null);
        Assert.Single(Cars());
        Assert.Equal(0, Cars()[0].fishLevel);
        // One of six eggs is spent, so 6 becomes 5, and the track holds one car out of six.
        Assert.Equal("5/6", fishObject.EggCountTxt.text);
        Assert.Equal("1 / 6", fishObject.FishCountTxt.text);
        Assert.True(fishObject.CreateEggPushImg.activeSelf);

        // between the lowest and the highest level, never the same twice running
        Data.eggToFishLevel_Down = 2;
        Data.eggToFishLevel_Up = 4;
        GameScene.Press("FishObject.InsertNewEgg", null);
        GameScene.Press("FishObject.InsertNewEgg", null);
        Assert.InRange(Cars()[1].fishLevel, 2, 4);
        Assert.InRange(Cars()[2].fishLevel, 2, 4);
        Assert.NotEqual(Cars()[1].fishLevel, Cars()[2].fishLevel);
    }

    [Fact]
    public void MakeCar_WithNoEggOrAFullTrack_MakesNothing()
    {
        Data.eggCountNow = 0;
        GameScene.Press("FishObject.InsertNewEgg", null);
        Assert.Empty(Cars());

        // Six level-0 cars fill the limit of six. With coins at 200 the insert is refused and no
        // message shows.
        Data.eggCountNow = 10;
        AddCars(0, 0, 0, 0, 0, 0);
        Data.fishCoin = 200;
        GameScene.Press("FishObject.InsertNewEgg", null);
        Assert.Equal(6, Cars().Count);
        Assert.False(fishObject.CreateEggPushImg.activeSelf);
        Assert.False(Get<DisplayTextPanel>().ActiveStateGet());

        // the "track is full" message while the limit is under 7 and coins over 200
        Data.fishCoin = 201;
        // At 201 coins the message does show, and the egg is not spent: eggCountNow stays at 10.
        GameScene.Press("FishObject.InsertNewEgg", null);
        Assert.Equal(6, Cars().Count);
        Assert.Equal(10, Data.eggCountNow);
        Assert.True(Get<DisplayTextPanel>().AquariumFishFullTextBtn.gameObject.activeSelf);
    }

    [Fact]
    public void EggsRefill_OneEveryGapUpToTheLimit()
    {
        Data.eggCountNow = 4;
        GameScene.Wait(3f);
        // Three seconds is halfway through a six-second gap: 3 / 6 puts the bar at 0.5.
        Assert.InRange(fishObject.EggCountProgress.fillAmount, 0.45f, 0.55f);

        GameScene.Wait(3.1f);
        Assert.Equal("5/6", fishObject.EggCountTxt.text);

        // Counting on from 5, the eggs reach the limit of 6 well inside 12 seconds and stop there,
        // with the bar full.
        GameScene.Wait(12f);
        Assert.Equal(6, Data.eggCountNow);
        Assert.Equal(1f, fishObject.EggCountProgress.fillAmount);
    }

    [Fact]
    public void CarsDriveAndEarn_TheirLevelsCoinsEveryCreateTime_ShownInABubble()
    {
        AddCars(3);
        Vector3 start = Cars()[0].transform.position;
        int value = fishObject.FishEachCoinValue_List[3];

        // Just past the six-second coin time, one payout has landed: 0 plus the level-3 value.
        GameScene.Wait(6.1f);
        Assert.Equal(value, Data.fishCoin);
        Assert.Equal(value.ToString(), fishObject.FishCoinTextUIList[0].text);
        Assert.True(fishObject.FishCoinBubble_List[0].activeSelf);
        Assert.Equal("+" + value, fishObject.FishCoinBubbleClass_List[0].ValueText.text);
        // In the same time the car has moved more than 20 units along its path.
        Assert.True(Vector3.Distance(start, Cars()[0].transform.position) > 20f);

        // The bubble hides again within the next 1.1 seconds.
        GameScene.Wait(1.1f);
        Assert.False(fishObject.FishCoinBubble_List[0].activeSelf);
    }

    [Fact]
    public void CarsEarn_DoubleWhileDoubled_AndNoBubbleInFullScreen()
    {
        AddCars(0);
        fishObject.FishCoin_Double_Set();
        Data.FullSizeScreen = true;
        GameScene.Wait(6.1f);

        // Doubling pays twice the level-0 value. In full-screen mode no bubble object is created
        // at all.
        Assert.Equal(2 * fishObject.FishEachCoinValue_List[0], Data.fishCoin);
        Assert.Empty(fishObject.FishCoinBubble_List);
    }

    [Fact]
    public void CoinText_SplitsUnitsTenThousandsAndHundredMillions()
    {
        // 123456789012 splits into 1234 hundred millions, 5678 ten thousands and 9012 units,
        // listed lowest group first.
        Data.fishCoin = 123456789012;
        fishObject.FishCoinUI_Set();
        Assert.Equal(new[] { "9012", "5678", "1234" }, fishObject.FishCoinTextUIList.ConvertAll(text => text.text));

        Data.fishCoin = 100000005;
        fishObject.FishCoinUI_Set();
        // A middle group of zero shows as empty text rather than 0000.
        Assert.Equal(new[] { "5", "", "1" }, fishObject.FishCoinTextUIList.ConvertAll(text => text.text));

        Data.fishCoin = 1000000000000;
        fishObject.FishCoinUI_Set();
        // 10^12 is 10000 hundred millions, which is more than four digits, so the top group shows
        // 9999+.
        Assert.Equal("9999+", fishObject.FishCoinTextUIList[2].text);
    }

    [Fact]
    public void EggHatching_AnEggSinksTwoSecondsThenBecomesACar()
    {
        // An egg placed at y 5 is still sinking at 1.9 seconds and has hatched by 2.1 seconds.
        GameObject egg = Object.Instantiate(fishObject.FishEgg_Prefab, new Vector3(10f, 5f, 0f), Quaternion.identity);
        GameScene.Wait(1.9f);
        Assert.Empty(Cars());
        Assert.True(egg.transform.position.y < 4.1f);

        GameScene.Wait(0.2f);
        Assert.Single(Cars());
        Assert.False(egg.activeSelf);
        Assert.True(Get<Sound_Control>().EggToButterfly.isPlaying);
    }

    [Fact]
    public void CarShop_OpensWithTheTopLevelUnlocked_AndANewCarRefreshesIt()
    {
        MyFish_3Item firstRow = Get<FishShop_Menu>().MyFish_3ItemList[0];
        Data.fishLevel = 1;
        GameScene.Press("FishShop_Menu.FishShopMenuActive", null);
        Assert.True(Get<FishShop_Menu>().ActiveStateGet());
        // Each row lists three levels: row 0 starts at 1, and row 29 starts at 29 × 3 + 1 = 88.
        Assert.Equal("1", firstRow.LevelTxt_1.text);
        Assert.Equal("88", Get<FishShop_Menu>().MyFish_3ItemList[29].LevelTxt_1.text);
        Assert.False(firstRow.LockImg_1.gameObject.activeSelf);
        // With fishLevel 1, level 1 is open and level 2 is locked. Raising fishLevel and then
        // making a car refreshes the open shop.
        Assert.True(firstRow.LockImg_2.gameObject.activeSelf);

        Data.fishLevel = 2;
        GameScene.Press("FishObject.InsertNewEgg", null);
        Assert.False(firstRow.LockImg_2.gameObject.activeSelf);
    }

    [Fact]
    public void Sounds_EachEventPlaysItsOwnSound()
    {
        Sound_Control sound = Get<Sound_Control>();
        // Each play call starts only its own AudioSource.
        fishObject.BubbleSound_Play();
        Assert.True(sound.BubbleSound.isPlaying);
        Assert.False(sound.WaterTicSound.isPlaying);

        fishObject.WaterTicSound_Play();
        fishObject.FishCreate_False_Play();
        Assert.True(sound.WaterTicSound.isPlaying);
        Assert.True(sound.FishCreate_False.isPlaying);
        Assert.False(sound.FishCreate_True.isPlaying);
    }
}
