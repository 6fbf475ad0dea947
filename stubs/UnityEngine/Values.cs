// Stand-in for the Unity engine (UnityEngine): its value types and the attributes that scripts carry.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3 ();
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };

		// Degrees about z, then x, then y, as Unity turns them.
		public static Quaternion Euler (float x, float y, float z) {
			double h = Math.PI / 360, cx = Math.Cos (x * h), sx = Math.Sin (x * h), cy = Math.Cos (y * h), sy = Math.Sin (y * h), cz = Math.Cos (z * h), sz = Math.Sin (z * h);
			return new Quaternion { x = (float)(cy * sx * cz + sy * cx * sz), y = (float)(sy * cx * cz - cy * sx * sz), z = (float)(cy * cx * sz - sy * sx * cz), w = (float)(cy * cx * cz + sy * sx * sz) };
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public static bool operator == (Rect a, Rect b) => (a.x, a.y, a.width, a.height) == (b.x, b.y, b.width, b.height);
		public static bool operator != (Rect a, Rect b) => !(a == b);
		public override bool Equals (object other) => other is Rect r && r == this;
		public override int GetHashCode () => (x, y, width, height).GetHashCode ();
		public override string ToString () => $"({x:0.###}, {y:0.###}, {width:0.###}, {height:0.###})";
	}

	public struct Color {
		public float r, g, b, a;

		public static Color black => new Color { a = 1 };
	}

	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) { }
	}

	public class ExecuteInEditMode : Attribute { }

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}
}
