/*
 * Configures the camera viewports and the active map, and turns screen taps into game actions.
 * ViewSetting trims both cameras for a bottom banner strip. When given a map index it also fills
 * the static CarPosition values used to spawn the lucky item, places the camera, switches the map
 * objects, rebuilds FishObject.PathPointList and gives every level fish a new path target. Update
 * forwards the Android back key and calls touchClick. touchClick raycasts each press, sends items
 * tagged "Lucky" to LuckyItem.HitCommand and otherwise selects, deselects or pairs fish through
 * FishObject's single catchFish_01 slot.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainCamera : MonoBehaviour
{
    public Camera mainCamera;
    public Camera UI_Camera;

    public Sound_Control Sound_Control;
    public LuckyItem LuckyItem;
    public UI_Control UI_Control;
    public FishObject FishObject;

    public GameObject BubbleParticle_0, BubbleParticle_1;

    [System.NonSerialized]
    public static float rightLimit = 3;
    [System.NonSerialized]
    public static float leftLimit = -3;
    [System.NonSerialized]
    public static float upLimit = 2;
    [System.NonSerialized]
    public static float downLimit = -2;

    [System.NonSerialized]
    public static float eggRightLimit = 3;
    [System.NonSerialized]
    public static float eggLeftLimit = -3;
    [System.NonSerialized]
    public static float eggUpLimit = 2;
    [System.NonSerialized]
    public static float eggDownLimit = -2;

    public static float escapeDistanceFromHit;
    public static float luckyItemDownLimit;

    public static float viewUnit_H, viewUnit_W; //한 단위 시야 높이와 폭    
    float viewRight = 3, viewLeft = -3, viewUp = 2, viewDown = -2;
    
    Vector3 BackgroundImageScale = Vector3.zero;
    Vector3 BackgroundImagePosition = new Vector3(-80, 0, 0);    

    Vector3 BubbleParticlePosition = new Vector3(-70, 0, 0);
    Vector3 hitViewPosition = new Vector3(-2, 0, 0);
    float viewHeight, viewWidth;

    public float AdSmartBannerHeight_rate;
    public int AdSmartBannerHeight_pixel;

    public static Vector3 CarPosition_Max, CarPosition_Min, CarPosition_Delta;
    public static Quaternion CarPosition_Rotation;

    private void AdSmartBannerHeightSet()
    {

        if (Data.AD_ViewRemove == 1)
        {
            AdSmartBannerHeight_rate = 0;
            AdSmartBannerHeight_pixel = 0;
        }
        else
        {
            // Banner height is 50 pixels per 160 dpi, rounded. For example, 480 dpi gives a ratio
            // of 3, or 150 px, which on a 1920 px screen is a rate of about 0.078. A dpi that
            // rounds to 0 leaves no strip.
            int dpiRatio = Mathf.RoundToInt(Screen.dpi / 160f);

            AdSmartBannerHeight_pixel = 50 * dpiRatio;
            AdSmartBannerHeight_rate = (float)AdSmartBannerHeight_pixel / Screen.height;

        }        
    }

    public void ViewSetting(int MapSize = -1)
    {

        AdSmartBannerHeightSet();

        // Raising the bottom edge by the rate and shrinking the height by the same amount keeps
        // the top at the screen edge.
        Camera.main.rect = new Rect(0, AdSmartBannerHeight_rate, 1, 1 - AdSmartBannerHeight_rate);
        UI_Camera.rect = new Rect(0, AdSmartBannerHeight_rate, 1, 1 - AdSmartBannerHeight_rate);


        // The default of -1 only refreshes the viewports and leaves the map untouched.
        if (MapSize == -1)
        {
            return;
        }

        // 0 selects the first map and any other value the second. Both branches set the same spawn
        // area; they differ only in camera pose, which map object is active and which path objects
        // are read.
        if (MapSize == 0)
        {
            CarPosition_Max.x = 65;
            CarPosition_Max.y = 0;
            CarPosition_Max.z = 22.5f;

            CarPosition_Min.x = -65;
            CarPosition_Min.y = 0;
            CarPosition_Min.z = -22.5f;

            CarPosition_Delta.x = 88;
            CarPosition_Delta.y = 10;
            CarPosition_Delta.z = 2;


            CarPosition_Rotation = Quaternion.Euler(0, -11, 0);


            mainCamera.transform.position = FishObject.CameraPosition_00.transform.position;
            mainCamera.transform.rotation = FishObject.CameraPosition_00.transform.rotation;

            FishObject.LoadMap_00.SetActive(true);
            FishObject.LoadMap_01.SetActive(false);

            // Cleared first so the previous map's points don't remain. The positions are copied
            // now, so later movement of the path objects is not picked up.
            FishObject.PathPointList.Clear();
            for (int i = 0; i < FishObject.PathObjectList_00.Count; i++)
            {
                FishObject.PathPointList.Add(FishObject.PathObjectList_00[i].transform.position);
            }
        
        }
        else
        {
            CarPosition_Max.x = 65;
            CarPosition_Max.y = 0;
            CarPosition_Max.z = 22.5f;

            CarPosition_Min.x = -65;
            CarPosition_Min.y = 0;
            CarPosition_Min.z = -22.5f;

            CarPosition_Delta.x = 88;
            CarPosition_Delta.y = 10;
            CarPosition_Delta.z = 2;


            CarPosition_Rotation = Quaternion.Euler(0, -11, 0);

            mainCamera.transform.position = FishObject.CameraPosition_01.transform.position;
            mainCamera.transform.rotation = FishObject.CameraPosition_01.transform.rotation;

            FishObject.LoadMap_00.SetActive(false);
            FishObject.LoadMap_01.SetActive(true);

            FishObject.PathPointList.Clear();
            for (int i = 0; i < FishObject.PathObjectList_01.Count; i++)
            {
                FishObject.PathPointList.Add(FishObject.PathObjectList_01[i].transform.position);
            }
        }

        
        // Each fish is retargeted because its old path index may not fit the rebuilt list.
        for (int i = 0; i < FishObject.LevelFishMove_List.Count; i++)
        {
            FishObject.LevelFishMove_List[i].PathPoint_Set(Random.Range(0, FishObject.PathPointList.Count));
            FishObject.LevelFishMove_List[i].SkyCheck = true;            
        }



    }    


    private void Update()
    {

        if (Application.platform == RuntimePlatform.Android) {

            if (Input.GetKeyDown(KeyCode.Escape)) {
                UI_Control.EscapeKeyDown();
            }

        }


        touchClick();
    }

    IEnumerator TestScreenShot()
    {

        Vector2 pictureImageSize = Vector2.zero;

        // The name has second resolution, so two captures within the same second write to the same
        // file.
        string NewFile = Data.saveImgFilePath + Path.DirectorySeparatorChar + System.DateTime.Now.ToString("yyMMdd_HHmmss") + ".png";

        // Waiting for end of frame lets ReadPixels capture the fully rendered frame.
        yield return new WaitForEndOfFrame();

        // The texture is shorter by the banner height. The read rectangle starts that many pixels
        // up from Unity's bottom-left screen origin, so the banner strip is left out.
        Texture2D tex = new Texture2D(Screen.width, Screen.height - AdSmartBannerHeight_pixel, TextureFormat.RGB24, true);
        tex.ReadPixels(new Rect(0, AdSmartBannerHeight_pixel, Screen.width, Screen.height - AdSmartBannerHeight_pixel), 0, 0, true);
        tex.Apply();

        byte[] imageByte = tex.EncodeToPNG();        
        File.WriteAllBytes(NewFile, imageByte);

        DestroyImmediate(tex);
    }

    RaycastHit hit;
    Ray touchray;

    GameObject catchFish;
    FishMove catchFishMove;

    float distance;

    void touchClick() {

        if (Input.GetMouseButtonDown(0)) {

            // Presses over UI are ignored, checking touch 0 first and then the mouse pointer (-1).
            if (EventSystem.current.IsPointerOverGameObject(0)) {
                return;
            }

            if (EventSystem.current.IsPointerOverGameObject(-1)) {
                return;
            }

            touchray = mainCamera.ScreenPointToRay(Input.mousePosition);

            // The result is not checked. On a miss hit.collider is null, which the next test
            // relies on.
            Physics.Raycast(touchray, out hit);


            // Tapping empty space drops the current selection and its bubble.
            if (hit.collider == null) {
                if (FishObject.catchFish_01_Object != null) {
                    FishObject.catchFish_01_FishMove.BubbleObjectRemove();
                    FishObject.catchFish_01_Object = null;                    
                }
            }
            else {


                catchFish = hit.collider.gameObject;

                if (catchFish.tag == "Lucky")
                {

                    LuckyItem.HitCommand();


                } else { 
                
                
                    catchFishMove = catchFish.GetComponent<FishMove>();

                    // With no fish selected, a fish that already has a bubble cannot be selected;
                    // otherwise it becomes the selection and gets a bubble.
                    if (FishObject.catchFish_01_Object == null) {

                        if (catchFishMove.BubbleObject != null) {
                            return;
                        }

                        FishObject.catchFish_01_Object = catchFish;
                        FishObject.catchFish_01_FishMove = catchFishMove;
                        FishObject.catchFish_01_Level = catchFishMove.fishLevel;
                        catchFishMove.BubbleObjectSet(FishObject.BubbleInstanceGet(), false);

                        Sound_Control.FishCatchSound_Play();

                    }
                    else {


                        // Tapping the selected fish again deselects it.
                        if (FishObject.catchFish_01_Object == catchFish) {

                            catchFishMove.BubbleObjectRemove();
                            FishObject.catchFish_01_Object = null;

                        }
                        else {

                            // A second, different fish without a bubble is paired with the
                            // selected one. The fish tapped second gets matchFishMain true and a
                            // reset close timer, the first gets false, and both start their jump.
                            if (catchFishMove.BubbleObject != null) {
                                return;
                            }
                            
                            catchFishMove.BubbleObjectSet(FishObject.BubbleInstanceGet(), false);
                            Sound_Control.FishCatchSound_Play();

                            catchFishMove.matchFish = FishObject.catchFish_01_Object;
                            catchFishMove.matchFishFishMove = FishObject.catchFish_01_FishMove;
                            catchFishMove.matchFishMain = true;
                            catchFishMove.tomatchCarCloseTime = 0;

                            catchFishMove.matchFishJump_Set();

                            FishObject.catchFish_01_FishMove.matchFish = catchFish;
                            FishObject.catchFish_01_FishMove.matchFishFishMove = catchFishMove;
                            FishObject.catchFish_01_FishMove.matchFishMain = false;

                            FishObject.catchFish_01_FishMove.matchFishJump_Set();


                            // The slot is emptied so the next tap starts a new selection.
                            FishObject.catchFish_01_Object = null;
                            FishObject.catchFish_01_FishMove = null;



                        }
                    }
                
                }                
            }
        }
    }
}
