/*
 * Spawns scripted enemy waves once the player's collider enters this trigger cube. After the
 * trigger, Update drives a per-frame counter that starts at 0, and on every active frame
 * genProcess picks one pattern method from eeg. Each pattern compares the counter to fixed frame
 * numbers and asks the shared masterBT's al_cBox to create characters at positions built by
 * getBaseVect. Stage patterns spawn only on counts 0 to 31. Boss patterns repeat spawns up to
 * count 499 and from 500 on keep raising masterBT's bossAllGeneratedF. When masterBT reports the
 * restart phase, the counter and trigger flags are cleared so the cube can fire again.
 */
using UnityEngine;

/// <summary>
/// OnTriggerEnter is a Unity physics callback, so the wave can only start if this cube has a
/// trigger collider. The cube also needs an object named masterBT in the scene, which it looks up
/// in Awake.
/// </summary>
public class enemyGenCube : MonoBehaviour
{

    /// <summary>
    /// Anchor kinds for getBaseVect. Each one picks where on the ground plane (y = 0) a spawn
    /// starts, before a pattern adds its own offsets.
    /// </summary>
    private enum eBaceVect
    {
        eBV_Forward1,
        eBV_ForwardByCam,
        eBV_Left1,
        eBV_Right1,
        eBV_BossForward1,
    };

    /// <summary>
    /// Set by OnTriggerEnter when the player touches the cube. While it is true, Update runs one
    /// generation step per frame.
    /// </summary>
    public bool stFulgNow = false;
    /// <summary>
    /// Remembers that the current trigger has already been handled. Because of it, the counter is
    /// zeroed only on the first active frame and not on each later one.
    /// </summary>
    public bool stFulgOld = false;

    /// <summary>
    /// Every boss pattern sets this on each call, and bossProcess then turns on masterBT's boss
    /// mode. Update's restart branch does not clear it.
    /// </summary>
    public bool bossCubeF = false;


    /// <summary>
    /// Filled in Awake by looking up the scene object named masterBT.
    /// </summary>
    public GameObject al_masterBT = null;
    /// <summary>
    /// Shared controller that supplies the camera target used by the camera-based anchors, the
    /// character box that creates enemies, and the battle phase. It also holds the boss flags this
    /// cube sets.
    /// </summary>
    public masterBT al_sMasterBT = null;

    /// <summary>
    /// Selects the wave pattern that genProcess runs. As a public field it is serialized by Unity,
    /// so each placed cube can carry its own value.
    /// </summary>
    public eEnemyGen eeg = eEnemyGen.eEG0001_St1_01;

    /// <summary>
    /// Frames since this cube was triggered, counted from 0 on the first active frame. It stays -1
    /// until the first trigger, but in this class's flow no pattern reads it then, because
    /// genProcess only runs while stFulgNow is true and that first frame zeroes it.
    /// </summary>
    public int al_generateCountNow = -1;
    //無効化用
    //これ以上いくと止まる様にする
    private int al_StopCountVal = 10000;

    /// <summary>
    /// Builds a ground-level spawn anchor: x starts at the cube's x and y is forced to 0. Forward1
    /// puts z 25 ahead of the cube, ForwardByCam 35 ahead of the camera target, and BossForward1 25
    /// ahead of the camera target. Left1 and Right1 shift x by 16 either way and put z 5 ahead of
    /// the cube. For a cube at (4, 2, 100), Left1 gives (-12, 0, 105).
    /// </summary>
    Vector3 getBaseVect(eBaceVect ebv_l) 
    {
        Vector3 ret = Vector3.zero;

        ret.x = this.transform.position.x;
        // The cube's height is ignored, so every spawn starts on the ground plane.
        ret.y = 0;
        switch (ebv_l)
        {
            case eBaceVect.eBV_Forward1:
                ret.z = this.transform.position.z + 25f;
                break;
            case eBaceVect.eBV_ForwardByCam:
                // Camera-based anchors move with the camera, so the same pattern frame lands a
                // fixed distance ahead of the camera target rather than ahead of the cube. This
                // reads al_sMasterBT, so Awake must already have run.
                ret.z = al_sMasterBT.set_camTarget.transform.position.z + 35f;
                break;
            case eBaceVect.eBV_Left1:
                ret.x += -16f;
                ret.z = this.transform.position.z + 5f;
                break;
            case eBaceVect.eBV_Right1:
                ret.x += 16f;
                ret.z = this.transform.position.z + 5f;
                break;
            case eBaceVect.eBV_BossForward1:
                ret.z = al_sMasterBT.set_camTarget.transform.position.z + 25f;
                break;
        }

        return (ret);
    }


	// Use this for initialization
	void Awake () {
        // GameObject.Find returns null when no active object has this name, and the next line
        // would then throw a NullReferenceException. Doing this in Awake makes the link ready
        // before any Update or trigger callback uses it.
        al_masterBT = GameObject.Find("masterBT");
        al_sMasterBT = al_masterBT.GetComponent<masterBT>();
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Generation only runs after the player has entered the trigger.
        if (stFulgNow == true)
        {
            // Rising edge of the trigger. The counter is zeroed once here, so the first genProcess
            // call sees 0 and any pattern keyed to count 1 fires on the second active frame.
            if (stFulgOld == false)
            {
                al_generateCountNow = 0;
                stFulgOld = true;
            }

            // Runs before the increment, so a pattern sees each counter value exactly once: 0, 1,
            // 2 and so on, one per rendered frame. This ties wave timing to the frame rate.
            genProcess();

            // Caps the counter at al_StopCountVal. Once it reaches 10000 it stays there, so boss
            // patterns keep taking their 500-or-more branch and the int grows no further.
            if (al_generateCountNow < al_StopCountVal)
            {
                al_generateCountNow++;
            }
        }

        // Checked after generation on every frame, even before the cube is triggered. Clearing
        // both flags keeps the cube idle until the player enters it again, and the next trigger
        // counts from 0.
        if(al_sMasterBT.al_bp == eBattlePhase.eBP_ReStart)
        {
            //リセットする
            al_generateCountNow = 0;
            stFulgNow = false;
            stFulgOld = false;
        }
	}

    /// <summary>
    /// Only an object tagged playerC starts the wave. A second entry while the cube is already
    /// active changes nothing, because stFulgOld stops the counter from being reset.
    /// </summary>
    void OnTriggerEnter( Collider other )
    {
      GameObject go = other.gameObject;
      if( go.transform.tag == "playerC" )
      {
        stFulgNow = true;
      }   
    }
    /// <summary>
    /// Called after each generation step. It only sets masterBT's nowBossModeF to true and never
    /// clears it.
    /// </summary>
    void bossProcess()
    {
        if(bossCubeF == true)
        {
            al_sMasterBT.nowBossModeF = true;
        }
    }

    /// <summary>
    /// Sends the current frame to one pattern. Boss values have their own cases. Any other value
    /// falls into the outer default, which tries the switch for stages 1 and 3 to 8 and then the
    /// stage 2 switch, so a value listed in neither does nothing.
    /// </summary>
    void genProcess()
    {
        switch (eeg)
        {
            default:
                switch (eeg)
                {
                    case eEnemyGen.eEG0001_St1_01:
                        EnemyGAct0001();
                        break;
                    case eEnemyGen.eEG0002_St1_02:
                        EnemyGAct0002();
                        break;
                    case eEnemyGen.eEG0003_St1_03:
                        EnemyGAct0003();
                        break;

                    case eEnemyGen.eEG0301_St3_01:
                        EnemyGAct0301();
                        break;
                    case eEnemyGen.eEG0302_St3_02:
                        EnemyGAct0302();
                        break;
                    case eEnemyGen.eEG0303_St3_03:
                        EnemyGAct0303();
                        break;

                    case eEnemyGen.eEG0401_St4_01:
                        EnemyGAct0401();
                        break;
                    case eEnemyGen.eEG0402_St4_02:
                        EnemyGAct0402();
                        break;
                    case eEnemyGen.eEG0403_St4_03:
                        EnemyGAct0403();
                        break;

                    case eEnemyGen.eEG0501_St5_01:
                        EnemyGAct0501();
                        break;
                    case eEnemyGen.eEG0502_St5_02:
                        EnemyGAct0502();
                        break;
                    case eEnemyGen.eEG0503_St5_03:
                        EnemyGAct0503();
                        break;


                    case eEnemyGen.eEG0601_St6_01:
                        EnemyGAct0601();
                        break;
                    case eEnemyGen.eEG0602_St6_02:
                        EnemyGAct0602();
                        break;
                    case eEnemyGen.eEG0603_St6_03:
                        EnemyGAct0603();
                        break;


                    case eEnemyGen.eEG0701_St7_01:
                        EnemyGAct0701();
                        break;
                    case eEnemyGen.eEG0702_St7_02:
                        EnemyGAct0702();
                        break;
                    case eEnemyGen.eEG0703_St7_03:
                        EnemyGAct0703();
                        break;


                    case eEnemyGen.eEG0801_St8_01:
                        EnemyGAct0801();
                        break;
                    case eEnemyGen.eEG0802_St8_02:
                        EnemyGAct0802();
                        break;
                    case eEnemyGen.eEG0803_St8_03:
                        EnemyGAct0803();
                        break;

                    default:
                        break;
                }
                //else default
                switch (eeg)
                {
                    // Stage 2 values reach this second switch after the first switch's default has
                    // done nothing.
                    case eEnemyGen.eEG0201_St2_01:
                        EnemyGAct0201();
                        break;
                    case eEnemyGen.eEG0202_St2_02:
                        EnemyGAct0202();
                        break;
                    case eEnemyGen.eEG0203_St2_03:
                        EnemyGAct0203();
                        break;
                    default:
                        break;
                }

                break;
            case eEnemyGen.eEG1001_Boss_01:
                EnemyGAct1001();
                break;
            case eEnemyGen.eEG1002_Boss_02:
                EnemyGAct1002();
                break;
            case eEnemyGen.eEG1003_Boss_03:
                EnemyGAct1003();
                break;
            case eEnemyGen.eEG1004_Boss_04:
                EnemyGAct1004();
                break;
            case eEnemyGen.eEG1005_Boss_05:
                EnemyGAct1005();
                break;
            case eEnemyGen.eEG1006_Boss_06:
                EnemyGAct1006();
                break;
            case eEnemyGen.eEG1007_Boss_07:
                EnemyGAct1007();
                break;
            case eEnemyGen.eEG1008_Boss_08:
                EnemyGAct1008();
                break;
        }

        // Runs after the pattern, so a boss pattern that sets bossCubeF on this frame turns on
        // boss mode in the same frame.
        bossProcess();
    }

    //////////////////////////////////////////////////////////////////////////////
    //
    //
    //
    void EnemyGAct0001()
    {
        // Three-frame row. On counts 0, 1 and 2, one Zako1 is created at x offsets -10, 0 and +10
        // from the cube's x, 35 ahead of the camera target. From count 3 on nothing more is
        // spawned.
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
    }
    /// <summary>
    /// On count 1 (the second active frame), places one Zako1 on each side: 16 left and right of
    /// the cube and 15 ahead of it (5 from Left1/Right1 plus 10).
    /// </summary>
    void EnemyGAct0002()
    {
        Vector3 baseVect;

        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += 10f;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += 10f;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
    }
    /// <summary>
    /// Same three-frame row as pattern 0001, but the middle slot (count 1, x offset 0) is a
    /// Commander and the two outer slots are Zako1.
    /// </summary>
    void EnemyGAct0003()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }
    }
    /// <summary>
    /// Three Zako1 in a row on counts 0 to 2, and on count 2 a Truck1 as well.
    /// </summary>
    void EnemyGAct0201()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;

        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
        //追加限定キャラ
        if (generateV == 2)
        {
            //離しておこう
            baseVect.x -= 2;
            // baseVect still holds the +10 offset from count 2's Zako1, so the Truck1 goes 2
            // closer to the centre, at x offset +8.
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
        }
    }
    /// <summary>
    /// Count 1 side pair like pattern 0002, with a Bastor1 on the left and a Zako1 on the right.
    /// </summary>
    void EnemyGAct0202()
    {
        Vector3 baseVect;

        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += 10f;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += 10f;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
    }
    /// <summary>
    /// Five-frame row with a step of 5: counts 0 to 4 give x offsets -10, -5, 0, +5 and +10. Count
    /// 1 (offset -5) is a Commander and the rest are Zako1.
    /// </summary>
    void EnemyGAct0203()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 5)
        {
            baseVect.x += (-10 + 5 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }
    }
    /// <summary>
    /// Three-frame row of ShieldBomber1 at x offsets -10, 0 and +10.
    /// </summary>
    void EnemyGAct0301()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
        }
    }
    /// <summary>
    /// Three-frame row with a Bastor1 in the middle slot and a ShieldBomber1 at each end.
    /// </summary>
    void EnemyGAct0302()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
            }
        }
    }
    /// <summary>
    /// Three-frame row with a Commander in the middle slot and a Bastor1 at each end.
    /// </summary>
    void EnemyGAct0303()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }
        }
    }
    /// <summary>
    /// Three-frame row of Zako1, since both branches create the same kind. Then, on count 31, a
    /// side pair of Zako1, each 16 out from the cube's x and 15 ahead of its z.
    /// </summary>
    void EnemyGAct0401()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }

        // Fires once, 30 frames after count 1. Left1 and Right1 are read again here, so the
        // earlier row offset does not carry over.
        if (generateV == (30 + 1))
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
    }
    /// <summary>
    /// Two side pairs of Zako1. The first, on count 1, uses z offset 10 (15 ahead of the cube). The
    /// second, on count 31, uses 11 (16 ahead), so it lands one unit further forward.
    /// </summary>
    void EnemyGAct0402()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
        if (generateV == (30 + 1))
        {
            offset_z = 11;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
        }
    }
    /// <summary>
    /// Five-frame row with a step of 5: a Commander on count 1 (x offset -5) and a Bastor1 in each
    /// of the other four slots.
    /// </summary>
    void EnemyGAct0403()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 5)
        {
            baseVect.x += (-10 + 5 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }
        }
    }
    /// <summary>
    /// Three-frame row of Zako2 with a Commander in the middle slot.
    /// </summary>
    void EnemyGAct0503()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }
    }
    /// <summary>
    /// Row of Zako2 with a Commander in the middle, and on count 1 also a side pair of Zako2, so
    /// three enemies appear on that frame.
    /// </summary>
    void EnemyGAct0603()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }

        // Runs on the same frame as the Commander. baseVect is rebuilt from Left1 and Right1, so
        // the row's x offset does not carry over.
        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Step-5 row with a Commander on count 1 and a Bastor1 on counts 0 and 2 to 4, plus a Zako2
    /// side pair on count 1.
    /// </summary>
    void EnemyGAct0703()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 5)
        {
            baseVect.x += (-10 + 5 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }
        }

        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Step-5 row with a different kind per slot: count 0 Zako2 at -10, count 1 Bastor1 at -5,
    /// count 2 Commander at 0, count 3 ShieldBomber1 at +5, count 4 Zako2 at +10. Count 1 also adds
    /// a Zako2 side pair.
    /// </summary>
    void EnemyGAct0803()
    {
        Vector3 baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 5)
        {
            baseVect.x += (-10 + 5 * (generateV));
            if (generateV == 2)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN051_Commander, baseVect);
            }
            else if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }
            else if (generateV == 3)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }

        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Three-frame row of Zako2 at x offsets -10, 0 and +10, since both branches create the same
    /// kind.
    /// </summary>
    void EnemyGAct0501()
    {
        Vector3 baseVect;

        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }
    }
    /// <summary>
    /// Two Zako2 side pairs, on count 1 (15 ahead of the cube) and on count 31 (16 ahead).
    /// </summary>
    void EnemyGAct0502()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
        if (generateV == (30 + 1))
        {
            offset_z = 11;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Counts 0 to 2 each create a Zako2 with no x offset, so all three start at the same point 35
    /// ahead of the camera target. Count 31 adds a Zako2 side pair.
    /// </summary>
    void EnemyGAct0601()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }

        if (generateV == (30 + 1))
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Count 1 creates three enemies: a Truck1 on the left, a Zako2 on the right, and a Bastor1
    /// straight ahead of the camera target with no added offset. Count 31 adds a Zako2 side pair 16
    /// ahead of the cube.
    /// </summary>
    void EnemyGAct0602()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
        }
        if (generateV == (30 + 1))
        {
            offset_z = 11;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Counts 0 to 2 create at the unshifted camera-forward point: a ShieldBomber1 on count 1 and a
    /// Zako2 on counts 0 and 2. Count 31 adds a Truck1 on the left and a Zako2 on the right.
    /// </summary>
    void EnemyGAct0701()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 3)
        {
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }

        if (generateV == (30 + 1))
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
        }
    }
    /// <summary>
    /// Two three-enemy waves. On count 1: Zako2 left, Truck1 right, Bastor1 forward. On count 31:
    /// Truck1 left, Zako2 right, ShieldBomber1 forward, with the side pair one unit further ahead.
    /// </summary>
    void EnemyGAct0702()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
        }
        if (generateV == (30 + 1))
        {
            offset_z = 11;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
        }
    }
    /// <summary>
    /// Five-frame row with a step of 10, giving x offsets -10, 0, +10, +20 and +30, so the row is
    /// not centred on the cube's x. It has a ShieldBomber1 on count 1 and Zako2 elsewhere. Count 31
    /// adds a Zako2 side pair and a Bastor1 ahead of the camera target.
    /// </summary>
    void EnemyGAct0801()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV < 5)
        {
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            baseVect.x += (-10 + 10 * (generateV));
            if (generateV == 1)
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
            }
            else
            {
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }

        if (generateV == (30 + 1))
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
        }
    }
    /// <summary>
    /// Same waves as pattern 0702. Count 1 places a Zako2, Truck1 and Bastor1 at left, right and
    /// forward, and count 31 places a Truck1, Zako2 and ShieldBomber1 there.
    /// </summary>
    void EnemyGAct0802()
    {
        Vector3 baseVect;
        float offset_z = 0f;
        int generateV = al_generateCountNow;
        if (generateV == 1)
        {
            offset_z = 10;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
        }
        if (generateV == (30 + 1))
        {
            offset_z = 11;
            baseVect = getBaseVect(eBaceVect.eBV_Left1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN041_Truck1, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_Right1);
            baseVect.z += offset_z;
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            baseVect = getBaseVect(eBaceVect.eBV_ForwardByCam);
            al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
        }
    }
    /// <summary>
    /// Boss wave. It marks this cube as a boss cube, then for counts 0 to 499 creates a Zako1 every
    /// 50 frames at the boss-forward anchor (counts 1, 51, ..., 451, ten in all). From count 500 on
    /// it creates nothing and sets bossAllGeneratedF on every frame.
    /// </summary>
    void EnemyGAct1001()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            // Matches counts 1, 51, 101 and so on. Count 0 never matches, since 0 % 50 is 0.
            if ((generateV % 50) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                // The hundreds band picks a small sideways nudge. Counts 1 and 51 give 0 (no
                // shift), 101 and 151 give 1 (x -1), and 201 and 251 give 2 (x +1). Counts 301 and
                // 351 wrap to 0, and 401 and 451 to 1.
                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
    /// <summary>
    /// Like pattern 1001 for the forward Zako1, plus a Zako1 side pair every 80 frames. The pairs
    /// come on counts 1, 81, ..., 481 (seven pairs), with z varied by get_zPosBoss.
    /// </summary>
    void EnemyGAct1002()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            if ((generateV % 50) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }



            // Period for the side pairs. It also feeds get_zPosBoss, so each pair's depth follows
            // its index within this period.
            int ms = 80;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                // Left1 already puts z 5 ahead of the cube, so with this offset the pair lands 15,
                // 10 or 0 ahead of it.
                baseVect.z += get_zPosBoss(generateV,ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
    /// <summary>
    /// Denser version of pattern 1002. Forward Zako1 come every 25 frames (counts 1, 26, ..., 476,
    /// twenty in all) and side pairs every 40 (counts 1, 41, ..., 481, thirteen pairs).
    /// </summary>
    void EnemyGAct1003()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            if ((generateV % 25) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }



            int ms = 40;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }

    /// <summary>
    /// Depth offset for boss side pairs. It divides the frame count by the period and cycles the
    /// quotient through 0, 1 and 2, giving 10, 5 and -5. With period 80, counts 1, 81, 161 and 241
    /// give quotients 0, 1, 2 and 3, so the offsets are 10, 5, -5 and then 10 again. divide_l must
    /// not be 0.
    /// </summary>
    float get_zPosBoss(int count_l, int divide_l)
    {
        float offset_z = 0;
        int val = count_l/divide_l;
        val %= 3;

        switch (val)
        {
            case 1:
                offset_z = 5;
                break;
            case 2:
                offset_z = -5;
                break;
            default:
                offset_z = 10;
                break;
        }

        return (offset_z);
    }
    /// <summary>
    /// Same spawn timing as pattern 1003, plus a Boss1 on count 1. On that frame the Boss1, a
    /// forward Zako1 and a side pair are all created. The Zako1 is unshifted because 1 / 100 is 0,
    /// so the Boss1 and that Zako1 start at the same point.
    /// </summary>
    void EnemyGAct1004()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            //開始直後にボス
            if (generateV == 1)
            {
                // The Boss1 is created once, on the second active frame.
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN111_Boss1, baseVect);
            }

            if ((generateV % 25) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }

            int ms = 40;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN011_Zako1, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
    /// <summary>
    /// Timing of pattern 1002 (forward spawns every 50 frames, side pairs every 80), but with Zako2
    /// in place of Zako1.
    /// </summary>
    void EnemyGAct1005()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            if ((generateV % 50) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }



            int ms = 80;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
    /// <summary>
    /// Forward Zako2 every 25 frames and Zako2 side pairs every 80, plus one Bastor1 on count 240.
    /// That count lines up with neither cycle, since 240 % 25 is 15 and 240 % 80 is 0.
    /// </summary>
    void EnemyGAct1006()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            if (generateV == 240)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }


            // Unlike pattern 1005, forward spawns here come every 25 frames while the side pairs
            // stay at 80.
            if ((generateV % 25) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }



            int ms = 80;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
    /// <summary>
    /// Forward Zako2 every 25 frames and Zako2 side pairs every 40. It also adds a Bastor1 on count
    /// 240 and a ShieldBomber1 on count 490, the last spawn before the 500 cut-off.
    /// </summary>
    void EnemyGAct1007()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {
            if (generateV == 240)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }

            if (generateV == 490)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN031_ShieldBomber1, baseVect);
            }


            if ((generateV % 25) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }



            int ms = 40;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }
        else
        {
            //指定の数を超えるとTRUE
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
    /// <summary>
    /// Uses pattern 1007's timing but drops the ShieldBomber1 on count 490. It adds a Boss2 on
    /// count 1, on the same frame and at the same point as the first forward Zako2, and keeps the
    /// Bastor1 on count 240.
    /// </summary>
    void EnemyGAct1008()
    {
        bossCubeF = true;
        Vector3 baseVect;

        int generateV = al_generateCountNow;

        if (generateV < 500)
        {

            //開始直後にボス
            if (generateV == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN112_Boss2, baseVect);
            }

            if (generateV == 240)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN021_Bastor1, baseVect);
            }


            if ((generateV % 25) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_BossForward1);

                int rcon = generateV / 100;
                rcon %= 3;
                if (rcon == 1)
                {
                    baseVect.x += -1f;
                }
                else if (rcon == 2)
                {
                    baseVect.x += 1f;
                }

                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }



            int ms = 40;
            if ((generateV % ms) == 1)
            {
                baseVect = getBaseVect(eBaceVect.eBV_Left1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
                baseVect = getBaseVect(eBaceVect.eBV_Right1);
                baseVect.z += get_zPosBoss(generateV, ms);
                al_sMasterBT.al_cBox.createCharaByGen(eCharaName.eCN012_Zako2, baseVect);
            }
        }
        else
        {
            // Once the counter reaches 500 this runs on every later frame, because Update caps the
            // counter at 10000 and only a restart brings it back to 0.
            al_sMasterBT.bossAllGeneratedF = true;
        }
    }
}
