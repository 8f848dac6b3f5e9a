using UnityEngine;

public class FX_SpeedAir : MonoBehaviour {
	Vector3 pos;
	ParticleSystem ps;
	
	void Awake () {
		ps = GetComponent<ParticleSystem>();
	}
	
	public void Set(float speed){
		// Below 50 the object is disabled, so its Update stops moving it.
		gameObject.SetActive(speed>50);
		// At speed 100, particles start at 100 with size 3; size reaches its maximum of 3 at speed
		// 50.
		ps.startSpeed = 50+speed/2;
		ps.startSize = Mathf.Clamp01(speed/50)*3;
	}
	
	// Keep a fixed distance in front of the main camera
	void Update () {
		pos = Camera.main.transform.position + Vector3.forward*15;
		transform.position = pos;
	}
}
