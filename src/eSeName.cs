//SE
public enum eSeName
{
	//被弾
	eSN_0001_hidan,
	//決定
	eSN_0002_kettei,
	//八方
	eSN_0003_happouPlayer,
	//投擲
	eSN_0004_grenadeThrough,
	//爆発
	eSN_0005_grenadeExplode,
	//カーソル
	eSN_0006_kasol,
}
//SE
