/// <summary>
/// Track moods, in the order LevelDatas lists them.
/// </summary>
public enum eLevel
{
	Tropical,
	Tropical2,
	Tropical3,
	TropicalNight,
	TropicalSunset2,
	TropicalStorm,
	TropicalTwilight,
	TropicalOvercast,
	TropicalAlgae,
	CityDay,
	CityDay2,
	CityNightStorm,
	CityNight,
	CityNightSunset,
	CityNightTwilight,
	CityNightOvercast,
	CityNightAlgae
}
