using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>Runs a zone's pattern for the frames while play is paused, so that nothing moves.</summary>
	static GameScene Spawn(eEnemyGen eeg, int frames)
	{
		var s = Play.Battle(Play.Saved(0, 10));
		s.Run(1, "start");
		s.zone.eeg = eeg;
		s.zone.stFulgNow = true;
		s.Run(frames);
		return s;
	}

	static string[] Spawned(GameScene s) => s.Enemies()
		.Select(e => $"{e.GetComponent<chCore>().set_cn} {e.transform.position.x:0.#} {e.transform.position.z:0.#}")
		.OrderBy(t => t).ToArray();

	[Fact]
	public void StagePatternFamiliesSpawnTheirRowsAndPairs()
	{
		var s = Spawn(eEnemyGen.eEG0001_St1_01, 10);
		Assert.Equal(new[] { "eCN011_Zako1 -10 24.4", "eCN011_Zako1 0 24.4", "eCN011_Zako1 10 24.4" }, Spawned(s));

		s = Spawn(eEnemyGen.eEG0002_St1_02, 10);
		Assert.Equal(new[] { "eCN011_Zako1 -16 15", "eCN011_Zako1 16 15" }, Spawned(s));

		s = Spawn(eEnemyGen.eEG0201_St2_01, 10);
		Assert.Contains("eCN041_Truck1 8 24.4", Spawned(s));
		Assert.Equal(4, Spawned(s).Length);

		s = Spawn(eEnemyGen.eEG0801_St8_01, 31);
		Assert.Equal(new[] { "eCN012_Zako2 -10 24.4", "eCN012_Zako2 10 24.4", "eCN012_Zako2 20 24.4", "eCN012_Zako2 30 24.4", "eCN031_ShieldBomber1 0 24.4" }, Spawned(s));
		s.Run(1);
		Assert.Equal(8, Spawned(s).Length);
		Assert.Contains("eCN021_Bastor1 0 24.4", Spawned(s));

		s = Spawn(eEnemyGen.eEG0502_St5_02, 40);
		Assert.Equal(new[] { "eCN012_Zako2 -16 15", "eCN012_Zako2 -16 16", "eCN012_Zako2 16 15", "eCN012_Zako2 16 16" }, Spawned(s));
	}

	[Fact]
	public void BossWindowSpawnsFor500FramesThenReportsAllGenerated()
	{
		var s = Spawn(eEnemyGen.eEG1002_Boss_02, 1);
		Assert.True(s.master.nowBossModeF);
		s.Run(499);
		Assert.False(s.master.bossAllGeneratedF);
		s.Run(1);
		Assert.True(s.master.bossAllGeneratedF);
		var all = Spawned(s);
		Assert.Equal(24, all.Length);
		foreach (string x in new[] { "0", "-1", "1" }) Assert.Contains($"eCN011_Zako1 {x} 14.4", all);
		foreach (int z in new[] { 15, 10, 0 }) Assert.Contains($"eCN011_Zako1 -16 {z}", all);
		Assert.Equal(7, all.Count(t => t.StartsWith("eCN011_Zako1 -16")));

		s = Spawn(eEnemyGen.eEG1004_Boss_04, 2);
		Assert.Contains("eCN111_Boss1 0 14.4", Spawned(s));
	}

	[Fact]
	public void BossTakesOneHitPerInvulnerabilityWindow()
	{
		var s = Play.Battle(Play.Saved(0, 10));
		s.master.al_cBox.createCharaByGen(eCharaName.eCN111_Boss1, new Vector3(0, 0, -5));
		s.Run(2);
		var boss = s.Enemies().Single().GetComponent<chCore>();
		Assert.Equal(10, boss.al_nowHp);
		s.Run(1, "a");
		Play.Until(s, () => boss.al_nowHp == 9, 10);
		for (int i = 0; i < 8; i++) { s.Run(1, "a"); s.Run(9); }
		Assert.Equal(9, boss.al_nowHp);
		s.Run(20);
		s.Run(1, "a");
		Play.Until(s, () => boss.al_nowHp == 8, 10);
	}
}
