// Stand-in for Unity's bridge to Android Java (AndroidJNI, AndroidJavaClass, AndroidJavaObject) and for the device's
// Java plug-ins that the game calls through it. No Java VM here: a Java class is the C# class of the same full name.
using System;
using System.Linq;

namespace UnityEngine {
	public static class AndroidJNI {
		public static int AttachCurrentThread () => 0;
	}

	public class AndroidJavaObject : IDisposable {
		internal readonly object instance;

		internal AndroidJavaObject (object instance) { this.instance = instance; }

		public void Dispose () { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		readonly Type type;

		public AndroidJavaClass (string className) : base (null) {
			type = typeof (AndroidJavaClass).Assembly.GetType (className) ?? throw new Exception ("java.lang.ClassNotFoundException: " + className);
		}

		public void CallStatic (string methodName, params object[] args) { CallStatic<object> (methodName, args); }

		public T CallStatic<T> (string methodName, params object[] args) => Wrap<T> (type.GetMethod (methodName).Invoke (null, args.Select (a => a is AndroidJavaObject o ? o.instance : a).ToArray ()));

		public T GetStatic<T> (string fieldName) => Wrap<T> (type.GetField (fieldName).GetValue (null));

		static T Wrap<T> (object value) => value != null && typeof (T) == typeof (AndroidJavaObject) ? (T)(object)new AndroidJavaObject (value) : (T)value;
	}
}

namespace com.unity3d.player {
	public class UnityPlayer {
		public static object currentActivity = new UnityPlayer ();
	}
}

namespace com.demo.shadow {
	// The location plug-in: Call starts the service; getGeos gives the location it has, "null" before it starts.
	// No GPS here: a started service reports 0,0.
	public static class LocationGoes {
		static bool started;

		public static void Call () { started = true; }

		public static string getGeos () => started ? "0.0,0.0" : "null";
	}
}

namespace com.solvorix.googleadid {
	// The plug-in that reads the device's advertising id and its browser's user agent.
	public static class UserActivity {
		static readonly string adId = Guid.NewGuid ().ToString ();

		public static string CallAdId (object activity) => adId;

		public static string GetUserAgent () => UniWebView.defaultUserAgent;
	}
}
