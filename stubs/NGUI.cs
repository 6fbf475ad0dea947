// Stand-in for the NGUI plug-in's widgets: a button that can be enabled or disabled, and a sprite.
using UnityEngine;

public class UIButton : MonoBehaviour {
	public bool isEnabled = true;
	public string normalSprite, hoverSprite;
	// Host-only: the object whose scripts take this button's clicks, as its On Click list names them (itself when unset).
	public GameObject target;

	// Host-only: a click. A disabled button takes no click.
	public bool Click (string method) {
		if (!isEnabled) return false;
		(target ?? gameObject).SendMessage (method);
		return true;
	}
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}
