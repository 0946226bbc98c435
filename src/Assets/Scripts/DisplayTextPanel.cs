/*
 * Shows one of six hint buttons in a popup panel and hides it again after a per-hint number of
 * seconds. A caller picks the hint by index through DisplayTextPanelActive, which shows the
 * matching button, sets the countdown and restarts the panel's Animation. Update then counts the
 * time down each frame and closes the panel when it passes zero. Other code can close the panel
 * early or ask whether it is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayTextPanel : MonoBehaviour
{
    public Button FirstClickTextBtn, AquariumFishFullTextBtn, CreateBaseFishTextBtn, ViewSizeTextBtn, FinalLevelTextBtn, LevelUpTextBtn;
    public Text FirstClickText, AquariumFishFullText, CreateBaseFishText, ViewSizeText, FinalLevelText, LevelUpText;
    /// <summary>
    /// Looked up with GetComponent the first time a hint is shown, then reused by every later call.
    /// </summary>
    Animation popupAni;
    /// <summary>
    /// Seconds left before Update closes the panel. Each known index overwrites it, so the initial
    /// 5 matters only if Update runs before the first call.
    /// </summary>
    float disappearLeftTime = 5.0f;

    /// <summary>
    /// Indices 0 to 5 each show one button and hide the other five, with lifetimes of 10, 3, 10, 5,
    /// 300 and 300 seconds. Any other index leaves both the buttons and the countdown as they were.
    /// </summary>
    public void DisplayTextPanelActive( int index )
    {
        if (index == 0)
        {
            disappearLeftTime = 10.0f;
            FirstClickTextBtn.gameObject.SetActive(true);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
            LevelUpTextBtn.gameObject.SetActive(false);
        }
        else if (index == 1)
        {
            disappearLeftTime = 3.0f;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(true);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
            LevelUpTextBtn.gameObject.SetActive(false);
        }
        else if (index == 2)
        {
            disappearLeftTime = 10.0f;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(true);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
            LevelUpTextBtn.gameObject.SetActive(false);
        }
        else if (index == 3)
        {
            disappearLeftTime = 5.0f;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(true);
            FinalLevelTextBtn.gameObject.SetActive(false);
            LevelUpTextBtn.gameObject.SetActive(false);
        }
        else if (index == 4)
        {
            disappearLeftTime = 300.0f;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(true);
            LevelUpTextBtn.gameObject.SetActive(false);
        }
        else if (index == 5)
        {
            disappearLeftTime = 300.0f;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
            LevelUpTextBtn.gameObject.SetActive(true);
        }

        //popupAni 초기화.
        if (popupAni == null)
        { 
            popupAni = gameObject.GetComponent<Animation>();
        }
        // Stopping a running animation before Play makes a repeated call restart the popup motion
        // from its beginning.
        if( popupAni.isPlaying )
        {
            popupAni.Stop();
        }
        // The object is activated before Play, since component animation and Update run only on an
        // active GameObject.
        gameObject.SetActive(true);
        popupAni.Play();
    }

    public void DisplayTextPanel_Close()
    {
        gameObject.SetActive(false);
    }

    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }

    /// <summary>
    /// Runs only while the panel is active, so the countdown pauses while it is hidden. Example: a
    /// timeout leaves the value below zero. A later call with index 7 changes neither buttons nor
    /// countdown, so the panel reopens and closes again on the next frame.
    /// </summary>
    private void Update()
    {
        // smoothDeltaTime is a smoothed frame time, so the moment of closing is approximate.
        disappearLeftTime -= Time.smoothDeltaTime;

        if(disappearLeftTime < 0.0f)
        {
            DisplayTextPanel_Close();
        }
    }
}
