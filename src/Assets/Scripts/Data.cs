/*
 * Keeps the game's progress in static fields that other scripts read and change. Awake reads
 * GameData.txt under Application.persistentDataPath as key=value lines, and any key that is
 * missing or empty gets a start value. Start then picks the camera view from fishcountLimit,
 * inserts each saved car level through MainCamera.FishObject, and refreshes its counters and the
 * language. DataSaveCheckAndCommand writes the same keys back. Awake must run before Start, or the
 * saved level list is still empty when Start places the cars. A key added on one side must also be
 * added on the other.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Data : MonoBehaviour
{
    /// <summary>
    /// Start and DataSaveCheckAndCommand reach the car lists only through MainCamera.FishObject, so
    /// this reference must be set before either runs.
    /// </summary>
    public MainCamera MainCamera;
    public Localizing Localizing;

    //물고기(자동차)
    public static int fishCountNow;
    public static int fishcountLimit;
    public static int fishLevel;
    public static long fishCoin;
    public static float fishCoinCreateTime;

    //알(새 자동차)
    public static int eggToFishLevel_Down;
    public static int eggToFishLevel_Up;
    public static int eggCountNow;
    public static int eggcountLimit;
    public static float eggTimeGap;

    //원클릭 매칭
    public static int OneAuto_Count;
    public static int OneAuto_Left_Count;
    public static float AutoCreateTime;

    //보상, 광고, 화면
    public static bool FishCoin_Double;
    public static bool FishCoin_Reward_CoolTime;
    public static bool FullSizeScreen;
    public static bool FinishSavedCheck;
    public static int ReviewCheck;
    public static int AD_ViewRemove;
    public static string saveImgFilePath;

    //저장된 자동차 레벨
    private List<int> savedFishLevelList = new List<int>();
    /// <summary>
    /// Filled by Awake from the file and read through SavedValue; if a key appears twice, the later
    /// line wins.
    /// </summary>
    private Dictionary<string, string> savedValues = new Dictionary<string, string>();

    private string SaveFilePath()
    {
        return Path.Combine(Application.persistentDataPath, "GameData.txt");
    }

    /// <summary>
    /// Returns the stored text for the key, or startValue when the file had none. On a fresh
    /// install the parses below therefore read the defaults, e.g. fishcountLimit becomes 6.
    /// </summary>
    private string SavedValue(string key, string startValue)
    {
        if (savedValues.ContainsKey(key))
        {
            return savedValues[key];
        }
        return startValue;
    }

    //저장된 데이터 읽기 (없으면 시작값)
    void Awake()
    {
        if (File.Exists(SaveFilePath()))
        {
            foreach (string line in File.ReadAllLines(SaveFilePath()))
            {
                // A line with no '=', or with a second '=', splits into a count other than two and
                // is skipped. So is a line with an empty value, which leaves that key on its start
                // value.
                string[] keyValue = line.Split('=');
                if (keyValue.Length == 2 && keyValue[1].Length > 0)
                {
                    savedValues[keyValue[0]] = keyValue[1];
                }
            }
        }

        // int.Parse, long.Parse and float.Parse throw on a stored value that is not a number, so
        // such a value in the file stops Awake here.
        fishcountLimit = int.Parse(SavedValue("fishcountLimit", "6"));
        fishLevel = int.Parse(SavedValue("fishLevel", "0"));
        fishCoin = long.Parse(SavedValue("fishCoin", "0"));
        // Floats are read with the invariant culture, the same one the save writes with, so 5.8
        // parses the same on devices whose culture uses a decimal comma.
        fishCoinCreateTime = float.Parse(SavedValue("fishCoinCreateTime", "6"), CultureInfo.InvariantCulture);
        eggToFishLevel_Down = int.Parse(SavedValue("eggToFishLevel_Down", "0"));
        eggToFishLevel_Up = int.Parse(SavedValue("eggToFishLevel_Up", "0"));
        eggCountNow = int.Parse(SavedValue("eggCountNow", "6"));
        eggcountLimit = int.Parse(SavedValue("eggcountLimit", "6"));
        eggTimeGap = float.Parse(SavedValue("eggTimeGap", "6"), CultureInfo.InvariantCulture);
        OneAuto_Count = int.Parse(SavedValue("OneAuto_Count", "0"));
        OneAuto_Left_Count = int.Parse(SavedValue("OneAuto_Left_Count", "0"));
        AutoCreateTime = float.Parse(SavedValue("AutoCreateTime", "25"), CultureInfo.InvariantCulture);
        ReviewCheck = int.Parse(SavedValue("ReviewCheck", "0"));
        AD_ViewRemove = int.Parse(SavedValue("AD_ViewRemove", "0"));

        // These are not among the saved keys, so every start begins with no car counted, no
        // doubling, no reward cooldown and normal screen size.
        fishCountNow = 0;
        FishCoin_Double = false;
        FishCoin_Reward_CoolTime = false;
        FullSizeScreen = false;
        FinishSavedCheck = false;
        saveImgFilePath = Application.persistentDataPath;

        // fishLevelList is a comma list such as 2,0,3, which gives three entries; an empty or
        // missing value gives no entries and so no cars.
        foreach (string level in SavedValue("fishLevelList", string.Empty).Split(',', System.StringSplitOptions.RemoveEmptyEntries))
        {
            savedFishLevelList.Add(int.Parse(level));
        }
    }

    //게임 시작
    void Start()
    {
        //자동차 20대부터 큰 맵
        if (fishcountLimit >= 20)
        {
            // View 1 applies from a limit of 20 up: 19 keeps view 0 and 20 switches to view 1.
            MainCamera.ViewSetting(1);
        }
        else
        {
            MainCamera.ViewSetting(0);
        }

        // One insert per saved level, in saved order. The counters below are set after the loop so
        // they count every car.
        for (int i = 0; i < savedFishLevelList.Count; i++)
        {
            MainCamera.FishObject.LevelFishInsert_Random(savedFishLevelList[i], false, true);
        }

        MainCamera.FishObject.FishCountUI_Set();
        MainCamera.FishObject.eggCountTextUI_Set();
        MainCamera.FishObject.OneAutoUI_Set();

        Localizing.LanguageSet();
    }

    //게임 상태 저장
    public void DataSaveCheckAndCommand()
    {
        // Only active entries are saved. LevelFishMove_List is read with the same index, so it
        // must hold at least as many entries as LevelFish_List.
        List<string> fishLevelList = new List<string>();
        for (int i = 0; i < MainCamera.FishObject.LevelFish_List.Count; i++)
        {
            if (MainCamera.FishObject.LevelFish_List[i].activeSelf)
            {
                fishLevelList.Add(MainCamera.FishObject.LevelFishMove_List[i].fishLevel.ToString());
            }
        }

        // One line per key, in the format Awake reads. Floats use the invariant culture, and the
        // level list is joined with commas, e.g. a single level-2 car gives fishLevelList=2.
        string[] lines =
        {
            "fishcountLimit=" + fishcountLimit,
            "fishLevel=" + fishLevel,
            "fishCoin=" + fishCoin,
            "fishCoinCreateTime=" + fishCoinCreateTime.ToString(CultureInfo.InvariantCulture),
            "eggToFishLevel_Down=" + eggToFishLevel_Down,
            "eggToFishLevel_Up=" + eggToFishLevel_Up,
            "eggCountNow=" + eggCountNow,
            "eggcountLimit=" + eggcountLimit,
            "eggTimeGap=" + eggTimeGap.ToString(CultureInfo.InvariantCulture),
            "OneAuto_Count=" + OneAuto_Count,
            "OneAuto_Left_Count=" + OneAuto_Left_Count,
            "AutoCreateTime=" + AutoCreateTime.ToString(CultureInfo.InvariantCulture),
            "ReviewCheck=" + ReviewCheck,
            "AD_ViewRemove=" + AD_ViewRemove,
            "fishLevelList=" + string.Join(",", fishLevelList)
        };

        // The folder is created before the write so that a first save works; WriteAllLines then
        // replaces the whole file.
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllLines(SaveFilePath(), lines);
    }
}
