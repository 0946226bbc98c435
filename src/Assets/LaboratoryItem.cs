/*
 * Holds the UI references for one laboratory upgrade row and the price the menu last computed for
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LaboratoryItem : MonoBehaviour
{
    public Text TitleText;
    public Text ContentText;
    public Text UpgradeBtnText;
    public Text UpgradeBtnValueText;
    public GameObject UpgradeBtn;
    public Image UpgradeBtnValueImg;
    public Image DisableBtnImage;
    public Image FullBtnImage;


    public int CoinValue = 100;
}
