/// <summary>
/// Animation states of a character.
/// </summary>
public enum eAnimCondition1 {eAC1_00_Neutral,eAC1_01_Idole,eAC1_02_Dush,eAC1_03_Death}

//キャラ挙動  時間に沿ってcharCore
//考え中ー
