// A stand-in for the Unity engine: input set by the host for each frame, the real-time clock and
// the application's data folder and quit request.
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> heldLastFrame = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldLastFrame.Contains(buttonName);
		public static bool GetButtonUp(string buttonName) => !held.Contains(buttonName) && heldLastFrame.Contains(buttonName);
		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;

		/// <summary>The host: the buttons held and the axis values for the next frames.</summary>
		public static void Set(IEnumerable<string> buttons, float horizontal, float vertical)
		{
			held = new HashSet<string>(buttons);
			axes["Horizontal"] = horizontal;
			axes["Vertical"] = vertical;
		}

		internal static void EndFrame() => heldLastFrame = new HashSet<string>(held);

		internal static void Reset()
		{
			held.Clear();
			heldLastFrame.Clear();
			axes.Clear();
		}
	}

	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
	}

	public static class Application
	{
		/// <summary>Set by the host: the folder of the save file.</summary>
		public static string persistentDataPath = System.Environment.CurrentDirectory;

		/// <summary>The host stops after the frame in which this was called.</summary>
		public static bool quitRequested { get; internal set; }

		public static void Quit() => quitRequested = true;
	}
}
