using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the scene of example/ in a fresh data folder, the frame cap off.</summary>
static class Play
{
	public static string NewFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	/// <summary>co.dat with the booleans at these indexes set (0-7 stages, 8 FPS, 9 2P, 10 no death, 11-14 flips).</summary>
	public static string Saved(params int[] set)
	{
		string dir = NewFolder();
		File.WriteAllBytes(Path.Combine(dir, "co.dat"), Enumerable.Range(0, 15).Select(i => (byte)(set.Contains(i) ? 1 : 0)).ToArray());
		return dir;
	}

	public static byte[] SaveFile(GameScene s) => File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "co.dat"));

	/// <summary>The title menu, after its fade-in.</summary>
	public static GameScene Title(string dir = null)
	{
		var s = GameScene.Build(dir ?? NewFolder());
		s.frameCap.enabled = false;
		s.Run(40);
		return s;
	}

	/// <summary>Game Start from the title, through "Ready", to the first frame of play.</summary>
	public static GameScene Battle(string dir = null)
	{
		var s = Title(dir);
		s.Run(1, "a");
		Until(s, () => s.master.al_bp == eBattlePhase.eBP_Battle, 300);
		return s;
	}

	public static void Until(GameScene s, Func<bool> done, int maxFrames, params string[] keys)
	{
		for (int i = 0; i < maxFrames && !done(); i++) s.Run(1, keys);
		Assert.True(done(), "not reached within " + maxFrames + " frames");
	}

	/// <summary>Fires every few frames until the phase changes to stage clear.</summary>
	public static void ShootUntilClear(GameScene s, int maxFrames)
	{
		for (int i = 0; i < maxFrames && s.master.al_bp == eBattlePhase.eBP_Battle; i += 4)
		{
			s.Run(1, "a");
			s.Run(3);
		}
		Assert.Equal(eBattlePhase.eBP_StClear, s.master.al_bp);
	}
}
