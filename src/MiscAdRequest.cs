using UnityEngine;
using System.Collections;

public class MiscAdRequest : MonoBehaviour {

		public string [] url;
		IEnumerator Start ()
		{
				for (int i=0; i<url.Length; i++) {
						WWW www = new WWW (url [i]);
						yield return www;
				}
				Destroy (gameObject);
		}
}
