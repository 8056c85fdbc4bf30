//ボタン
public enum eKeyName
{
	Y_1P,
	B_1P,
	A_1P,
	L_1P,
	R_1P,
	St_1P,
	ESQ,
}
//ボタン
