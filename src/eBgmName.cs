//BGM
public enum eBgmName
{
	//状態なし
	eBN0000_noBgm,
	//海戦BGM
	eBN0001_kaisen,
	//潜航
	eBN0002_senkou,
	//勝利BGM
	eBN0003_win,
	//砂漠を行く
	eBN0004_sabakuwoiku,
	//往路
	eBN0005_ouun,

}
//BGM
