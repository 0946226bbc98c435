/*
 * Opens the boast panel showing a given level number, and closes it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boast_Menu : MonoBehaviour
{
    public Text BoastText, ClostText;
    public Text FishLevelText;

    //새 최고 레벨 자동차 자랑하기
    public void FishSetAndActive(int level)
    {
        FishLevelText.text = level.ToString();
        gameObject.SetActive(true);
    }

    public void Boast_Menu_Close()
    {
        gameObject.SetActive(false);
    }
}
