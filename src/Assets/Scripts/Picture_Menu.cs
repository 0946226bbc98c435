/*
 * Holds the picture panel's boast, close and save texts, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class Picture_Menu : MonoBehaviour
{
    public Text BoastText, CloseText, SaveText;
}
