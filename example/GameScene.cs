// Does the engine's part: builds the scene that the scripts' inspector fields expect, runs frames
// from held keys and tells what the screen shows. It adds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class GameScene
{
	public GameObject masterObject, player1, player2, camTarget, camera;
	public masterBT master;
	public keyController keys;
	public playerDat save;
	public soundCont sound;
	public fpsLim60 frameCap;
	public enemyGenCube zone, bossZone;
	public int frame;
	readonly SortedSet<string> heard = new SortedSet<string>();
	soundCore[] effects;

	static readonly (eBgmName name, int samples)[] bgms = {
		(eBgmName.eBN0001_kaisen, 256951 + 1812595 + 44100),
		(eBgmName.eBN0002_senkou, 1288510 + 1815437 + 44100),
		(eBgmName.eBN0003_win, 44100 * 4),
		(eBgmName.eBN0004_sabakuwoiku, 887628 + 3089419 + 44100),
		(eBgmName.eBN0005_ouun, 362736 + 1694088 + 44100),
	};

	/// <summary>Builds and loads the scene; co.dat is read from and written to dataPath.</summary>
	public static GameScene Build(string dataPath)
	{
		Engine.Reset();
		Application.persistentDataPath = dataPath;
		var s = new GameScene();

		s.masterObject = new GameObject("masterBT");
		s.keys = s.masterObject.AddComponent<keyController>();
		s.master = s.masterObject.AddComponent<masterBT>();
		var cBox = s.masterObject.AddComponent<chBox>();
		var sBox = s.masterObject.AddComponent<shBox>();
		var seBox = s.masterObject.AddComponent<scEffBox>();
		s.save = s.masterObject.AddComponent<playerDat>();
		var st = s.masterObject.AddComponent<stCont>();
		s.master.al_bp = eBattlePhase.eBP_RTMPlay;
		s.master.set_camPosZ = 5;

		s.sound = new GameObject("soundCont").AddComponent<soundCont>();
		var cores = bgms.Select(b => Sound(b.name.ToString(), b.name, b.samples)).ToArray();
		(s.sound.bgm_score0001, s.sound.bgm_score0002, s.sound.bgm_score0003, s.sound.bgm_score0004, s.sound.bgm_score0005) =
			(cores[0], cores[1], cores[2], cores[3], cores[4]);
		var se = s.effects = Enum.GetNames(typeof(eSeName)).Select(n => Sound(n, eBgmName.eBN0000_noBgm, 44100 / 5)).ToArray();
		(s.sound.se_score0001, s.sound.se_score0002, s.sound.se_score0003, s.sound.se_score0004, s.sound.se_score0005, s.sound.se_score0006) =
			(se[0], se[1], se[2], se[3], se[4], se[5]);
		s.master.set_soundCont = s.sound;

		s.player1 = Character("player1", "playerC", ePlayerCon.ePC_1P, eCharaName.eCN000_None, new Vector3(0, 0, -7));
		s.player2 = Character("player2", "playerC", ePlayerCon.ePC_2P, eCharaName.eCN000_None, new Vector3(3, 0, -7));
		s.master.set_player1 = s.player1;
		s.master.set_player2 = s.player2;

		s.camTarget = new GameObject("camTarget");
		s.camTarget.transform.position = new Vector3(0, 0, -10.6f);
		s.master.set_camTarget = s.camTarget;
		var deadLine = Box("deadLine", new Vector3(0, 0, -6), new Vector3(60, 4, 1), "deadLineEC");
		deadLine.transform.parent = s.camTarget.transform;
		s.camera = new GameObject("camera");
		s.camera.transform.position = new Vector3(0, 20, -10.6f);
		s.camera.AddComponent<camCon>().set_camTarget = s.camTarget;

		var prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		GameObject Enemy(eCharaName cn)
		{
			var e = Character(cn.ToString(), "enemyC", ePlayerCon.ePC_CE, cn, Vector3.zero);
			e.transform.parent = prefabs.transform;
			var sys = e.transform.FindChild("system").gameObject;
			sys.tag = "enemyC_sys";
			var box = sys.AddComponent<BoxCollider>();
			box.isTrigger = true;
			return e;
		}
		cBox.ch011 = Enemy(eCharaName.eCN011_Zako1);
		cBox.ch012 = Enemy(eCharaName.eCN012_Zako2);
		cBox.ch021 = Enemy(eCharaName.eCN021_Bastor1);
		cBox.ch031 = Enemy(eCharaName.eCN031_ShieldBomber1);
		cBox.ch041 = Enemy(eCharaName.eCN041_Truck1);
		cBox.ch051 = Enemy(eCharaName.eCN051_Commander);
		cBox.ch111 = Enemy(eCharaName.eCN111_Boss1);
		cBox.ch112 = Enemy(eCharaName.eCN112_Boss2);
		GameObject Shot(string name)
		{
			var sh = Box(name, Vector3.zero, Vector3.one, "Untagged");
			sh.transform.parent = prefabs.transform;
			sh.AddComponent<shCont>();
			sh.AddComponent<shCore>();
			return sh;
		}
		sBox.sh001 = Shot("sh001");
		sBox.sh002 = Shot("sh002");
		sBox.sh003 = Shot("sh003");
		sBox.sh004 = Shot("sh004");

		GameObject[] sets = Enumerable.Range(1, 8).Select(i => new GameObject($"stSet0{i}")).ToArray();
		(st.stSet01, st.stSet02, st.stSet03, st.stSet04, st.stSet05, st.stSet06, st.stSet07, st.stSet08) =
			(sets[0], sets[1], sets[2], sets[3], sets[4], sets[5], sets[6], sets[7]);

		seBox.blackImage = new GameObject("blackImage").AddComponent<Image>();
		Ui<Image, titleImage>("titleImage");
		foreach (int n in new[] { 0, 1, 2, 3, 4, 10, 11 })
			Ui<Text, titleText>($"titleText{n}", (t, c) => { t.fontSize = 35; c.titleTextNum = n; });
		Ui<Text, readyText>("readyText");
		Ui<Text, poseText>("poseText");
		Ui<Text, bombCount>("bombCount");
		Ui<Text, fpsCount>("fpsCount", (t, c) => c.pd = s.save);
		Ui<Image, keySetImage>("keySetImage");
		Ui<Text, keySetText>("keySetText0");
		Ui<Text, keySetText>("keySetText2", (t, c) => { c.number = 2; t.text = "Hold a direction and press a to flip it, b to go back"; });
		Ui<Text, endingText>("endingText", (t, c) => t.text = "Thank you for playing!");
		s.frameCap = new GameObject("fpsLim60").AddComponent<fpsLim60>();

		s.zone = Box("enemyZone", new Vector3(0, 0, 0), new Vector3(40, 4, 2), "Untagged").AddComponent<enemyGenCube>();
		s.zone.eeg = eEnemyGen.eEG0003_St1_03;
		Box("reStartCube", new Vector3(0, 0, 10), new Vector3(40, 4, 2), "Untagged").AddComponent<reStartCube>();
		s.bossZone = Box("bossZone", new Vector3(0, 0, 40), new Vector3(40, 4, 2), "Untagged").AddComponent<enemyGenCube>();
		s.bossZone.eeg = eEnemyGen.eEG1001_Boss_01;

		Engine.Load();
		return s;
	}

	static soundCore Sound(string name, eBgmName bgm, int samples)
	{
		var go = new GameObject(name);
		var core = go.AddComponent<soundCore>();
		core.ebn_g = bgm;
		core.as_l = go.AddComponent<AudioSource>();
		core.as_l.clip = AudioClip.Create(name, samples, 2, 44100, false);
		return core;
	}

	static GameObject Character(string name, string tag, ePlayerCon epc, eCharaName cn, Vector3 pos)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = pos;
		var core = go.AddComponent<chCore>();
		core.epc = epc;
		core.set_cn = cn;
		go.AddComponent<chCont>();
		go.AddComponent<CharacterController>();
		go.AddComponent<Rigidbody>();
		var model = new GameObject("chModel");
		model.transform.parent = go.transform;
		model.AddComponent<chModel>().ccor_parent = core;
		model.AddComponent<Animator>();
		new GameObject("system").transform.parent = go.transform;
		return go;
	}

	static GameObject Box(string name, Vector3 pos, Vector3 size, string tag)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = pos;
		var box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
		return go;
	}

	static void Ui<TGraphic, TScript>(string name, Action<TGraphic, TScript> set = null)
		where TGraphic : Behaviour, new() where TScript : MonoBehaviour, new()
	{
		var go = new GameObject(name);
		var g = go.AddComponent<TGraphic>();
		var c = go.AddComponent<TScript>();
		set?.Invoke(g, c);
	}

	/// <summary>
	/// Holds the keys (up down left right a b start esc) for the frames; stops after the frame in
	/// which the game quits.
	/// </summary>
	public void Run(int frames, params string[] held)
	{
		var buttons = new List<string>();
		float h = 0, v = 0;
		foreach (var k in held)
			switch (k)
			{
				case "up": v += 1; break;
				case "down": v -= 1; break;
				case "right": h += 1; break;
				case "left": h -= 1; break;
				case "a": buttons.Add("ButtonA"); break;
				case "b": buttons.Add("ButtonB"); break;
				case "start": buttons.Add("Start"); break;
				case "esc": buttons.Add("ESQ"); break;
				default: throw new ArgumentException($"unknown key '{k}'");
			}
		Input.Set(buttons, h, v);
		for (int i = 0; i < frames && !Application.quitRequested; i++)
		{
			Engine.Frame();
			frame++;
			foreach (var c in effects)
				if (c.get_isPlaying()) heard.Add(c.name);
		}
	}

	public bool quit => Application.quitRequested;

	/// <summary>The text shown by the UI object of that name.</summary>
	public string Text(string name) => Engine.Objects.First(go => go.name == name).GetComponent<Text>().text;

	public GameObject[] Shown(Func<GameObject, bool> match) => Engine.Objects.Where(go => go.activeInHierarchy && match(go)).ToArray();
	public GameObject[] Enemies() => Shown(go => go.tag == "enemyC");
	public GameObject[] Shots() => Shown(go => go.GetComponent<shCont>() != null);

	/// <summary>What the screen shows, and the sounds heard since the last call.</summary>
	public string Screen()
	{
		var sb = new StringBuilder();
		var p = player1.transform.position;
		sb.AppendLine($"frame {frame}  fade {master.al_seBox.blackImage.color.a:F2}  player1 {p}  camera z {camera.transform.position.z:F2}  enemies {Enemies().Length}  shots {Shots().Length}");
		if (player2.transform.FindChild("chModel").gameObject.activeSelf) sb.AppendLine($"  player2 {player2.transform.position}");
		foreach (var go in Engine.Objects)
		{
			if (!go.activeInHierarchy) continue;
			if (go.GetComponent<Image>() is Image img && img.enabled && go.name != "blackImage") sb.AppendLine($"  image {go.name}");
			if (go.GetComponent<Text>() is Text t && t.text != "") sb.AppendLine($"  text {go.name} [{t.fontSize}] {t.text.Replace("\n", " / ")}");
			if (go.name.StartsWith("stSet")) sb.AppendLine($"  stage set {go.name}");
		}
		if (sound.nowPlay_sCore != null && sound.nowPlay_sCore.get_isPlaying())
			sb.AppendLine($"  bgm {sound.nowPlayBgmName} at {sound.nowPlay_sCore.as_l.timeSamples}");
		if (heard.Count > 0) sb.AppendLine("  se " + string.Join(" ", heard));
		heard.Clear();
		return sb.ToString();
	}
}
