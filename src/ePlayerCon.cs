//操作する者
public enum ePlayerCon
{
	ePC_1P,
	ePC_2P,
	//敵キャラ
	ePC_CE,
}
//操作する者
