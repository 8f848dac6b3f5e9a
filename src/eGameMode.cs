/// <summary>
/// Four game modes; Normal, listed first, is zero and so the default.
/// </summary>
public enum eGameMode
{
	Normal,
	Reverse,
	Police,
	Multiplayer
}
