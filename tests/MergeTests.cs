/*
 * Checks how cars merge, either by touch or by the auto button, by driving the scene through
 * GameTest helpers and then reading the shared Data values and UI fields. A touch merge needs two
 * taps in order: the first tap chooses a car and the second pairs it with another car of the same
 * level. An auto merge spends one count to pair cars by itself. Tests wait about eight seconds so
 * the merge can finish before the asserts.
 */
using UnityEngine;
using Xunit;

public class MergeTests : GameTest
{
    [Fact]
    public void MergeByTouch_TwoCarsOfOneLevelBecomeOneOfTheNext()
    {
        // Two egg presses place two cars of the same level, so the pair below can merge into level
        // 1.
        GameScene.Press("FishObject.InsertNewEgg", null);
        GameScene.Press("FishObject.InsertNewEgg", null);
        // The first tap only chooses the car, shown by its bubble and the catch sound.
        GameScene.TapCar(0);
        Assert.NotNull(Cars()[0].BubbleObject);
        Assert.True(Get<Sound_Control>().FishCatchSound.isPlaying);

        // The second tap on a same-level car sets matchFish, which starts the merge.
        GameScene.TapCar(1);
        Assert.NotNull(Cars()[1].matchFish);
        GameScene.Wait(8f);

        Assert.Single(Cars());
        Assert.Equal(1, Cars()[0].fishLevel);
        // "1 / 6" is the cars left over the starting limit of 6, and one touch merge leaves the
        // gauge at 0.1.
        Assert.Equal("1 / 6", fishObject.FishCountTxt.text);
        Assert.Equal(0.1f, fishObject.OneAutoFrontImg.fillAmount);
        // a new top level
        Assert.Equal(1, Data.fishLevel);
        Assert.Equal("1", Get<Boast_Menu>().FishLevelText.text);
        Assert.True(Get<DisplayTextPanel>().CreateBaseFishTextBtn.gameObject.activeSelf);
    }

    [Fact]
    public void MergeByTouch_DifferentLevelsFail_ResettingTheGauge()
    {
        AddCars(0, 1);
        // A preset gauge count shows that a failed merge clears it to zero and empties the fill.
        Data.OneAuto_Left_Count = 5;
        Merge(0, 1);

        Assert.Equal(2, Cars().Count);
        Assert.Null(Cars()[0].matchFish);
        Assert.Equal(0, Data.OneAuto_Left_Count);
        Assert.Equal(0f, fishObject.OneAutoFrontImg.fillAmount);
    }

    [Fact]
    public void MergeByTouch_TappingTheChosenCarAgainOrNothingDropsTheChoice()
    {
        AddCars(0, 0);
        GameScene.TapCar(0);
        // Tapping the chosen car a second time drops the choice instead of pairing it with itself.
        GameScene.TapCar(0);
        Assert.Null(fishObject.catchFish_01_Object);
        Assert.Null(Cars()[0].BubbleObject);

        GameScene.TapCar(0);
        // A tap at a point with no car also drops the choice.
        GameScene.Tap(0f, 500f);
        Assert.Null(fishObject.catchFish_01_Object);
        Assert.Null(Cars()[0].BubbleObject);
    }

    [Fact]
    public void MergeByTouch_NewTopLevelsShowTheirMessages_AndTheFinalCarHasNoNext()
    {
        DisplayTextPanel panel = Get<DisplayTextPanel>();
        // The top level is set to 6 first, so merging two 6s gives 7, a new top level, and shows
        // the level-up message.
        Data.fishLevel = 6;
        AddCars(6, 6);
        Merge(0, 1);
        Assert.Equal(7, Cars()[0].fishLevel);
        Assert.True(panel.LevelUpTextBtn.gameObject.activeSelf);

        Data.fishLevel = 87;
        AddCars(87, 87);
        // Indices 1 and 2 are used because car 0 is still the 7 from the first merge.
        Merge(1, 2);
        Assert.Equal(88, Data.fishLevel);
        Assert.True(panel.FinalLevelTextBtn.gameObject.activeSelf);

        AddCars(88);
        // Merging two level-88 cars gives nothing, so the list stays 7, 88, 88.
        Merge(1, 2);
        Assert.Equal(new[] { 7, 88, 88 }, Cars().ConvertAll(car => car.fishLevel));
    }

    [Fact]
    public void AutoMerge_PairsTwoCarsOfOneLevel_SpendingACount()
    {
        AddCars(0, 0);
        Data.OneAuto_Count = 2;
        // With a count of 2, one press spends one count and shows "1".
        GameScene.Press("FishObject.OneAuto_Btn_OnClick", null);
        Assert.Equal("1", fishObject.OneAuto_Text.text);
        Assert.True(Get<Sound_Control>().OneAutoCommand.isPlaying);

        GameScene.Wait(8f);
        Assert.Single(Cars());
        Assert.Equal(1, Cars()[0].fishLevel);
        // an auto merge does not fill the gauge
        Assert.Equal(0, Data.OneAuto_Left_Count);
    }

    [Fact]
    public void AutoMerge_TakesTheChosenCarFirst_AndKeepsTheCountWithNoPairOrDoesNothingWithNoCount()
    {
        AddCars(0, 1);
        Data.OneAuto_Count = 1;
        // When no pair of equal levels exists, the count is kept and no car is matched.
        GameScene.Press("FishObject.OneAuto_Btn_OnClick", null);
        Assert.Equal(1, Data.OneAuto_Count);
        Assert.Null(Cars()[0].matchFish);

        AddCars(0, 1);
        // The chosen car is taken first, so car 0 stays unmatched and the last count is spent.
        GameScene.TapCar(2);
        GameScene.Press("FishObject.OneAuto_Btn_OnClick", null);
        Assert.Equal(0, Data.OneAuto_Count);
        Assert.Null(Cars()[0].matchFish);
        Assert.NotNull(Cars()[2].matchFish);
        Assert.NotNull(Cars()[3].matchFish);

        // With no count left, the press changes nothing.
        GameScene.Press("FishObject.OneAuto_Btn_OnClick", null);
        Assert.Null(Cars()[0].matchFish);
    }

    [Fact]
    public void AutoMerge_CountsRefillEveryCreateTimeUpTo99()
    {
        // One count comes back after 25.1 seconds.
        GameScene.Wait(25.1f);
        Assert.Equal(1, Data.OneAuto_Count);
        Assert.Equal("1", fishObject.OneAuto_Text.text);

        Data.OneAuto_Count = 98;
        // 50.1 seconds would bring two counts, but the count stops at 99 and both fill images show
        // full.
        GameScene.Wait(50.1f);
        Assert.Equal(99, Data.OneAuto_Count);
        Assert.Equal(1f, fishObject.OneAutoTimeImg.fillAmount);
        Assert.Equal(1f, fishObject.OneAutoFrontImg.fillAmount);
    }
}
