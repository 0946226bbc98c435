/*
 * Handles the back key: it closes the first open panel among finish, laboratory and shop, and
 * shows the finish panel when none is open.
 */
using UnityEngine;

public class UI_Control : MonoBehaviour
{
    public Sprite Coin5Img, Gem5Img;
    public Sound_Control Sound_Control;

    public Finish_Menu Finish_Menu;
    public Laboratory_Menu Laboratory_Menu;
    public FishShop_Menu FishShop_Menu;

    //안드로이드 뒤로가기 : 열린 창을 닫고, 없으면 종료 확인
    public void EscapeKeyDown()
    {
        if (Finish_Menu.ActiveStateGet())
        {
            Finish_Menu.Finish_Menu_Close();
        }
        else if (Laboratory_Menu.ActiveStateGet())
        {
            Laboratory_Menu.ColseBtn_OnClick();
        }
        else if (FishShop_Menu.ActiveStateGet())
        {
            // Hidden directly, because FishShop_Menu has no close method of its own.
            FishShop_Menu.gameObject.SetActive(false);
        }
        else
        {
            Finish_Menu.Finish_Menu_SetActive();
        }
    }
}
