//キャラクターの名前
public enum eCharaName
{
	eCN000_None = 0,

	/// <summary>
	/// Values are set explicitly, one group of ten per kind, with 111 and 112 set apart.
	/// </summary>
	eCN011_Zako1 = 11,
	eCN012_Zako2 = 12,

	eCN021_Bastor1 = 21,

	eCN031_ShieldBomber1 = 31,

	eCN041_Truck1 = 41,

	eCN051_Commander = 51,

	eCN061_FixedBattery = 61,


	eCN111_Boss1 = 111,
	eCN112_Boss2 = 112,

}
//キャラクターの種別番号
