/*
 * On awake, puts this object's mesh renderer on the set sorting layer and order.
 */
using UnityEngine;

public class path_layer : MonoBehaviour {
	public int SortingOrder;
	public string SortingLayerName = "p5";
	void Awake()
	{
		gameObject.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName;
		gameObject.GetComponent<MeshRenderer>().sortingOrder = SortingOrder;
	}

}
