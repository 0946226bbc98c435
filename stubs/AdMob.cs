// Stand-in for the game's Google AdMob banner wrapper, an ad service that is not rebuilt here: it only keeps whether the banner is up.
using UnityEngine;

public class AdMob : MonoBehaviour
{
    public bool BannerShow = true;

    public void AdMob_Remove_ForFinish()
    {
        BannerShow = false;
    }
}
