/*
 * Drives one fish each frame in one of three modes. With no partner in matchFish, it follows
 * FishObject's path points in order and slows behind a fish ahead. With a partner and
 * matchFishJumpCheck set, the main fish of the pair lifts both upward. Otherwise it swims toward
 * its partner, and the main fish merges the pair into one next-level fish when they meet, or
 * separates them if their levels differ. Independently, it drops coin bubbles on a timer, keeps
 * its particle and bubble attached, and re-rolls its target speed every few seconds.
 */
using UnityEngine;

public class FishMove : MonoBehaviour {
    public FishObject FishObject;
    public ParticleSystem AppearPartic;
    public int fishLevel;
    public int fishEachCoinValue = 2;
    float deltaTime;
    Quaternion fishRotation;
    public GameObject matchFish;
    /// <summary>
    /// The partner's FishMove. Only the fish with matchFishMain set moves the pair during the jump,
    /// decides the merge and unlinks both fish.
    /// </summary>
    public FishMove  matchFishFishMove;
    public bool matchFishMain;
    public Vector3 goalPos = Vector3.zero;
    Vector3 moveVector3 = Vector3.forward;
    public Vector3 MyBoxColliderSize;
    public float MyBoxColliderSize_Half_Z;
    /// <summary>
    /// Speed is the target speed; SpeedNow is the current speed, which eases toward Speed each
    /// frame.
    /// </summary>
    public float Speed = 11.0f;
    public float SpeedNow = 7.0f;

    bool oneAutoCheck;
    public GameObject BubbleObject;
    Vector3 bubbleScale = new Vector3( 0.0f, 0.0f, 1.0f);

    public float speedRandomLeftTime = 0.0f;
    /// <summary>
    /// Randomly chosen target speeds fall between these two values.
    /// </summary>
    float Speed_High = 12.0f, Speed_Low = 9.5f;
    Vector3 appearParticPosition, matchFishPosition = Vector3.zero;
    float matchFishUpDownValue;
    Vector3 fishCoinPosition;

    public int PathPoint_Index;
    public Vector3 PathPoint = Vector3.zero;
    public float goalPosRandomLeftTime = 0.0f, fishCoinCreateLeftTime = Data.fishCoinCreateTime;

    Vector3 fishDirection;
    public float toPathPointDistance, matchCarDistance;
    /// <summary>
    /// Seconds spent within 6 units of the current path point. After 1.5 seconds the fish moves on
    /// even if it never came within 2 units.
    /// </summary>
    float toPathPointCloseTime;
    public float tomatchCarCloseTime;
    /// <summary>
    /// matchFishJump_Gravity is the pair's current upward speed, and it drops by
    /// matchFishJump_accell every second.
    /// </summary>
    float matchFishJump_Gravity, matchFishJump_accell = 6.0f, matchFishJump_Value;
    float DistanceGapToBeforeCar;
    public bool breakCar, matchFishJumpCheck, SkyCheck;
    float TwoCarsLength;
    int BeforeCarPathPoint_Index;

    public void BubbleObjectSet(GameObject BubbleObjectT, bool oneAutoCheck_T = false)
    {
        // Decides later whether a successful merge adds to Data.OneAuto_Left_Count.
        oneAutoCheck = oneAutoCheck_T;
        BubbleObject = BubbleObjectT;
        // The bubble is scaled from the collider length by 1300/1100, about 1.18, so a collider z
        // of 2.2 gives a uniform scale of 2.6.
        bubbleScale.x = MyBoxColliderSize.z * (1300.0f / 1100.0f);
        bubbleScale.y = bubbleScale.z = bubbleScale.x;
        BubbleObject.transform.localScale = bubbleScale;
    }

    public void BubbleObjectRemove()
    {
        if (BubbleObject != null)
        {
            BubbleObject.SetActive(false);
            // Clearing the reference stops Update from moving a bubble that is already hidden.
            BubbleObject = null;
        }
    }

    public void PathPoint_Set( int path_Index)
    {
        PathPoint_Index = path_Index;

        // Moving past the last path point wraps to index 0, so the path loops. The close timer
        // then restarts for the new point.
        if (PathPoint_Index >= FishObject.PathPointList.Count)
        {
                PathPoint_Index = 0;
        }

        PathPoint = FishObject.PathPointList[PathPoint_Index];
        toPathPointCloseTime = 0.0f;
    }

    public void matchFishJump_Set()
    {
        matchFishJumpCheck = true;
        // The pair starts rising at 8 units per second.
        matchFishJump_Gravity = 8.0f;
        FishObject.jumpParticleInstanceSet(Random.Range(0, 3), transform.position);
    }

    private void Update()
    {
        deltaTime = Time.smoothDeltaTime;
        fishCoinCreateLeftTime -= deltaTime;
        
        if (fishCoinCreateLeftTime < 0.0f)
        {
            // The coin appears half a collider length ahead of the fish and 0.9 units above its
            // collider height.
            fishCoinPosition = transform.position + transform.forward * MyBoxColliderSize_Half_Z;
            fishCoinPosition.y += (MyBoxColliderSize.y + 0.9f);
            FishObject.InsertFishCoinBubble(fishCoinPosition, fishEachCoinValue);
            // Refilled from Data.fishCoinCreateTime, so each fish emits one coin per interval.
            fishCoinCreateLeftTime = Data.fishCoinCreateTime;
        }

        if (matchFish == null)
        {
            toPathPointDistance = Vector3.Distance(transform.position, PathPoint);

            if( toPathPointDistance < 6.0f )
            {
                toPathPointCloseTime += deltaTime;
            }

            // Example: a fish circling 4 units from a point moves on after 1.5 seconds, while one
            // passing within 2 units moves on at once. Clearing the sky state here returns a fish
            // sent up by a failed merge to normal driving at its next path point.
            if (toPathPointDistance < 2.0f || toPathPointCloseTime > 1.5f)
            {
                if(SkyCheck )
                {
                    SkyCheck = false;
                }
                    PathPoint_Set(PathPoint_Index + 1);
            }

            //pathPointList 순서대로 가기 + 앞에 차량이 있으면 속도 조절하기 +1. pathpoint도 +1 해주기.
            if( SkyCheck)
            {
                // In the sky state the fish skips the check for fish ahead and aims for speed 15.
                Speed = 15.0f;
            }
            else
            {
                // Scans every active fish except this one. LevelFish_List and LevelFishMove_List
                // are read with the same index, so the two lists must stay in step.
                for (int i = 0; i < FishObject.LevelFish_List.Count; i++)
                {
                    if (FishObject.LevelFish_List[i].activeSelf && FishObject.LevelFish_List[i] != gameObject)
                    {
                        BeforeCarPathPoint_Index = FishObject.LevelFishMove_List[i].PathPoint_Index;
                        // By operator precedence this reads (same point and this fish is nearer)
                        // or (the other is behind) or (the other is more than one point ahead).
                        // Only a fish farther from the same point, or exactly one point ahead, is
                        // checked.
                        if (BeforeCarPathPoint_Index == PathPoint_Index && toPathPointDistance < FishObject.LevelFishMove_List[i].toPathPointDistance || ( BeforeCarPathPoint_Index < PathPoint_Index || BeforeCarPathPoint_Index - PathPoint_Index > 1))
                        {
                            continue;
                        }

                        DistanceGapToBeforeCar = Vector3.Distance(transform.position, FishObject.LevelFish_List[i].transform.position);
                        TwoCarsLength = FishObject.LevelFishMove_List[i].MyBoxColliderSize_Half_Z + MyBoxColliderSize_Half_Z;

                        // Example: with half lengths of 1.5 each, 3 in total, a centre distance
                        // under 6 sets the target to 3. Under 3.5, the current speed also drops
                        // straight to 3.
                        if (DistanceGapToBeforeCar -3.0f < TwoCarsLength)
                        {
                            if( DistanceGapToBeforeCar -0.5f < TwoCarsLength )
                            {
                                Speed = 3.0f;
                                SpeedNow = 3.0f;
                            }
                            else
                            {
                                Speed = 3.0f;
                            }
                            breakCar = true;
                            break;
                        }
                    }
                    if (breakCar)
                    {
                        Speed = Random.Range(Speed_Low, Speed_High);
                        breakCar = false;
                    }
                }
            }

            if (breakCar)
            {
                SpeedNow = SpeedNow + (Speed - SpeedNow) * deltaTime * 5.0f;
            }
            else
            {
                // SpeedNow closes part of the gap each frame. Going from 7 toward 11 with a
                // deltaTime of 0.02, it becomes 7 + 4 × 0.02 × 9 = 7.72.
                SpeedNow = SpeedNow + (Speed - SpeedNow) * deltaTime * 9.0f;
            }
            fishDirection = PathPoint - transform.position;
            // The turn rate grows with speed, so a fast fish lines up sooner. At SpeedNow 8 and a
            // deltaTime of 0.02, it turns 4% of the remaining angle.
            fishRotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(fishDirection), deltaTime * SpeedNow * 0.25f);
            transform.rotation = fishRotation;

            moveVector3 = transform.forward;
            moveVector3 *= SpeedNow * deltaTime;

            transform.position += moveVector3;
        }
        else if( matchFishJumpCheck)
        {
            // Only the main fish moves the pair, raising both by the same amount so the gap
            // between them is kept.
            if (matchFishMain)
            {
                matchFishJump_Value = matchFishJump_Gravity * deltaTime;
                moveVector3 = transform.position;
                moveVector3.y += matchFishJump_Value;
                transform.position = moveVector3;
                moveVector3 = matchFish.transform.position;
                moveVector3.y += matchFishJump_Value;
                matchFish.transform.position = moveVector3;
                matchFishJump_Gravity -= matchFishJump_accell * deltaTime;
                // The upward speed falls from 8 by 6 per second until it is below 2.8, which takes
                // about 0.87 seconds and rises about 4.7 units. Then both flags clear and the pair
                // switches to swimming toward each other.
                if (matchFishJump_Gravity < 2.8f)
                {
                    matchFishJumpCheck = false;
                    matchFishFishMove.matchFishJumpCheck = false;
                }
            }
        }
        else
        {
            // While approaching, speed eases toward 20 and the fish steers at its partner's
            // current position.
            SpeedNow = SpeedNow + (20.0f - SpeedNow) * deltaTime * 3.0f;
            matchFishPosition.x = matchFish.transform.position.x;
            matchFishPosition.y = matchFish.transform.position.y;
            matchFishPosition.z = matchFish.transform.position.z;
            fishDirection = matchFishPosition - transform.position;
            fishRotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(fishDirection), deltaTime * SpeedNow * 0.25f);
            transform.rotation = fishRotation;

            moveVector3 = transform.forward;
            moveVector3 *= SpeedNow * deltaTime;

            transform.position += moveVector3;

            if (matchFishMain)
            {
                matchCarDistance = Vector3.Distance(transform.position, matchFishPosition);

                if (matchCarDistance < 6.0f)
                {
                    tomatchCarCloseTime += deltaTime;
                }

                // Same rule as for path points, but with a 1 second limit.
                if (matchCarDistance < 2.0f || tomatchCarCloseTime > 1.0f)
                {
                    tomatchCarCloseTime = 0.0f;
                    if (fishLevel == matchFishFishMove.fishLevel)
                    {
                        // The new fish goes at the pair's midpoint with this fish's rotation. The
                        // pair is hidden only if LevelFishInsert returns true.
                        if (FishObject.LevelFishInsert(fishLevel + 1, (transform.position + matchFishPosition) * 0.5f, transform.rotation, true, false))
                        {
                            FishObject.Sound_Control.FishCreate_True_Play();
                            FishObject.Sound_Control.EggToButterfly_Play();

                            gameObject.SetActive(false);
                            matchFish.SetActive(false);
                            FishObject.FishCountUI_Set();

                            // A merge counts toward Data.OneAuto_Left_Count only when the bubble
                            // was not set with oneAutoCheck.
                            if (!oneAutoCheck)
                            {
                                Data.OneAuto_Left_Count++;
                                FishObject.OneAutoUI_Set( false);
                            }
                            if (FishObject.FishShop_Menu.ActiveStateGet())
                            {
                                FishObject.FishShop_Menu.FishLevelCount_Set();
                            }
                        }
                    }
                    else
                    {
                        // Fish of different levels cannot merge. The counter is reset, and both
                        // fish get the sky state, aiming for speed 15 until each reaches its next
                        // path point.
                        FishObject.FishCreate_False_Play();
                        Data.OneAuto_Left_Count = 0;
                        FishObject.OneAutoUI_Set( false);
                        matchFishFishMove.SkyCheck = SkyCheck = true;
                    }
                    //차량끼리 합쳐지는 순간

                    matchFishFishMove.matchFish = null;
                    // Unlinking happens whatever the outcome, so if LevelFishInsert returned
                    // false, both fish stay active and go back to following the path.
                    matchFishFishMove.BubbleObjectRemove();
                    
                    matchFish = null;
                    BubbleObjectRemove();
                }
            }
        }

        if (AppearPartic != null)
        {
            // Keeps the appear particle 0.15 units below the fish until it stops playing; then the
            // reference is dropped and the particle is no longer moved.
            appearParticPosition = transform.position;
            appearParticPosition.y -= 0.15f;
            AppearPartic.transform.position = appearParticPosition;
            if (!AppearPartic.isPlaying)
            {
                AppearPartic = null;
            }
        }
        
        if (BubbleObject != null)
        {
            moveVector3 = transform.position;
            // The bubble sits half the collider height above the fish's position.
            moveVector3.y += MyBoxColliderSize.y * 0.5f;
            BubbleObject.transform.position = moveVector3;
        }

        //fish마다 한 마리 스피드 빨라졋다. 느려졋다 하는거.
        speedRandomLeftTime -= deltaTime;
        // Every 2 to 5 seconds, in every mode, the target speed is re-rolled between 9.5 and 12.
        if ( speedRandomLeftTime < 0.0f)
        {
            Speed = Random.Range( Speed_Low, Speed_High);
            speedRandomLeftTime = Random.Range( 2.0f, 5.0f);
        }
    }
}
