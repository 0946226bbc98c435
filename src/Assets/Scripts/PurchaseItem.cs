/*
 * Holds the Text label of a purchase button, so menu code can set its caption.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseItem : MonoBehaviour
{
    public Text PurchaseBtnText;
}
