// Stand-in for the Unity engine: Java static int fields that the host sets; handles are indices into a name list.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class AndroidJNI
	{
		static readonly List<string> _names = new List<string>();
		static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

		public static IntPtr FindClass(string name) { return Handle(name); }
		public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig) { return Handle(Name(clazz) + "." + name); }
		public static int GetStaticIntField(IntPtr clazz, IntPtr fieldID) { int v; return _ints.TryGetValue(Name(fieldID), out v) ? v : 0; }

		// Host side: e.g. SetStaticIntField("android.os.Build$VERSION", "SDK_INT", 19).
		public static void SetStaticIntField(string className, string fieldName, int value) { _ints[className + "." + fieldName] = value; }

		static IntPtr Handle(string name)
		{
			int i = _names.IndexOf(name);
			if (i < 0) { _names.Add(name); i = _names.Count - 1; }
			return new IntPtr(i + 1);
		}

		static string Name(IntPtr handle) { return _names[(int)handle - 1]; }

		internal static void Reset()
		{
			_names.Clear();
			_ints.Clear();
		}
	}
}
