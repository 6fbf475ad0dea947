// Stand-in for the Unity engine (UnityEngine): cameras, colliders, audio, meshes and text. Nothing is drawn or
// played: each component keeps what it would show, for the host to print.
using System;
using System.Linq;

namespace UnityEngine {
	// An orthographic camera looking along +z; orthographicSize is half the height it sees, in world units.
	public class Camera : Behaviour {
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5, nearClipPlane = 0.3f;

		public static Camera main => allCameras.FirstOrDefault (c => c.gameObject.tag == "MainCamera");

		public static Camera[] allCameras => Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Camera> ()).Where (c => c.enabled).ToArray ();

		float halfWidth => orthographicSize * Screen.width * rect.width / (Screen.height * rect.height);

		public Vector3 ViewportToWorldPoint (Vector3 v) => transform.position + new Vector3 ((2 * v.x - 1) * halfWidth, (2 * v.y - 1) * orthographicSize, v.z);

		public Vector3 ScreenToWorldPoint (Vector3 s) => ViewportToWorldPoint (new Vector3 ((s.x / Screen.width - rect.x) / rect.width, (s.y / Screen.height - rect.y) / rect.height, s.z));

		public Vector3 WorldToScreenPoint (Vector3 w) {
			var d = w - transform.position;
			return new Vector3 (((d.x / halfWidth + 1) / 2 * rect.width + rect.x) * Screen.width, ((d.y / orthographicSize + 1) / 2 * rect.height + rect.y) * Screen.height, d.z);
		}

		public Ray ScreenPointToRay (Vector3 s) => new Ray (ScreenToWorldPoint (new Vector3 (s.x, s.y, nearClipPlane)), new Vector3 (0, 0, 1));
	}

	// What can be hit by a ray: its box is the object's position +/- localScale / 2.
	public class BoxCollider : Component { }

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		// The nearest active box that a ray along +z meets within maxDistance.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			var hit = Engine.objects.Where (o => o.activeInHierarchy && o.GetComponent<BoxCollider> () != null).Select (o => o.transform)
				.Where (t => Math.Abs (ray.origin.x - t.position.x) <= t.localScale.x / 2 && Math.Abs (ray.origin.y - t.position.y) <= t.localScale.y / 2
					&& t.position.z + t.localScale.z / 2 >= ray.origin.z && t.position.z - t.localScale.z / 2 <= ray.origin.z + maxDistance)
				.OrderBy (t => t.position.z - t.localScale.z / 2).FirstOrDefault ();
			hitInfo = new RaycastHit { transform = hit };
			return hit != null;
		}
	}

	public class AudioClip : Object { }

	// No sound device: it records the clip it plays.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute, isPlaying;

		public void Play () { isPlaying = true; }
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class MeshRenderer : Component {
		public Material material;
		public string sortingLayerName;
		public int sortingOrder;
	}

	public class TextMesh : Component {
		public string text;
	}
}
