/// <summary>
/// Direction-key axes: up-down and left-right for 1P and 2P.
/// </summary>
public enum eAxisName
{//方向キー
	UD_1P,
	LR_1P,
	UD_2P,
	LR_2P
}
