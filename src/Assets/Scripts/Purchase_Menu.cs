/*
 * Holds the purchase panel's texts and items; others assign the item list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Purchase_Menu : MonoBehaviour
{
    public Text AD_NO_Item_TitleText, CloudNoticeText;
    public PurchaseItem AD_NO_Item;
    public List<PurchaseItem> PurchaseItemList;
}
