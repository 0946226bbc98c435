/*
 * Checks start-up values, saving and restoring, and how a map view is chosen. StartGame restarts
 * the scene and reads the save, which DataSaveCheckAndCommand writes as key=value lines in
 * GameData.txt under the persistent data path. Values set in Data survive a restart only after
 * that save call. The map, camera position, path points and camera rect depend on the car limit
 * and on whether ads are removed.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void Start_ShowsTheStartingValuesOnMapZeroInTheSystemsLanguage()
    {
        // The UI culture is set before the start, so menu titles come out in German.
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        StartGame();

        Assert.Equal("0 / 6", fishObject.FishCountTxt.text);
        Assert.Equal("6/6", fishObject.EggCountTxt.text);
        Assert.Equal("0", fishObject.FishCoinTextUIList[0].text);
        Assert.True(fishObject.LoadMap_00.activeSelf);
        // The active path gets one point for each path object of map 0.
        Assert.Equal(fishObject.PathObjectList_00.Count, fishObject.PathPointList.Count);
        Assert.Equal(fishObject.CameraPosition_00.transform.position, Get<MainCamera>().mainCamera.transform.position);
        Assert.Equal("Erhöhung der maximalen Anzahl der Fahrzeuge", Get<Laboratory_Menu>().Fish_MaxCount.TitleText.text);
    }

    [Fact]
    public void SaveAndRestore_ANewStartHasTheSameCoinsLimitsLevelsAndCars()
    {
        AddCars(0, 3, 3);
        Data.fishCoin = 123456;
        Data.fishcountLimit = 9;
        Data.eggTimeGap = 4.4f;
        Data.eggToFishLevel_Up = 2;
        Data.OneAuto_Count = 5;
        // Without this save, the restart below would fall back to start values.
        Get<Data>().DataSaveCheckAndCommand();

        StartGame();
        Assert.Equal(new[] { 0, 3, 3 }, Cars().ConvertAll(car => car.fishLevel));
        Assert.Equal(123456, Data.fishCoin);
        Assert.Equal(9, Data.fishcountLimit);
        Assert.Equal(4.4f, Data.eggTimeGap);
        Assert.Equal(2, Data.eggToFishLevel_Up);
        // The top level comes back as 3, the highest of the saved cars, though it was never set.
        Assert.Equal(3, Data.fishLevel);
        Assert.Equal("3 / 9", fishObject.FishCountTxt.text);
        Assert.Equal("5", fishObject.OneAuto_Text.text);
        Assert.Equal("12", fishObject.FishCoinTextUIList[1].text);

        // a save cut short, with a blank line: the start takes what it holds and start values for the rest
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "GameData.txt"), "fishCoin=77\n\nfishLevelList=0\nfishcountLimit=");
        StartGame();
        Assert.Equal(77, Data.fishCoin);
        Assert.Equal(6, Data.fishcountLimit);
        Assert.Equal(new[] { 0 }, Cars().ConvertAll(car => car.fishLevel));
    }

    [Fact]
    public void Save_EverySixtySecondsAndOnANewTopLevel()
    {
        AddCars(0);
        // Nothing is saved before the first sixty seconds have passed.
        Assert.Equal(string.Empty, SavedFile());
        GameScene.Wait(60.1f);
        Assert.Contains("fishLevelList=0", SavedFile());

        // A level-4 car is a new top level, which saves at once without waiting for the timer.
        fishObject.LevelFishInsert_Random(4, false, false);
        Assert.Contains("fishLevel=4", SavedFile());
    }

    [Fact]
    public void View_SetsTheMapsCameraAndPathAndSendsEveryCarBack()
    {
        AddCars(0, 0);
        // Clearing SkyCheck shows that ViewSetting sets it again and moves the car onto the new
        // path.
        Cars()[0].SkyCheck = false;
        Get<MainCamera>().ViewSetting(1);

        Assert.True(fishObject.LoadMap_01.activeSelf);
        Assert.False(fishObject.LoadMap_00.activeSelf);
        Assert.Equal(fishObject.CameraPosition_01.transform.position, Get<MainCamera>().mainCamera.transform.position);
        Assert.Equal(fishObject.PathObjectList_01.Count, fishObject.PathPointList.Count);
        Assert.True(Cars()[0].SkyCheck);
        Assert.Contains(Cars()[0].PathPoint, fishObject.PathPointList);
        // room for the ad banner
        Assert.Equal(150f / Screen.height, Camera.main.rect.y);
    }

    [Fact]
    public void View_NoBannerRoomOnceAdsAreRemoved_AndTheBigMapFromTwentyCars()
    {
        // Removing ads and raising the limit to 20 before the save means the restart uses map 1
        // with no banner room.
        Data.AD_ViewRemove = 1;
        Data.fishcountLimit = 20;
        Get<Data>().DataSaveCheckAndCommand();
        StartGame();

        Assert.Equal(0f, Camera.main.rect.y);
        Assert.Equal(0f, Get<MainCamera>().UI_Camera.rect.y);
        Assert.True(fishObject.LoadMap_01.activeSelf);
        Assert.Equal(fishObject.PathObjectList_01.Count, fishObject.PathPointList.Count);
    }
}
