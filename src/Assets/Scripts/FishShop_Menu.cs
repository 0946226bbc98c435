/*
 * Fills each shop row of three car levels with level numbers and lock marks, and refreshes the
 * rows before opening the shop.
 */
using System.Collections.Generic;
using UnityEngine;

public class FishShop_Menu : MonoBehaviour
{
    //한 줄에 자동차 3칸
    public List<MyFish_3Item> MyFish_3ItemList;

    int level;

    //레벨 표시 + 아직 없는 레벨은 잠금
    public void FishLevelCount_Set()
    {
        for (int i = 0; i < MyFish_3ItemList.Count; i++)
        {
            level = i * 3;

            MyFish_3ItemList[i].LevelTextSet(0, level);
            MyFish_3ItemList[i].LevelTextSet(1, level + 1);
            MyFish_3ItemList[i].LevelTextSet(2, level + 2);

            // A slot locks when its level is above Data.fishLevel. With fishLevel 4, row 1 shows
            // 3, 4 and 5 and locks only 5.
            MyFish_3ItemList[i].LockImg_0.gameObject.SetActive(level > Data.fishLevel);
            MyFish_3ItemList[i].LockImg_1.gameObject.SetActive(level + 1 > Data.fishLevel);
            MyFish_3ItemList[i].LockImg_2.gameObject.SetActive(level + 2 > Data.fishLevel);
        }
    }

    //상점 버튼: 레벨 표시를 채운 뒤 열기
    public void FishShopMenuActive()
    {
        FishLevelCount_Set();

        this.gameObject.SetActive(true);
    }

    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
