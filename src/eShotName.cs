//ショットの種類
public enum eShotName
{
	//自機
	eSN000_straight,
	eSN001_grenade,
	eSN002_grenadeExplode,
	eSN003_straight2,
	eSN004_straight3,
	eSN005_straight4,
	eSN006_straight5,
	eSN007_straight6,

	//敵
	eSN011_straightHoming,
	eSN012_straightHoming,
	eSN021_straightBaster,
	eSN031_grenadeHoming,

	//ボス
	eSN111_straight1,
	eSN112_straight2,
}
//ショットの種類
