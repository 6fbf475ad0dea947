/*
 * Static fields only, with no instance state, so they last the whole run across scene loads; only
 * the two Enable flags start true.
 */
using UnityEngine;

public class SolvorixAdObject : MonoBehaviour {

		public static int pid;
		public static int cid;
		public static string GoogleAdId;
		public static string userAgentString;
		public static bool DestroyTopBottomNow;
		public static bool NewAdReady;
		public static bool EnableTopAds = true;
		public static bool EnableBottomAds = true;
		public static bool TopisCustom;
		public static bool BottomisCustom;
		public static float TopAdPosLeft;
		public static float BottomAdPosLeft;
}
