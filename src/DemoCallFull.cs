/*
 * Click spawns another ad prefab copy through CallFullAd; Show calls ShowAd on FullPageAdScript.
 */
using UnityEngine;

public class DemoCallFull : MonoBehaviour {
    public void Click()
    {
        CallFullAd.instanceFullpage.callfullAd();
    }
    public void Show()
    {
        FullPageAdScript.instance.ShowAd();
    }
}
