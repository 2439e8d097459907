// Stand-ins for Unity's static services: Screen, PlayerPrefs (in memory), Application (each call
// prints what it does), Input, Random, Time and Debug (the player's log, on standard error).
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum ScreenOrientation {
		Landscape=3,
		LandscapeLeft=3
	}

	public enum KeyCode {
		Escape=27
	}

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string,int> ints=new Dictionary<string,int>();

		public static int GetInt(string key) {
			int value;
			return ints.TryGetValue(key,out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key]=value;
		}
	}

	public static class Application {
		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) {
			Player.pendingLoad=name;
		}

		public static void Quit() {
			Console.WriteLine("quit");
			Player.quit=true;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open: "+url);
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		internal static KeyCode? heldKey;

		public static bool GetKey(KeyCode key) {
			return heldKey==key;
		}
	}

	public static class Random {
		static readonly System.Random random=new System.Random();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min,max);
		}
	}

	public static class Time {
		public static float deltaTime=1f/60;
		internal static double now;

		public static float time {
			get { return (float)now; }
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}
}
