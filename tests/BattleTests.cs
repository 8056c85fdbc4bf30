using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
	static Vector3 P1(GameScene s) => s.player1.transform.position;

	[Fact]
	public void B1_DirectionKeysMoveThePlayerAndTheCameraOnlyForward()
	{
		var s = Play.Battle();
		s.Run(30, "up");
		Assert.Equal(-4f, P1(s).z, 2);
		Assert.InRange(s.camTarget.transform.position.z, -9.15f, -9f);
		s.Run(30, "down");
		s.Run(10, "right");
		Assert.Equal(-7f, P1(s).z, 2);
		Assert.Equal(1f, P1(s).x, 2);
		Assert.Equal(-9f, s.camTarget.transform.position.z, 2);
		Assert.Equal(-9f, s.camera.transform.position.z, 2);

		s = Play.Battle(Play.Saved(0, 11));
		s.Run(10, "up");
		Assert.Equal(-8f, P1(s).z, 2);
	}

	[Fact]
	public void B2_ShotsSpreadByLevelFlyStraightAndVanish()
	{
		int[][] saves = { new int[0], new[] { 0 }, new[] { 0, 2 }, new[] { 0, 2, 4 }, new[] { 0, 2, 4, 6 } };
		int[] counts = { 1, 1, 3, 5, 7 };
		for (int lv = 0; lv < 5; lv++)
		{
			var s = Play.Battle(Play.Saved(saves[lv]));
			Assert.Equal(lv, s.master.shotLV);
			s.Run(1, "a");
			var shots = s.Shots();
			Assert.Equal(counts[lv], shots.Length);
			var yaws = shots.Select(sh => (sh.transform.eulerAngles.y + 90) % 360 - 90).OrderBy(y => y).ToArray();
			for (int i = 1; i < yaws.Length; i++) Assert.Equal(22.5f, yaws[i] - yaws[i - 1], 2);
			s.Run(1);
			float z0 = shots[0].transform.position.z;
			s.Run(2);
			Assert.Equal(lv == 0 ? 0.5f : 1f, shots[0].transform.position.z - z0, 2);
			s.Run(45);
			Assert.NotEmpty(s.Shots());
			s.Run(5);
			Assert.Empty(s.Shots());
		}
	}

	[Fact]
	public void B3_BombArcsExplodesKillsAndCountsDown()
	{
		var s = Play.Battle();
		s.master.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, new Vector3(3, 0, 3.5f));
		s.Run(1, "b");
		Assert.Equal("B:2", s.Text("bombCount"));
		var grenade = s.Shots().Single();
		s.Run(20);
		Assert.True(grenade.transform.position.y > 2);
		Play.Until(s, () => s.Shots().Any(sh => sh.GetComponent<shCore>().set_sn == eShotName.eSN002_grenadeExplode), 40);
		Assert.InRange(grenade.transform.position.z, 2f, 5f);
		var blast = s.Shots().Single();
		var widths = Enumerable.Range(0, 28).Select(i => { s.Run(1); return Mathf.Abs(blast.transform.localScale.x); }).ToArray();
		Assert.True(widths.Max() > 10 && widths.Max() > widths.First() && widths.Max() > widths.Last());
		Play.Until(s, () => s.Enemies().Length == 0, 40);

		s.Run(1);
		for (int i = 0; i < 3; i++) { s.Run(1, "b"); s.Run(1); }
		Assert.Equal("B:0", s.Text("bombCount"));
		Assert.Equal(2, s.Shots().Length);

		int[][] saves = { new[] { 1 }, new[] { 1, 3 }, new[] { 1, 3, 5 }, new[] { 1, 3, 5, 7 } };
		string[] stock = { "B:5", "B:7", "B:10", "B:∞" };
		for (int i = 0; i < 4; i++)
		{
			s = Play.Title(Play.Saved(saves[i]));
			Assert.Equal(stock[i], s.Text("bombCount"));
		}
	}

	[Fact]
	public void B4_StartPausesEverythingAndResumes()
	{
		var s = Play.Battle();
		s.Run(1, "up", "a");
		s.Run(1, "up", "start");
		Assert.Equal("Pause", s.Text("poseText"));
		Vector3 p = P1(s), shot = s.Shots()[0].transform.position;
		s.Run(20, "up");
		Assert.Equal(p.z, P1(s).z);
		Assert.Equal(shot.z, s.Shots()[0].transform.position.z);
		s.Run(1, "up", "start");
		s.Run(10, "up");
		Assert.Equal("", s.Text("poseText"));
		Assert.True(P1(s).z > p.z + 0.5f);
	}

	[Fact]
	public void B5_EnteringAZoneSpawnsItsPattern()
	{
		var s = Play.Battle();
		s.Run(50, "up");
		Assert.Empty(s.Enemies());
		Play.Until(s, () => s.Enemies().Length == 3, 20, "up");
		var kinds = s.Enemies().OrderBy(e => e.transform.position.x).Select(e => e.GetComponent<chCore>().set_cn);
		Assert.Equal(new[] { eCharaName.eCN011_Zako1, eCharaName.eCN051_Commander, eCharaName.eCN011_Zako1 }, kinds);

		s = Play.Battle();
		s.zone.eeg = eEnemyGen.eEG0203_St2_03;
		s.Run(70, "up");
		Assert.Equal(5, s.Enemies().Length);
		Assert.Equal(-5f, s.Enemies().Single(e => e.GetComponent<chCore>().set_cn == eCharaName.eCN051_Commander).transform.position.x, 1);
	}

	[Fact]
	public void B6_EachEnemyTypeActsAsItsAISays()
	{
		var s = Play.Battle(Play.Saved(0, 10));
		var box = s.master.al_cBox;
		box.createCharaByGen(eCharaName.eCN011_Zako1, new Vector3(-8, 0, 5));
		box.createCharaByGen(eCharaName.eCN031_ShieldBomber1, new Vector3(8, 0, 5));
		s.Run(2);
		GameObject zako = s.Enemies()[0], bomber = s.Enemies()[1];
		Vector3 z0 = zako.transform.position;
		s.Run(20);
		Vector3 z1 = zako.transform.position;
		Assert.True(z1.z < z0.z - 1 && z1.x == z0.x, "Zako1 closes the larger gap first");
		Assert.Equal(new Vector3(8, 0, 5).ToString(), bomber.transform.position.ToString());
		s.Run(100);
		var kinds = s.Shots().Select(sh => sh.GetComponent<shCore>().set_sn).ToList();
		Assert.Contains(eShotName.eSN011_straightHoming, kinds);
		Assert.Contains(eShotName.eSN031_grenadeHoming, kinds);
		Assert.True(s.Shots().Where(sh => sh.GetComponent<shCore>().set_sn == eShotName.eSN031_grenadeHoming).Min(sh => sh.transform.position.x) < 7, "grenades head for the player");

		s = Play.Battle(Play.Saved(0, 10));
		s.master.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, new Vector3(-5, 0, 5));
		s.Run(3);
		Assert.Equal(8, s.Shots().Length);
		Assert.All(s.Shots(), sh => Assert.Equal(eShotName.eSN111_straight1, sh.GetComponent<shCore>().set_sn));
		s.Run(430);
		Assert.True(s.Enemies().Single().transform.position.x > -4, "the Commander closes in on x");

		s = Play.Battle(Play.Saved(0, 10));
		s.master.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, new Vector3(-16, 0, 0));
		var truck = s.Enemies().Single();
		Play.Until(s, () => truck.transform.position.x > 0, 100);
		Play.Until(s, () => s.Shots().Length >= 2, 60);
		Play.Until(s, () => s.Enemies().Length == 0, 400);
		Assert.True(truck.transform.position.x < -20);

		s = Play.Battle(Play.Saved(0, 10));
		s.master.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, new Vector3(0, 0, 8));
		var bastor = s.Enemies().Single();
		float moved = 0;
		for (int i = 0; i < 30; i++)
		{
			s.Run(1);
			moved += Vector3.Distance(bastor.transform.position, new Vector3(0, 0, 8));
		}
		Assert.True(moved > 0.5f);
		s.Run(80);
		Assert.Contains(s.Shots(), sh => sh.GetComponent<shCore>().set_sn == eShotName.eSN021_straightBaster);
	}

	[Fact]
	public void B7_ShotsKillEnemiesEnemyShotsKillThePlayerDeadLinesRemove()
	{
		var s = Play.Battle();
		s.master.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, new Vector3(0, 0, -3));
		var zako = s.Enemies().Single();
		var model = zako.transform.FindChild("chModel").gameObject;
		s.Run(1, "a");
		Play.Until(s, () => zako.GetComponent<chCore>().al_nowHp <= 0, 20);
		Play.Until(s, () => !model.activeSelf, 5);
		Play.Until(s, () => model.activeSelf, 10);
		Play.Until(s, () => s.Enemies().Length == 0, 40);

		s.master.al_cBox.createCharaByGen(eCharaName.eCN111_Boss1, new Vector3(0, 0, -1));
		Play.Until(s, () => s.master.al_p1DeadA, 150);
		Assert.Contains(s.Shots(), sh => sh.tag == "enemySh");

		s = Play.Battle();
		s.master.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, new Vector3(8, 0, s.camTarget.transform.position.z - 6));
		s.Run(1);
		Assert.Equal(-100, s.Enemies().Single().GetComponent<chCore>().al_nowHp);
		Play.Until(s, () => s.Enemies().Length == 0, 40);
	}

	[Fact]
	public void B8_DeathRestartsFromTheLastRestartCube()
	{
		var s = Play.Battle();
		s.Run(1, "b");
		s.Run(30, "right");
		s.Run(190, "up");
		Assert.True(P1(s).z > 11);
		s.master.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, P1(s));
		Play.Until(s, () => s.master.al_p1DeadB, 60);
		s.Run(100);
		Assert.Equal(eBattlePhase.eBP_Battle, s.master.al_bp);
		Play.Until(s, () => s.Text("readyText") == "Stage 0\nReady", 40);
		Assert.Empty(s.Enemies());
		Assert.Empty(s.Shots());
		Assert.Equal("B:3", s.Text("bombCount"));
		Assert.Equal(new Vector3(0, 0, 20).ToString(), P1(s).ToString());
		Assert.False(s.zone.stFulgNow);
		Assert.Equal(0, s.zone.al_generateCountNow);
	}

	[Fact]
	public void B9_KillingACommanderPowersUpAtOnce()
	{
		var s = Play.Battle(Play.Saved(10));
		Assert.Equal(0, s.master.shotLV);
		s.master.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, new Vector3(0, 0, -4));
		s.Run(1, "a");
		Play.Until(s, () => s.master.shotLV == 1, 20);
		Assert.True(s.save.get_killFlug(0));
		s.Run(1, "a");
		Assert.Equal(eShotName.eSN003_straight2, s.Shots().Last().GetComponent<shCore>().set_sn);
	}

	/// <summary>Walks into the boss zone and fires until the stage is clear.</summary>
	static void ClearStage(GameScene s)
	{
		s.Run(470, "up");
		Play.ShootUntilClear(s, 3000);
	}

	[Fact]
	public void B10_BossZoneThenClearThenTheNextStage()
	{
		var s = Play.Battle(Play.Saved(0, 10));
		s.Run(455, "up");
		Assert.False(s.master.nowBossModeF);
		Play.Until(s, () => s.master.nowBossModeF, 30, "up");
		s.Run(1, "up");
		Assert.Equal(eBgmName.eBN0001_kaisen, s.sound.nowPlayBgmName);
		float camZ = s.camTarget.transform.position.z;
		s.Run(30, "up");
		Assert.Equal(camZ, s.camTarget.transform.position.z);
		Play.ShootUntilClear(s, 3000);
		Assert.Empty(s.Enemies());
		Play.Until(s, () => s.Text("readyText") == "Stage \nClear", 40);
		Assert.Equal(eBgmName.eBN0003_win, s.sound.nowPlayBgmName);
		Play.Until(s, () => s.Text("readyText") == "Stage 1\nReady", 400);
		Assert.Equal(-7f, P1(s).z);
		Assert.True(GameObject.Find("stSet01") != null && GameObject.Find("stSet02") == null);
	}

	[Fact]
	public void B11_EndingAfterStageOneThenBackToTheTitle()
	{
		var s = Play.Battle(Play.Saved(0, 10));
		ClearStage(s);
		Play.Until(s, () => s.master.al_bp == eBattlePhase.eBP_Battle, 600);
		ClearStage(s);
		Play.Until(s, () => s.master.al_bp == eBattlePhase.eBP_Ending, 600);
		s.Run(1);
		Assert.Equal("Thank you for playing!", s.Text("endingText"));
		Play.Until(s, () => s.sound.nowPlayBgmName == eBgmName.eBN0005_ouun, 40);
		s.Run(1, "a");
		Play.Until(s, () => s.master.al_bp == eBattlePhase.eBP_Title, 40);
		Assert.Equal("", s.Text("endingText"));
		s.Run(20);
		Assert.Equal("Game Start", s.Text("titleText0"));
	}

	[Fact]
	public void B12_OnlyTheCurrentStageSetIsActive()
	{
		var s = Play.Title();
		var sets = Enumerable.Range(1, 8).Select(i => "stSet0" + i).ToArray();
		Assert.Equal(new[] { "stSet02" }, sets.Where(n => GameObject.Find(n) != null));
		s.Run(1, "a");
		s.Run(20);
		Assert.DoesNotContain(sets, n => GameObject.Find(n) != null);
	}

	[Fact]
	public void B13_LoopingBgmJumpsBackToItsLoopStart()
	{
		var s = Play.Title();
		var core = s.sound.bgm_score0004;
		Play.Until(s, () => core.as_l.timeSamples > core.loopStart_sampling + core.loopEnd_sampling - 735, 6000);
		s.Run(2);
		Assert.True(core.get_isPlaying());
		Assert.InRange(core.as_l.timeSamples, core.loopStart_sampling, core.loopStart_sampling + 735);
	}

	[Fact]
	public void B14_SecondPlayerTakesPartWhenSaved()
	{
		var s = Play.Battle(Play.Saved(0, 9));
		Assert.False(s.master.al_p2DeadA);
		s.master.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, new Vector3(20, 0, 30));
		s.Run(3);
		Assert.Same(s.player2, s.Enemies().Single().GetComponent<chCont>().al_targetObj);
		s.master.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, P1(s));
		Play.Until(s, () => s.master.al_p1DeadB, 60);
		Play.Until(s, () => s.master.al_p2DeadB, 300);
		Assert.Equal(eBattlePhase.eBP_Battle, s.master.al_bp);
		Assert.InRange(s.master.al_reStartCountNow1, 0, 1);
		Play.Until(s, () => s.master.al_bp == eBattlePhase.eBP_ReStart, 150);

		s = Play.Battle();
		Assert.True(s.master.al_p2DeadB);
		Assert.False(s.player2.transform.FindChild("chModel").gameObject.activeSelf);
	}

	[Fact]
	public void B15_NoDeathFlagKeepsPlayerOneAlive()
	{
		var s = Play.Battle(Play.Saved(0, 10));
		s.master.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, P1(s));
		s.Run(60);
		Assert.False(s.master.al_p1DeadA);
		Assert.True(s.master.pr_sCcP1.al_nowHp > 0);
	}
}
