// Stand-in for the Unity engine: time, logging, random numbers, resources, shaders and the scripts' attributes.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		private static System.Random _random = new System.Random(0);

		public static float Range(float min, float max)
		{
			return min + (float)_random.NextDouble() * (max - min);
		}

		internal static void Reset()
		{
			_random = new System.Random(0);
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			return Host._resources.TryGetValue(path, out asset) ? asset : null;
		}

		// How often the game asked to free unused assets, for the host to read; nothing is freed.
		public static int unloadCount { get; internal set; }

		public static void UnloadUnusedAssets()
		{
			unloadCount++;
		}
	}

	public static class Shader
	{
		// No renderer: nothing to warm.
		public static void WarmupAllShaders()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}
