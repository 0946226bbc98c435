/*
 * Holds the option panel's three cloud texts and has no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class Option_Menu : MonoBehaviour
{
    public Text CloudSaveText, CloudLoadText, CloudNoticeText;
}
