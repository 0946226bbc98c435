/*
 * Exit dialog that shows or hides itself. On confirmation it saves game data, sets
 * Data.FinishSavedCheck, removes ads through the AdMob reference and quits the app. It can also
 * open store pages for other games.
 */
using UnityEngine;
using UnityEngine.UI;

public class Finish_Menu : MonoBehaviour {
    public AdMob AdMob;
    public Data DataControl;
    public Text FinishAskText, FinishYesText, FinishCloseText, Recommend_Text;

    public void Finish_Menu_SetActive()
    {
        gameObject.SetActive(true);
    }

    public void FinishYesBtn_OnClick()
    {
        // The save and the static flag come first, so both are done before the ad removal and the
        // quit request.
        DataControl.DataSaveCheckAndCommand();
        Data.FinishSavedCheck = true;
        AdMob.AdMob_Remove_ForFinish();
        Application.Quit();
    }

    public void Finish_Menu_Close()
    {
        gameObject.SetActive(false);
    }

    public void Recommend_Btn_OnClick(int index)
    {
        // Only indices 0, 1, 2, 10 and 50 open a store page through OpenURL; any other index does
        // nothing.
        if(index == 0)
            Application.OpenURL("market://details?id=com.example.game1");
        else if (index == 1)
            Application.OpenURL("market://details?id=com.example.game2");
        else if (index == 2)
            Application.OpenURL("market://details?id=com.example.game3");
        else if (index == 10)
            Application.OpenURL("market://details?id=com.example.game4");
        else if (index == 50)
        {
            //Hungry Fish
            Application.OpenURL("market://details?id=com.example.game5");
        }
    }

    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
