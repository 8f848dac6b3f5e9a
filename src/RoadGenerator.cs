using UnityEngine;

/// <summary>
/// The scene's road; it builds the environment of its level.
/// </summary>
public class RoadGenerator : MonoBehaviour
{
	public static RoadGenerator Instance;
	public Light directionalLight;
	public LensFlare lensFlare;
	public eLevel level;

	void Awake () {
		Instance = this;
	}

	void Start () {
		LevelDatas.datas.Find(d => d.LevelType == level).ApplyLevelData();
	}
}
