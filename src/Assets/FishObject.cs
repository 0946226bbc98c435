/*
 * Runs the fish tank's spawning, reward and timer logic around the static Data fields, which hold
 * the counts, limits, levels and coin totals that other components share. Fish, appear and jump
 * particles, bubbles, catch rings and coin popups each sit in lists and are reused when an entry
 * is inactive or has stopped playing, so a new object is instantiated only when no idle one
 * exists. Eggs go through InsertNewEgg or LevelFishInsertFromEgg, which draw a level and call
 * LevelFishInsert; FishCountUI_Set then recounts what is active. Update runs the countdowns for
 * autosave, egg refill, coin doubling, reward cooldown, lucky items and one-click charges, and
 * OneAuto_Btn_OnClick spends a charge to pair two idle fish of the same level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishObject : MonoBehaviour
{
    //가리기용
    public GameObject LoadMap_00;
    public GameObject LoadMap_01;

    public GameObject CameraPosition_00;
    public GameObject CameraPosition_01;

    //base
    public Data DataControl;
    public Sound_Control Sound_Control;
    public GameObject CreateEggPushImg;

    //등장물고기 경로
    public List<GameObject> PathObjectList_00 = new List<GameObject>();
    public List<GameObject> PathObjectList_01 = new List<GameObject>();
    /// <summary>
    /// Path points for spawned fish; LevelFishInsert gives each fish a random index below this
    /// list's Count through PathPoint_Set.
    /// </summary>
    public List<Vector3> PathPointList = new List<Vector3>();

    public FishShop_Menu FishShop_Menu;
    /// <summary>
    /// Handed to every newly instantiated FishMove as its FishObject reference, so the fish reach
    /// this component through it.
    /// </summary>
    public FishObject fishObject;
    public Laboratory_Menu Laboratory_Menu;
    public Boast_Menu Boast_Menu;
    public LuckyItem LuckyItem;

    //물고기 코인
    public List<int> FishEachCoinValue_List;

    //Fish & Egg 관리
    public List<GameObject> LevelFish_List = new List<GameObject>();
    /// <summary>
    /// Parallel lists: entry i of LevelFish_List, LevelFishMove_List and LevelFishLevelNum_List
    /// describe one fish. Only LevelFishInsert appends to them, always to all three together, and
    /// nothing here removes entries; a hidden fish stays as an inactive entry and is reused for a
    /// later fish of the same level.
    /// </summary>
    public List<FishMove> LevelFishMove_List = new List<FishMove>();
    private List<int> LevelFishLevelNum_List = new List<int>();
    public List<GameObject> LevelFishPrefab_List;
    /// <summary>
    /// Scratch fields reused across calls instead of locals; their values mean nothing between
    /// calls.
    /// </summary>
    FishMove insertFishMove;
    GameObject insertFishInstantiate;
    int rightTemp;
    float MovieRewardCoin_Value;
    int MovieRewardCoin_Level;

    //물고기 생성
    Vector3 newFishPosition;
    Quaternion insertFishRotation;
    int randomInt;
    int randomFishLevel;
    /// <summary>
    /// Level of the previous random egg draw, shared by both egg paths so two draws in a row never
    /// give the same level when a choice exists; -1 lets the first draw pass.
    /// </summary>
    private int randomFishLevel_Last = -1;
    Vector3 scaleVector_2_1 = new Vector3(2.1f, 2.1f, 2.1f);

    //신규 물고기 알림
    public DisplayTextPanel DisplayTextPanel;

    //연상된 물고기 레벨
    public GameObject FishEgg_Prefab;
    /// <summary>
    /// Counted together with active fish in FishCountUI_Set, so active eggs take up room under
    /// fishcountLimit.
    /// </summary>
    public List<GameObject> FishEggList = new List<GameObject>();
    private Vector3 insertEggPosition = new Vector3(-2f, 0f, 0f);
    /// <summary>
    /// Pending fish for OneAuto_Btn_OnClick: when set, the next click first looks for a partner of
    /// its level, then clears these fields.
    /// </summary>
    public GameObject catchFish_01_Object;
    public FishMove catchFish_01_FishMove;
    public int catchFish_01_Level;

    //파티클
    public ParticleSystem appearParticle_Prefab;
    private ParticleSystem AppearParticleInstance;
    /// <summary>
    /// Pool for appear effects; an entry is free once its particle system is no longer playing.
    /// </summary>
    private List<ParticleSystem> AppearParticleList = new List<ParticleSystem>();
    public ParticleSystem jumpParticle_Prefab_00;
    public ParticleSystem jumpParticle_Prefab_01;
    public ParticleSystem jumpParticle_Prefab_02;
    private ParticleSystem jumpParticle_Prefab;
    private List<ParticleSystem> jumpParticleList_00 = new List<ParticleSystem>();
    private List<ParticleSystem> jumpParticleList_01 = new List<ParticleSystem>();
    private List<ParticleSystem> jumpParticleList_02 = new List<ParticleSystem>();
    /// <summary>
    /// Points at one of the three jump pools chosen in jumpParticleInstanceSet, together with
    /// jumpParticle_Prefab.
    /// </summary>
    private List<ParticleSystem> jumpParticleList;
    private ParticleSystem jumpParticleInstance;
    public GameObject bubble_Prefab;
    private List<GameObject> BubbleList = new List<GameObject>();
    public GameObject catchedRound_Prefab;
    /// <summary>
    /// Pool of catch-ring markers that OneAuto_Btn_OnClick attaches to both fish of a pair.
    /// </summary>
    private List<GameObject> CatchedRoundList = new List<GameObject>();

    //FishCoin Bubble
    public GameObject FishCoinBubblePrefab;
    private GameObject FishCoinBubbleInstantiate;
    private FishCoinBubble FishCoinBubbleClass;
    /// <summary>
    /// Parallel to FishCoinBubble_List: index i holds the FishCoinBubble component of popup i, so
    /// the text can be set without a GetComponent call on reuse.
    /// </summary>
    public List<GameObject> FishCoinBubble_List = new List<GameObject>();
    public List<FishCoinBubble> FishCoinBubbleClass_List = new List<FishCoinBubble>();

    //물고기 코인 더블
    public GameObject FishCoinDouble_Img;
    public Image FishCoinDoubleProgress;
    /// <summary>
    /// Shared full length, in seconds, of both the coin-double window and the reward cooldown; the
    /// progress bars show left time divided by this value.
    /// </summary>
    private float coolTimeFullValue = 300f; //5분
    public Image FishCoin_Double_CoolTime_Progress;
    float FishCoin_Double_LeftTime;
    /// <summary>
    /// Seconds left on the reward cooldown; Update counts it down only while
    /// Data.FishCoin_Reward_CoolTime is set.
    /// </summary>
    float FishCoin_Reward_CoolTime_LeftTime;
    public Image FishCoin_Reward_CoolTime_Progress;

    //알 카운트 Time
    public Image EggCountProgress;
    public Text EggCountTxt;
    /// <summary>
    /// Counts up toward Data.eggTimeGap; Update resets it when an egg is added or the egg stock is
    /// full.
    /// </summary>
    private float eggLeftTime;

    //공용
    float deltaTime;

    //데이터자동저장
    private float dataSaveLeftTime = 60f;

    //원클릭 매칭용
    private float OneAutoTime_LeftTime;
    int ScreenSizePushCount;

    //물고기 카운트
    public Image FishCountProgress;
    public Text FishCountTxt;
    int FishCount;

    //물고기코인
    public List<Text> FishCoinTextUIList;
    /// <summary>
    /// Scratch values for splitting the coin total into display units in FishCoinUI_Set.
    /// </summary>
    long fishCoin_quotient;
    long fishCoin_remainder;

    //원클릭매칭
    public Image OneAutoTimeImg;
    public Image OneAutoFrontImg;
    public Text OneAuto_Text;

    //원클릭 물고기레벨
    int fishlevel_temp;

    //오토 체크 배열 만들기
    int[] OneAutoCheckList_00 = new int[88];
    /// <summary>
    /// Indexed by fish level: slot 00 holds the list index of the first idle fish of that level and
    /// slot 01 the second, -1 meaning none. Levels 0 to 87 get a slot; higher levels are skipped by
    /// the bounds check in OneAuto_Btn_OnClick.
    /// </summary>
    int[] OneAutoCheckList_01 = new int[88];
    int mainFish_Index;
    int subFish_Index;

    //럭키아이템
    private float luckItemInsertLeftTime_up = 2f * 60f;
    /// <summary>
    /// The next lucky item is scheduled a random 60 to 120 seconds ahead; the first one comes after
    /// 60 seconds.
    /// </summary>
    private float luckItemInsertLeftTime_down = 60f;
    private float luckItemInsertLeftTime = 60f;

    void Start()
    {
        // Shows the saved fish count before any recount; FishCountUI_Set refreshes it later from
        // the active objects.
        FishCountTxt.text = Data.fishCountNow.ToString() + " / " + Data.fishcountLimit.ToString();
        FishCountProgress.fillAmount = (float)Data.fishCountNow / Data.fishcountLimit;

        FishCoinUI_Set();
    }

    public void BubbleSound_Play()
    {
        Sound_Control.BubbleSound_Play();
    }
    public void FishCreate_False_Play()
    {
        Sound_Control.FishCreate_False_Play();
    }
    public void WaterTicSound_Play()
    {
        Sound_Control.WaterTicSound_Play();
    }

    public float MovieRewardCoin_Value_Get(bool FromView)
    {
        // Middle level between the egg bounds, rounded down by the int cast; with Down 2 and Up 7,
        // (7 - 2) / 2f = 2.5 gives 2, so level 4. That level indexes FishEachCoinValue_List, the
        // per-level coin value that LevelFishInsert also copies into each new fish.
        MovieRewardCoin_Level = Data.eggToFishLevel_Down + (int)((Data.eggToFishLevel_Up - Data.eggToFishLevel_Down) / 2f);
        //중급레벨의 회당 코인 * 보유한계 * (60초/1회 생성시간)
        MovieRewardCoin_Value = (float)FishEachCoinValue_List[MovieRewardCoin_Level] * Data.fishcountLimit * (60f / Data.fishCoinCreateTime);

        // The base is coins per cycle times the fish limit times cycles per minute: a value of 10,
        // a limit of 10 and a 5 second cycle give 10 * 10 * 12 = 1200, then 5400 with FromView or
        // 4800 without.
        if (FromView)
        {
            MovieRewardCoin_Value *= 4.5f;
        }
        else
        {
            MovieRewardCoin_Value *= 4f;
        }

        // Payouts under 1000 are raised to 1000, so early levels still get a fixed minimum.
        if (MovieRewardCoin_Value < 1000f)
        {
            MovieRewardCoin_Value = 1000f;
        }

        return MovieRewardCoin_Value;
    }

    public void LevelFishInsert_Random(int level, bool appearParticle, bool gameDataLoad)
    {
        // Draws x and z inside the MainCamera min/max box at y 0; the box is in its own frame, so
        // the rotation and offset below map the point into the world.
        newFishPosition.x = Random.Range(MainCamera.CarPosition_Min.x, MainCamera.CarPosition_Max.x);
        newFishPosition.y = 0f;
        newFishPosition.z = Random.Range(MainCamera.CarPosition_Min.z, MainCamera.CarPosition_Max.z);

        newFishPosition = MainCamera.CarPosition_Rotation * newFishPosition;
        newFishPosition += MainCamera.CarPosition_Delta;
        // Random yaw only; Random.Range with float bounds can return 359 itself, so headings cover
        // 0 to 359 degrees.
        insertFishRotation = Quaternion.Euler(0f, Random.Range(0f, 359f), 0f);
        // The bool from LevelFishInsert is discarded, so a level with no prefab spawns nothing and
        // the caller is not told.
        LevelFishInsert(level, newFishPosition, insertFishRotation, appearParticle, gameDataLoad);
    }

    public bool LevelFishInsert(int level, Vector3 position, Quaternion rotation, bool appearParticle, bool gameDataLoad)
    {
        // Levels without a prefab are rejected before any state changes, so Data.fishLevel cannot
        // rise past the prefab list.
        if (LevelFishPrefab_List.Count <= level)
        {
            return false;
        }

        //등장 물고기 중 최신을 보관
        if (level > Data.fishLevel)
        {
            // A new highest level is stored and saved at once, then announced: levels 1, 7 to 9
            // and 88 get their own notice, and every new highest level plays the sound and updates
            // Boast_Menu.
            Data.fishLevel = level;
            DataControl.DataSaveCheckAndCommand();

            //새 물고기 텍스트 갱신
            if (level == 1)
            {
                DisplayTextPanel.DisplayTextPanelActive(2);
            }
            //red, black, White
            else if (level == 7 || level == 8 || level == 9)
            {
                DisplayTextPanel.DisplayTextPanelActive(5);
            }
            else if (level == 88)
            {
                DisplayTextPanel.DisplayTextPanelActive(4);
            }

            Sound_Control.NewFishSound_Play();
            Boast_Menu.FishSetAndActive(level);
        }

        {
            // First looks for an inactive pooled fish of the same level; it keeps its level, coin
            // value and collider size from its first spawn, so only placement, timers and path are
            // reset here.
            for (int i = 0; i < LevelFish_List.Count; i++)
            {
                if (LevelFishLevelNum_List[i] == level)
                {
                    if (!LevelFish_List[i].activeSelf)
                    {
                        LevelFish_List[i].transform.position = position;
                        LevelFish_List[i].transform.rotation = rotation;

                        if (appearParticle)
                        {
                            LevelFishMove_List[i].AppearPartic = AppearParticleInstanceGet(position);
                        }

                        if (gameDataLoad)
                        {
                            // Fish restored from saved data get a random first coin time between
                            // 0.1 and a full cycle, so they do not all pay out on the same frame;
                            // new fish wait a full cycle.
                            LevelFishMove_List[i].fishCoinCreateLeftTime = Random.Range(0.1f, Data.fishCoinCreateTime);
                        }
                        else
                        {
                            LevelFishMove_List[i].fishCoinCreateLeftTime = Data.fishCoinCreateTime;
                        }


                        //물고기 이동시 필요한것들 체크
                        LevelFishMove_List[i].SkyCheck = true;
                        // Random.Range with int bounds excludes the upper bound, so the index
                        // stays below PathPointList.Count.
                        LevelFishMove_List[i].PathPoint_Set(Random.Range(0, PathPointList.Count));
                        // Activated last, after position, timers and path are set, so the fish
                        // starts moving from its new state.
                        LevelFish_List[i].SetActive(true);
                        return true;
                    }
                }
            }
        }

        // No idle fish of this level exists, so a new one is created from the prefab for that
        // level.
        insertFishInstantiate = Instantiate(LevelFishPrefab_List[level], position, rotation);

        insertFishMove = insertFishInstantiate.GetComponent<FishMove>();
        insertFishMove.fishLevel = level;
        insertFishMove.fishEachCoinValue = FishEachCoinValue_List[level];
        insertFishMove.FishObject = fishObject;

        insertFishMove.SkyCheck = true;
        insertFishMove.PathPoint_Set(Random.Range(0, PathPointList.Count));

        // The prefab's collider size is scaled by the instance's local scale: a size of 1 x 0.5 x
        // 2 at scale 2.1 gives 2.1 x 1.05 x 4.2, with a half depth of 2.1.
        insertFishMove.MyBoxColliderSize = insertFishInstantiate.GetComponent<BoxCollider>().size;
        insertFishMove.MyBoxColliderSize.x *= insertFishInstantiate.transform.localScale.x;
        insertFishMove.MyBoxColliderSize.y *= insertFishInstantiate.transform.localScale.y;
        insertFishMove.MyBoxColliderSize.z *= insertFishInstantiate.transform.localScale.z;
        insertFishMove.MyBoxColliderSize_Half_Z = insertFishMove.MyBoxColliderSize.z * 0.5f;

        // All three lists grow in the same step to keep their indices aligned.
        LevelFish_List.Add(insertFishInstantiate);
        LevelFishMove_List.Add(insertFishMove);
        LevelFishLevelNum_List.Add(level);



        if (appearParticle)
        {
            insertFishMove.AppearPartic = AppearParticleInstanceGet(position);
        }
        if (gameDataLoad)
        {
            insertFishMove.fishCoinCreateLeftTime = Random.Range(0.1f, Data.fishCoinCreateTime);
        }
        else
        {
            insertFishMove.fishCoinCreateLeftTime = Data.fishCoinCreateTime;
        }

        return true;
    }

    public void LevelFishInsertFromEgg(Vector3 insertFishPosition)
    {
        // Returns before any change if the top egg level has no prefab; this check runs before the
        // clamp to 88 below.
        if (LevelFishPrefab_List.Count <= Data.eggToFishLevel_Up)
        {
            return;
        }

        Sound_Control.EggToButterfly_Play();

        // All three parts of the argument are overwritten, so the fish appears at a random point
        // with x 4.9 to 26 and z -2.8 to 2.8 at y 0.
        insertFishPosition.x = Random.Range(4.9f, 26f);
        insertFishPosition.y = 0f;
        insertFishPosition.z = Random.Range(-2.8f, 2.8f);

        // Faces one of two opposite headings, yaw 0 or 180, with a random pitch of up to 20
        // degrees either way.
        randomInt = Random.Range(0, 2);
        if (randomInt == 0)
        {
            insertFishRotation = Quaternion.Euler(Random.Range(-20f, 20f), 0f, 0f);
        }
        else
        {
            insertFishRotation = Quaternion.Euler(Random.Range(-20f, 20f), 180f, 0f);
        }

        // The top egg level is capped at 88 and the cap is written back into Data.
        if (Data.eggToFishLevel_Up > 88)
        {
            Data.eggToFishLevel_Up = 88;
        }

        if (Data.eggToFishLevel_Down == Data.eggToFishLevel_Up)
        {
            randomFishLevel = Data.eggToFishLevel_Up;
        }
        else
        {
            // The int overload of Random.Range excludes its max, hence the + 1 so Up itself can be
            // drawn.
            randomFishLevel = Random.Range(Data.eggToFishLevel_Down, Data.eggToFishLevel_Up + 1);

            // Draws again until the level differs from the last one; when the range holds at least
            // two levels, this ends with probability 1.
            while (randomFishLevel == randomFishLevel_Last)
            {
                randomFishLevel = Random.Range(Data.eggToFishLevel_Down, Data.eggToFishLevel_Up + 1);
            }
            randomFishLevel_Last = randomFishLevel;
        }

        // Goes straight to LevelFishInsert with the appear effect: unlike InsertNewEgg, this path
        // uses no egg from the stock, does not check the fish limit and does not call
        // FishCountUI_Set.
        LevelFishInsert(randomFishLevel, insertFishPosition, insertFishRotation, true, false);

        // The shop's per-level counts are refreshed only while it is open.
        if (FishShop_Menu.ActiveStateGet())
        {
            FishShop_Menu.FishLevelCount_Set();
        }
    }

    public void eggCountTextUI_Set()
    {
        EggCountTxt.text = Data.eggCountNow.ToString() + "/" + Data.eggcountLimit.ToString();
    }

    public void InsertNewEgg()
    {
        // Guards run in order: a prefab must exist for the top level, the tank must have room, and
        // at least one egg must be in stock; any failure leaves the egg count unchanged.
        if (LevelFishPrefab_List.Count <= Data.eggToFishLevel_Up)
        {
            return;
        }

        if (Data.fishCountNow >= Data.fishcountLimit)
        {
            // A full tank with a limit under 7 and more than 200 coins shows notice 1 before
            // returning.
            if (Data.fishcountLimit < 7 && Data.fishCoin > 200)
            {
                DisplayTextPanel.DisplayTextPanelActive(1);
            }

            return;
        }

        if (Data.eggCountNow < 1)
        {
            return;
        }

        Sound_Control.EggToButterfly_Play();

        // The egg is spent only after all guards pass, and the text is updated at once.
        Data.eggCountNow--;
        eggCountTextUI_Set();
        //*랜덤생성------------------------//

        if (Data.eggToFishLevel_Up > 88)
        {
            // Same cap and no-repeat draw as LevelFishInsertFromEgg, sharing randomFishLevel_Last,
            // so the two paths never give the same level twice in a row between them when a choice
            // exists.
            Data.eggToFishLevel_Up = 88;
        }


        if (Data.eggToFishLevel_Down == Data.eggToFishLevel_Up)
        {
            randomFishLevel = Data.eggToFishLevel_Up;
        }
        else
        {
            randomFishLevel = Random.Range(Data.eggToFishLevel_Down, Data.eggToFishLevel_Up + 1);

            while (randomFishLevel == randomFishLevel_Last)
            {
                randomFishLevel = Random.Range(Data.eggToFishLevel_Down, Data.eggToFishLevel_Up + 1);
            }
            randomFishLevel_Last = randomFishLevel;
        }

        // Places the fish at a random point in the camera box, unlike the fixed band used by
        // LevelFishInsertFromEgg.
        LevelFishInsert_Random(randomFishLevel, true, false);

        // Recounts active fish and eggs so Data.fishCountNow includes the new fish before the next
        // limit check.
        FishCountUI_Set();

        if (FishShop_Menu.ActiveStateGet())
        {
            FishShop_Menu.FishLevelCount_Set();
        }
    }

    public ParticleSystem AppearParticleInstanceGet(Vector3 position)
    {
        // Vector3 is a struct, so lowering y by 0.15 changes only this copy and not the caller's
        // position.
        position.y -= 0.15f;

        for (int i = 0; i < AppearParticleList.Count; i++)
        {
            // The first system that has stopped playing is moved and replayed; a new one is made
            // only when all are busy, so the pool grows to the highest number playing at once.
            if (!AppearParticleList[i].isPlaying)
            {
                AppearParticleList[i].transform.position = position;

                AppearParticleList[i].Play();

                return AppearParticleList[i];
            }
        }

        AppearParticleInstance = Instantiate(appearParticle_Prefab, position, Quaternion.identity);
        AppearParticleInstance.Play();

        AppearParticleList.Add(AppearParticleInstance);
        return AppearParticleInstance;
    }

    //종류 위수 ..... 제작기준
    //0 : 물
    //1 : 약
    //2 : 강 .....// = (제작물고기레벨 - 1) / 24 : 제작
    public void jumpParticleInstanceSet(int index, Vector3 position)
    {
        // Any index other than 0 or 1 uses the third prefab and pool.
        if (index == 0)
        {
            jumpParticle_Prefab = jumpParticle_Prefab_00;
            jumpParticleList = jumpParticleList_00;
        }
        else if (index == 1)
        {
            jumpParticle_Prefab = jumpParticle_Prefab_01;
            jumpParticleList = jumpParticleList_01;
        }
        else
        {
            jumpParticle_Prefab = jumpParticle_Prefab_02;
            jumpParticleList = jumpParticleList_02;
        }

        // Same stopped-system reuse as AppearParticleInstanceGet, but returns nothing, so callers
        // cannot hold the effect.
        for (int i = 0; i < jumpParticleList.Count; i++)
        {
            if (!jumpParticleList[i].isPlaying)
            {
                jumpParticleList[i].transform.position = position;

                jumpParticleList[i].Play();

                return;
            }
        }

        // New jump effects are tilted -90 degrees around x; reused ones keep the rotation they
        // were created with.
        jumpParticleInstance = Instantiate(jumpParticle_Prefab, position, Quaternion.Euler(-90f, 0f, 0f));
        jumpParticleInstance.Play();
        jumpParticleList.Add(jumpParticleInstance);
    }

    public GameObject BubbleInstanceGet()
    {
        for (int i = 0; i < BubbleList.Count; i++)
        {
            // A bubble is free when inactive; reused bubbles keep their old position, so the
            // caller places the returned object.
            if (!BubbleList[i].activeSelf)
            {
                BubbleList[i].SetActive(true);
                return BubbleList[i];
            }
        }

        // New bubbles start at the origin facing yaw -90, and the new last element is returned.
        BubbleList.Add(Instantiate(bubble_Prefab, Vector3.zero, Quaternion.Euler(0f, -90f, 0f)));
        return BubbleList[BubbleList.Count - 1];
    }

    public GameObject CatchedRoundInstanceGet()
    {
        // Same inactive-object pool as BubbleInstanceGet, used for the paired-fish markers.
        for (int i = 0; i < CatchedRoundList.Count; i++)
        {
            if (!CatchedRoundList[i].activeSelf)
            {
                CatchedRoundList[i].SetActive(true);
                return CatchedRoundList[i];
            }
        }

        CatchedRoundList.Add(Instantiate(catchedRound_Prefab, Vector3.zero, Quaternion.identity));
        return CatchedRoundList[CatchedRoundList.Count - 1];
    }

    //FishCoinBubble--------------------------------//
    public void InsertFishCoinBubble(Vector3 FishCoinBubblePosition, int FishCoinValue)
    {
        // Doubling is applied before crediting, so both the balance and the popup show the doubled
        // value: 15 coins become +30.
        if (Data.FishCoin_Double)
        {
            FishCoinValue *= 2;
        }

        //변수
        Data.fishCoin += FishCoinValue;
        // Coins are credited and the display refreshed even in full-screen mode; only the popup is
        // skipped there.
        FishCoinUI_Set();

        if (Data.FullSizeScreen)
        {
            return;
        }

        //-----------------//
        for (int i = 0; i < FishCoinBubble_List.Count; i++)
        {
            // Reuses the first inactive popup; its component is read by the same index from
            // FishCoinBubbleClass_List.
            if (!FishCoinBubble_List[i].activeSelf)
            {
                FishCoinBubble_List[i].transform.position = FishCoinBubblePosition;

                // Back and front text get the same string, for example "+30".
                string FishCoinValueString = "+" + FishCoinValue.ToString();
                FishCoinBubbleClass_List[i].ValueBackText.text = FishCoinValueString;
                FishCoinBubbleClass_List[i].ValueText.text = FishCoinValueString;
                FishCoinBubble_List[i].SetActive(true);

                return;
            }
        }

        //-----------------//
        FishCoinBubbleInstantiate = Instantiate(FishCoinBubblePrefab, FishCoinBubblePosition, Quaternion.identity);
        // A new popup and its component are added to the two lists together to keep their indices
        // aligned.
        FishCoinBubbleClass = FishCoinBubbleInstantiate.GetComponent<FishCoinBubble>();

        //------------------//

        string FishCoinValueString2 = "+" + FishCoinValue.ToString();
        FishCoinBubbleClass.ValueBackText.text = FishCoinValueString2;
        FishCoinBubbleClass.ValueText.text = FishCoinValueString2;

        FishCoinBubble_List.Add(FishCoinBubbleInstantiate);
        FishCoinBubbleClass_List.Add(FishCoinBubbleClass);
    }

    /// <summary>
    /// Starts a fresh 300 second double window, resetting any time left; Update counts it down and
    /// turns it off.
    /// </summary>
    public void FishCoin_Double_Set()
    {
        FishCoin_Double_LeftTime = coolTimeFullValue;
        Data.FishCoin_Double = true;

        FishCoinDouble_Img.SetActive(true);

        FishCoinDoubleProgress.fillAmount = 1f;
        FishCoin_Double_CoolTime_Progress.fillAmount = 1f;
        FishCoin_Double_CoolTime_Progress.gameObject.SetActive(true);
    }

    public void FishCoin_Reward_CoolTime_Set()
    {
        // Starts a 300 second reward cooldown; when it ends, Update calls
        // Laboratory_Menu.FishCoin_Reward_Set.
        FishCoin_Reward_CoolTime_LeftTime = coolTimeFullValue;
        Data.FishCoin_Reward_CoolTime = true;

        FishCoin_Reward_CoolTime_Progress.fillAmount = 1f;
        FishCoin_Reward_CoolTime_Progress.gameObject.SetActive(true);
    }

    void Update()
    {
        //공용변수
        deltaTime = Time.smoothDeltaTime;

        //데이터 자동저장시 타임
        dataSaveLeftTime -= deltaTime;
        // smoothDeltaTime drives all the timers below; the save runs when the 60 second countdown
        // goes below zero and the countdown is then reset to 60.
        if (dataSaveLeftTime < 0f)
        {
            DataControl.DataSaveCheckAndCommand();
            dataSaveLeftTime = 60f;
        }

        // 원클릭 짝매칭 시간설정------------------------------------------//
        if (Data.OneAuto_Count < 99)
        {
            // This one-click timer counts up, not down, and runs only while fewer than 99 charges
            // are stored.
            OneAutoTime_LeftTime += deltaTime;
            if (OneAutoTime_LeftTime > Data.AutoCreateTime)
            {
                // When the gauge passes Data.AutoCreateTime, it resets and OneAutoUI_Set(true)
                // adds one charge.
                OneAutoTime_LeftTime = 0f;
                // 시간이 다찼다.-----------//
                OneAutoUI_Set(true);
            }
            else
            {
                // The gauge shows progress toward the next charge: 3 seconds into a 10 second
                // cycle fills it to 0.3.
                OneAutoTimeImg.fillAmount = OneAutoTime_LeftTime / Data.AutoCreateTime;
            }
        }


        //코인 더블--------------------------------//
        if (Data.FishCoin_Double)
        {
            FishCoin_Double_LeftTime -= deltaTime;
            // When the double window runs out, the flag, icon and bar are turned off and
            // Laboratory_Menu.FishCoin_Double_Set is called.
            if (FishCoin_Double_LeftTime < 0f)
            {
                Data.FishCoin_Double = false;
                FishCoinDouble_Img.SetActive(false);
                FishCoin_Double_CoolTime_Progress.gameObject.SetActive(false);

                Laboratory_Menu.FishCoin_Double_Set();
            }
            else
            {
                //코인가치2배 남은시간 표시
                //progress setting
                float result = FishCoin_Double_LeftTime / coolTimeFullValue;
                // Both double bars show the same fraction: 150 seconds left of 300 gives 0.5.
                FishCoin_Double_CoolTime_Progress.fillAmount = result;
                FishCoinDoubleProgress.fillAmount = result;
            }
        }

        //코인 보상 쿨타임-------------------------//
        if (Data.FishCoin_Reward_CoolTime)
        {
            // Counts down only while the cooldown flag is set, so a stale left time is ignored
            // once it has ended.
            FishCoin_Reward_CoolTime_LeftTime -= deltaTime;

            if (FishCoin_Reward_CoolTime_LeftTime < 0f)
            {
                Data.FishCoin_Reward_CoolTime = false;
                FishCoin_Reward_CoolTime_Progress.gameObject.SetActive(false);
                Laboratory_Menu.FishCoin_Reward_Set();
            }
            else
            {
                //광고보상 다시보기 표시
                //progress setting
                FishCoin_Reward_CoolTime_Progress.fillAmount = FishCoin_Reward_CoolTime_LeftTime / coolTimeFullValue;
            }
        }

        //럭키아이템----------------------//
        luckItemInsertLeftTime -= deltaTime;
        // The lucky timer always runs and is rerolled to 60 to 120 seconds after every expiry,
        // even in full-screen mode, where the spawn itself is skipped.
        if (luckItemInsertLeftTime < 0f)
        {
            luckItemInsertLeftTime = Random.Range(luckItemInsertLeftTime_down, luckItemInsertLeftTime_up);

            //전체화면에서는 안나옴
            if (!Data.FullSizeScreen)
            {
                Sound_Control.LuckItemAppear_Play();
                LuckyItem.InsertLuckyItem();
            }
        }

        //알 시간차 생성------------------------//
        eggLeftTime += deltaTime;
        // At the egg limit the bar stays full and the timer is held at zero, so refill starts from
        // zero once an egg is used.
        if (Data.eggCountNow >= Data.eggcountLimit)
        {
            //계란 보유 최대 수량이 되면 시간 0 및 이미지 풀 유지
            EggCountProgress.fillAmount = 1f;
            eggLeftTime = 0f;
        }
        else if (eggLeftTime > Data.eggTimeGap)
        {
            // A full gap adds one egg and resets the timer; the bar is not updated on this frame.
            eggLeftTime = 0f;
            Data.eggCountNow++;

            eggCountTextUI_Set();

        }
        else
        {
            // Partial progress: 4 seconds into a 10 second gap fills the bar to 0.4.
            EggCountProgress.fillAmount = eggLeftTime / Data.eggTimeGap;
        }
    }

    //물고기 카운트 UI
    public void FishCountUI_Set()
    {
        // Counts active fish and active eggs from scratch and writes the result to
        // Data.fishCountNow, which InsertNewEgg compares against the limit.
        FishCount = 0;

        for (int i = 0; i < LevelFish_List.Count; i++)
        {
            if (LevelFish_List[i].activeSelf)
            {
                FishCount += 1;
            }
        }

        for (int i = 0; i < FishEggList.Count; i++)
        {
            if (FishEggList[i].activeSelf)
            {
                FishCount += 1;
            }
        }

        Data.fishCountNow = FishCount;
        FishCountTxt.text = Data.fishCountNow.ToString() + " / " + Data.fishcountLimit.ToString();
        FishCountProgress.fillAmount = (float)Data.fishCountNow / Data.fishcountLimit;

        //FishCreateControl
        if (Data.fishLevel < 3 && Data.fishCountNow < Data.fishcountLimit)
        {
            // The create-egg prompt is shown only while the highest level is under 3 and the tank
            // has room, and is toggled only when its state would change.
            if (!CreateEggPushImg.activeSelf)
            {
                CreateEggPushImg.SetActive(true);
            }
        }
        else
        {
            if (CreateEggPushImg.activeSelf)
            {
                CreateEggPushImg.SetActive(false);
            }
        }

    }

    public void FishCoinUI_Set()
    {
        // A negative total is treated as wrapped past long.MaxValue and pinned there.
        if(Data.fishCoin < 0)
        {
            Data.fishCoin = long.MaxValue;
        }

        // Splits the total into three display fields: [2] gets multiples of 100,000,000, [1]
        // multiples of 10,000 from the rest, and [0] the last four digits. 1,200,100,100 becomes
        // 12, 10 and 100.
        fishCoin_quotient = Data.fishCoin / 100000000;                              //1편   3자리  1 200 100
        fishCoin_remainder = Data.fishCoin % 100000000;

        // The top field shows "9999+" above 9999 and is blank at zero.
        if (fishCoin_quotient > 9999)
        {
            FishCoinTextUIList[2].text = "9999+";
        }
        else if (fishCoin_quotient != 0)
        {
            FishCoinTextUIList[2].text = fishCoin_quotient.ToString();
        }
        else
        {
            FishCoinTextUIList[2].text = string.Empty;
        }

        //소숫점 4자리가 되면 만으로 올려야한다.
        fishCoin_quotient = fishCoin_remainder;                                     //2편   4자리  0 100 100
        fishCoin_remainder = fishCoin_quotient % 10000;
        fishCoin_quotient = fishCoin_quotient / 10000;

        // The middle field is blank at zero, while the lowest field is always written, even as
        // "0", and is not zero-padded: 10,005 shows 1 and 5.
        if (fishCoin_quotient != 0)
        {
            FishCoinTextUIList[1].text = fishCoin_quotient.ToString();
        }
        else
        {
            FishCoinTextUIList[1].text = string.Empty;
        }

        //남은 것은 일,십,백,천터
        FishCoinTextUIList[0].text = fishCoin_remainder.ToString();
    }

    // --------------------------//
    // 원클릭물고기 매칭!!
    // --------------------------//
    public void OneAutoUI_Set(bool timeFull = false)
    {
        if (timeFull)
        {
            //게이지 시간 찼을떄
            Data.OneAuto_Count++;
        }
        else
        {
            // Without a full timer, the bar follows OneAuto_Left_Count out of 10: 7 fills it to
            // 0.7. A count of exactly 10 adds a charge, and a count above 10 restarts at 1.
            if (Data.OneAuto_Left_Count == 10)
            {
                //게이지 MAX
                Data.OneAuto_Count++;
            }
            else if (Data.OneAuto_Left_Count > 10)
            {
                Data.OneAuto_Left_Count = 1;
            }

            OneAutoFrontImg.fillAmount = Data.OneAuto_Left_Count / 10f;
        }

        // Charges are capped at 99; at the cap the timer is held at zero and both gauges are
        // forced full.
        if (Data.OneAuto_Count >= 99)
        {
            Data.OneAuto_Count = 99;
            OneAutoTime_LeftTime = 0f;
            if (OneAutoTimeImg.fillAmount != 1f)
            {
                OneAutoTimeImg.fillAmount = 1f;
            }

            Data.OneAuto_Left_Count = 10;
            if (OneAutoFrontImg.fillAmount != 1f)
            {
                OneAutoFrontImg.fillAmount = 1f;
            }
        }

        // Zero charges show no number rather than "0".
        if (Data.OneAuto_Count == 0)
        {
            OneAuto_Text.text = string.Empty;
        }
        else
        {
            OneAuto_Text.text = Data.OneAuto_Count.ToString();
        }
    }

    public void OneAuto_Btn_OnClick()
    {
        // Does nothing without a charge; a charge is spent only when a pair is actually made.
        if (Data.OneAuto_Count < 1)
        {
            return;
        }


        //또 누르면 하던거 하자.
        if (catchFish_01_Object != null)
        {
            // First pass: if a fish is pending, it is paired with the first active, unmatched fish
            // of the same level in list order.
            for (int i = 0; i < LevelFish_List.Count; i++)
            {
                if (LevelFish_List[i].activeSelf)
                {
                    if (LevelFish_List[i] != catchFish_01_Object)
                    {
                        if (LevelFishMove_List[i].matchFish == null)
                        {
                            if (LevelFishMove_List[i].fishLevel == catchFish_01_FishMove.fishLevel)
                            {
                                // Both fish get a new catch ring in place of any bubble they
                                // carried before.
                                Sound_Control.OneAutoCommand_Play();
                                //JUMP
                                {
                                    //----Main-----//
                                    if (catchFish_01_FishMove.BubbleObject != null)
                                    {
                                        catchFish_01_FishMove.BubbleObjectRemove();
                                    }
                                    catchFish_01_FishMove.BubbleObjectSet(CatchedRoundInstanceGet(), true);
                                    //--Sub---//
                                    if (LevelFishMove_List[i].BubbleObject != null)
                                    {
                                        LevelFishMove_List[i].BubbleObjectRemove();
                                    }
                                    LevelFishMove_List[i].BubbleObjectSet(CatchedRoundInstanceGet(), true);

                                    //-- Main  I- Sub----//
                                    LevelFishMove_List[i].matchFish = catchFish_01_Object;
                                    // The partner becomes the main fish, with its close timer
                                    // reset to zero, and the pending fish becomes the sub; each
                                    // points to the other before both start their jump.
                                    LevelFishMove_List[i].matchFishFishMove = catchFish_01_FishMove;
                                    LevelFishMove_List[i].matchFishMain = true;
                                    LevelFishMove_List[i].tomatchCarCloseTime = 0f;
                                    LevelFishMove_List[i].matchFishJump_Set();

                                    //---Sub I- Main---//
                                    catchFish_01_FishMove.matchFish = LevelFish_List[i];
                                    catchFish_01_FishMove.matchFishFishMove = LevelFishMove_List[i];
                                    catchFish_01_FishMove.matchFishMain = false;
                                    catchFish_01_FishMove.matchFishJump_Set();

                                    // The pending fish is cleared so the next click starts from
                                    // the table below.
                                    catchFish_01_Object = null;
                                    catchFish_01_FishMove = null;

                                    //-------------//
                                    Data.OneAuto_Count--;
                                    // One charge is spent and the number updated, hidden when it
                                    // reaches zero.
                                    if (Data.OneAuto_Count == 0)
                                    {
                                        OneAuto_Text.text = string.Empty;
                                    }
                                    else
                                    {
                                        OneAuto_Text.text = Data.OneAuto_Count.ToString();
                                    }
                                }
                                //-------//
                                return;
                            }
                        }
                    }
                }
            }
        }


        //-------------------위에서 처리 못햇다면, 새로 처리해야함.----//
        //돌아다니는 물고기들 레벨/상태 받기
        for (int i = 0; i < OneAutoCheckList_00.Length; i++)
        {
            // Second pass, reached when nothing is pending or no partner was found: both tables
            // are reset to -1 before they are filled.
            OneAutoCheckList_00[i] = -1;
            OneAutoCheckList_01[i] = -1;
        }
        for (int i = 0; i < LevelFish_List.Count; i++)
        {
            // An eligible fish is active, not the pending fish and not already matched; its level
            // selects the table slot.
            fishlevel_temp = LevelFishMove_List[i].fishLevel;
            if (LevelFish_List[i].activeSelf)
            {
                if (LevelFish_List[i] != catchFish_01_Object)
                {
                    if (LevelFishMove_List[i].matchFish == null)
                    {
                        if (fishlevel_temp < OneAutoCheckList_00.Length)
                        { //오류줄이기
                            // Only the first two eligible fish of each level are recorded; once
                            // slot 01 is filled, later fish of that level are skipped.
                            if (OneAutoCheckList_01[fishlevel_temp] == -1) //이미 여기 값이 있으면? 패스
                            {
                                if (OneAutoCheckList_00[fishlevel_temp] == -1)
                                {
                                    OneAutoCheckList_00[fishlevel_temp] = i;
                                }
                                else
                                {
                                    OneAutoCheckList_01[fishlevel_temp] = i;
                                }
                            }
                        }



                    }
                }
            }
        }

        // Scans from level 0 up, so the lowest level with two idle fish is paired, and only one
        // pair is made per click.
        for (int i = 0; i < OneAutoCheckList_01.Length; i++)
        {
            if (OneAutoCheckList_01[i] != -1)
            {
                // The fish found first in list order becomes the main fish and the second the sub.
                mainFish_Index = OneAutoCheckList_00[i];
                subFish_Index = OneAutoCheckList_01[i];
                Sound_Control.OneAutoCommand_Play();
                //JUMP
                {
                    //----Main-----//
                    if (LevelFishMove_List[mainFish_Index].BubbleObject != null)
                    {
                        LevelFishMove_List[mainFish_Index].BubbleObjectRemove();
                    }
                    // Both fish get new catch rings, replacing any bubble they had.
                    LevelFishMove_List[mainFish_Index].BubbleObjectSet(CatchedRoundInstanceGet(), true);
                    //--Sub---//
                    if (LevelFishMove_List[subFish_Index].BubbleObject != null)
                    {
                        LevelFishMove_List[subFish_Index].BubbleObjectRemove();
                    }
                    LevelFishMove_List[subFish_Index].BubbleObjectSet(CatchedRoundInstanceGet(), true);

                    //-- Main  I- Sub----//
                    LevelFishMove_List[mainFish_Index].matchFish = LevelFish_List[subFish_Index];
                    // Links both fish to each other; only the main fish has its close timer reset
                    // to zero before both start their jump.
                    LevelFishMove_List[mainFish_Index].matchFishFishMove = LevelFishMove_List[subFish_Index];
                    LevelFishMove_List[mainFish_Index].matchFishMain = true;
                    LevelFishMove_List[mainFish_Index].tomatchCarCloseTime = 0f;
                    LevelFishMove_List[mainFish_Index].matchFishJump_Set();

                    //---Sub I- Main---//
                    LevelFishMove_List[subFish_Index].matchFish = LevelFish_List[mainFish_Index];
                    LevelFishMove_List[subFish_Index].matchFishFishMove = LevelFishMove_List[mainFish_Index];
                    LevelFishMove_List[subFish_Index].matchFishMain = false;
                    LevelFishMove_List[subFish_Index].matchFishJump_Set();

                    //-------------//
                    Data.OneAuto_Count--;
                    // Spends one charge and updates the number, hiding it at zero; if no level had
                    // two idle fish, no charge is spent.
                    if (Data.OneAuto_Count == 0)
                    {
                        OneAuto_Text.text = string.Empty;
                    }
                    else
                    {
                        OneAuto_Text.text = Data.OneAuto_Count.ToString();
                    }
                }
                //-------//
                return;
            }
        }
    }
}
