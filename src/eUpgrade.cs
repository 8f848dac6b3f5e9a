/// <summary>
/// Names the bike upgrades; the name is part of User's saved key, as in Bike0_speed.
/// </summary>
public enum eUpgrade
{
	speed
}
