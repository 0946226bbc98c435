/*
 * Drives a flying lucky item that has to be tapped three times. InsertLuckyItem spawns it at a
 * random point of MainCamera's CarPosition area at height 14, shows one plane model and aims it at
 * a random path point. Update then steers it along FishObject.PathPointList. After 15 seconds it
 * heads for the farthest entry of finalPositionList and deactivates on reaching it. HitCommand,
 * called from MainCamera.touchClick, counts taps and on the last one either shows a coin popup
 * through LuckItemValue or opens Reward_Menu.
 */
using System.Collections.Generic;
using UnityEngine;

public class LuckyItem : MonoBehaviour
{
    public List<Vector3> finalPositionList;
    bool finalCheck;

    public List<GameObject> airPlaneList, airPlane_Prop1Blur_List;
    public int airPlane_index;

    public FishObject FishObject;
    public UI_Control UI_Control;
    public Sound_Control Sound_Control;
    public LuckItemValue LuckItemValue;
    public Reward_Menu Reward_Menu;

    int LuckItemValue_Coin;

    bool CoinReward;
    bool ReviewReward;

    public int hitCount = 3;
    Vector3 hitParticlePosition = new Vector3(902, 0, 0);
    
    bool rotateRight = true;
    float rotateValue;


    Vector3 luckyItemPosition = new Vector3(901, 0, 0);

    Vector3 LuckItemValuePosition = new Vector3(903, 0, 0);

    

    public int PathPoint_Index;
    public Vector3 PathPoint = Vector3.zero;
    float toPathPointCloseTime;
    public float toPathPointDistance;

    int pathPoint_Count;

    float finalPathDistance;
    float finalPathDistance_temp;
    float finalLeftTime;


    float deltaTime;

    Vector3 moveVector3 = Vector3.forward;

    Vector3 fishDirection;
    Quaternion fishRotation;

    public void HitCommand()
    {
        Sound_Control.WaterTicBicSound_Play();

        hitCount--;

        // Reached on the third tap after InsertLuckyItem, which resets hitCount to 3.
        if (hitCount <= 0)
        {

            // With no network, coins are always given and no reward menu is offered.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                InsertLuckItemValue();
            } else
            {

                // CoinReward depends on whether a rewarded video can be shown right now;
                // ReviewReward needs fishLevel 6 or more and ReviewCheck not equal to 1.
                if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
                {
                    CoinReward = true;
                }
                else
                {
                    CoinReward = false;
                }

                if (Data.fishLevel >= 6)
                {
                    if (Data.ReviewCheck == 1)
                    {
                        ReviewReward = false;
                    }
                    else
                    {
                        ReviewReward = true;
                    }
                }
                else
                {
                    ReviewReward = false;
                }

                if (CoinReward && ReviewReward)
                {

                    // The integer Random.Range excludes its upper bound, so r is 0 to 7: 1 in 8
                    // opens Reward_SetActive(false), 1 in 8 opens Reward_SetActive(true), and 6 in
                    // 8 give coins.
                    int r = Random.Range(0, 8);

                    if (r == 0)
                    {
                        Reward_Menu.Reward_SetActive(false);
                    }
                    else if (r == 1)
                    {
                        Reward_Menu.Reward_SetActive(true);
                    }
                    else
                    {
                        InsertLuckItemValue();
                    }

                }
                else if (!CoinReward && ReviewReward)
                {

                    // r is 0 to 6, so the false variant opens 1 time in 7 and coins are given 6
                    // times in 7; the ad branch below uses the same odds for the true variant.
                    int r = Random.Range(0, 7);

                    if (r == 0)
                    {
                        Reward_Menu.Reward_SetActive(false);
                    }
                    else
                    {
                        InsertLuckItemValue();
                    }

                }
                else if (CoinReward && !ReviewReward)
                {

                    int r = Random.Range(0, 7);

                    if (r == 0)
                    {
                        Reward_Menu.Reward_SetActive(true);
                    }
                    else
                    {
                        InsertLuckItemValue();
                    }

                }
                else
                {
                    InsertLuckItemValue();
                }
                
            }

            // Whatever the outcome of the last tap, the item disappears at once.
            gameObject.SetActive(false);
        }
        else
        {

            // Taps before the last one only spawn a hit particle at the item's current position.
            hitParticlePosition.x = transform.position.x;
            hitParticlePosition.y = transform.position.y;
            hitParticlePosition.z = transform.position.z;
            FishObject.AppearParticleInstanceGet(hitParticlePosition);
        }

    }


    void InsertLuckItemValue()
    {
        Sound_Control.BubbleSound_Play();

        // The per-level coin value is multiplied by 14, with a floor of 100: an entry of 5 gives
        // 70, which is raised to 100, and an entry of 10 gives 140. Data.fishLevel must be a valid
        // index into the list.
        LuckItemValue_Coin = FishObject.FishEachCoinValue_List[Data.fishLevel] * 14;
        if (LuckItemValue_Coin < 100)
        {
            LuckItemValue_Coin = 100;
        }

        LuckItemValuePosition.x = transform.position.x;
        LuckItemValuePosition.y = transform.position.y;
        LuckItemValuePosition.z = transform.position.z;
        LuckItemValue.Insert(LuckItemValuePosition, LuckItemValue_Coin);
    }

    public void InsertLuckyItem()
    {
        finalCheck = false;

        finalLeftTime = 15f;

        // The first target is a random path point. PathPoint_Set also bumps pathPoint_Count, which
        // is reset further down.
        PathPoint_Set(Random.Range(0, FishObject.PathPointList.Count));  

        // Index is 0 to 3, so airPlaneList and airPlane_Prop1Blur_List both need at least four
        // entries; Update spins the propeller at this index.
        airPlane_index = Random.Range(0, 4);
        for (int i = 0; i < airPlaneList.Count; i++)
        {
            if (i == airPlane_index)
            {
                airPlaneList[i].SetActive(true);
            }
            else
            {
                airPlaneList[i].SetActive(false);
            }
        }

        // A random point in the unrotated box is turned by CarPosition_Rotation and shifted by
        // CarPosition_Delta. Its height is then forced to 14, the same flight height that
        // PathPoint_Set uses.
        luckyItemPosition.x = Random.Range(MainCamera.CarPosition_Min.x, MainCamera.CarPosition_Max.x);
        luckyItemPosition.y = 0;
        luckyItemPosition.z = Random.Range(MainCamera.CarPosition_Min.z, MainCamera.CarPosition_Max.z);

        luckyItemPosition = MainCamera.CarPosition_Rotation * luckyItemPosition;
        luckyItemPosition += MainCamera.CarPosition_Delta;

        luckyItemPosition.y = 14;

        transform.position = luckyItemPosition;

        transform.rotation = Quaternion.Euler(0, Random.Range(0f, 359f), 0);

        // Cleared after the initial PathPoint_Set, so the count covers only the advances made
        // during flight.
        pathPoint_Count = 0;


        hitCount = 3;

        gameObject.SetActive(true);
    }

    public void PathPoint_Set(int path_Index)
    {

        pathPoint_Count++;

        PathPoint_Index = path_Index;
        // A negative index wraps to the last point, and one past the end is clamped to it. Update
        // passes the current index minus 1, so the item walks the list downward and then restarts
        // from the end. An empty list fails at the indexer below.
        if (PathPoint_Index < 0)
        {
            PathPoint_Index = FishObject.PathPointList.Count - 1;
        }
        else if (FishObject.PathPointList.Count <= PathPoint_Index)
        {
            PathPoint_Index = FishObject.PathPointList.Count - 1;
        }

        PathPoint = FishObject.PathPointList[PathPoint_Index];
        // Targets are shifted 20 on x and 3 on z from the stored path positions and are flown at
        // height 14.
        PathPoint.x += 20;
        PathPoint.y = 14;
        PathPoint.z += 3;

        // Starts the lingering timer over for the new target.
        toPathPointCloseTime = 0;
    }

    public void FinalPath_Set()
    {

        // Picks the point farthest from the item. A tie keeps the earlier entry. For example, with
        // distances 10, 30 and 30 the second point wins. The list must not be empty.
        PathPoint = finalPositionList[0];

        finalPathDistance = Vector3.Distance(transform.position, finalPositionList[0]);

        for (int i = 1; i < finalPositionList.Count; i++)
        {            
            finalPathDistance_temp = Vector3.Distance(transform.position, finalPositionList[i]);
            if (finalPathDistance_temp > finalPathDistance)
            {
                PathPoint = finalPositionList[i];
                finalPathDistance = finalPathDistance_temp;
            }
        }

        // From now on, reaching PathPoint deactivates the item instead of advancing it.
        finalCheck = true;
    }

    void Update()
    {
        deltaTime = Time.smoothDeltaTime;

        finalLeftTime -= deltaTime;
        if (finalCheck == false)
        {
            // finalLeftTime starts at 15, so the switch happens after about 15 seconds of flight,
            // at most once per spawn.
            if (finalLeftTime < 0)
            {
                FinalPath_Set();
            }
        }

        airPlane_Prop1Blur_List[airPlane_index].transform.Rotate(1000 * deltaTime, 0, 0);

        toPathPointDistance = Vector3.Distance(transform.position, PathPoint);

        // Turning is rate-limited, so the item can circle a target without getting within 2 units.
        // After 1.5 seconds spent within 6 units it moves on anyway.
        if (toPathPointDistance < 6f)
        {
            toPathPointCloseTime += deltaTime;
        }

        if (toPathPointDistance < 2f || toPathPointCloseTime > 1.5f)
        {
            if (finalCheck == false)
            {
                PathPoint_Set(PathPoint_Index - 1);
            } else
            {
                gameObject.SetActive(false);
            }
        }

        fishDirection = PathPoint - transform.position;
        // The interpolation factor is deltaTime × 2.7, so the heading eases toward the target
        // rather than snapping to it.
        fishRotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(fishDirection), deltaTime * 2.7f);
        transform.rotation = fishRotation;

        // Moves forward along the current heading at 12 units per second, so the path it flies is
        // shaped by the gradual turn above.
        moveVector3 = transform.forward * 12f * deltaTime;
        transform.position += moveVector3;

    }


}
