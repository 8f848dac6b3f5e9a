/// <summary>
/// Nine leaderboards, tracking score, distance, combo, police level and multiplayer wins.
/// </summary>
public enum eLeaderboard
{
	OneWayScore,
	OneWayDistance,
	TwoWayScore,
	TwoWayDistance,
	MaxCombo,
	PoliceScore,
	PoliceDistance,
	PoliceLevel,
	MultiplayerWins
}
