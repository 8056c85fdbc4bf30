//戦闘シーン管理
public enum eBattlePhase
{

	eBP_Ready,
	eBP_DebugPlay,
	eBP_Battle,
	eBP_ReStart,
	eBP_StClear,

	//タイトルで使う
	eBP_Title,

	//タイトルからRTMで使う
	eBP_RTMPlay,

	eBP_Ending,


}
//戦闘シーン

//ゲームの全体の状態全体に適応させる。mBtがシーンだけやるのは嫌だが、表示側から参照しまくられて処理が遅くなるので・・・仕方なし
