/*
 * Base class for the game tests. Each instance starts the game once, on a new save folder, with
 * fixed network, ad, culture and random settings. It offers helpers to read the save, list and add
 * cars, merge two cars and find scene components. Parallel runs are turned off because the game
 * keeps its state in static fields and Application settings that all tests share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game on the example's scene, with its saved data in a folder of its own.
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// A new Guid per test instance keeps each test's save apart from the others; Dispose deletes
    /// the folder.
    /// </summary>
    readonly string saveFolder = Path.Combine(Path.GetTempPath(), "IdleCarMergeTest_" + Guid.NewGuid().ToString("N"));
    protected FishObject fishObject;

    protected GameTest()
    {
        Application.persistentDataPath = saveFolder;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.quit = false;
        Application.openedURL = null;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        // A fixed seed makes UnityEngine.Random give the same sequence on every run.
        UnityEngine.Random.InitState(7);
        StartGame();
    }

    // a new start of the game, reading what was saved
    protected void StartGame()
    {
        GameScene.Build();
        Engine.Frame(GameScene.FrameTime);
        fishObject = GameScene.Get<FishObject>();
    }

    protected string SavedFile()
    {
        // The same file name Data uses; a missing file reads as an empty string.
        string path = Path.Combine(saveFolder, "GameData.txt");
        return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
    }

    protected static List<FishMove> Cars()
    {
        return GameScene.Cars();
    }

    protected void AddCars(params int[] levels)
    {
        foreach (int level in levels)
        {
            fishObject.LevelFishInsert_Random(level, false, false);
        }
        // The counts are refreshed once, after all the inserts.
        fishObject.FishCountUI_Set();
    }

    protected static void Merge(int first, int second)
    {
        GameScene.TapCar(first);
        GameScene.TapCar(second);
        GameScene.Wait(8f);
    }

    protected static T Get<T>() where T : Component
    {
        return GameScene.Get<T>();
    }

    public void Dispose()
    {
        if (Directory.Exists(saveFolder))
        {
            Directory.Delete(saveFolder, true);
        }
    }
}
