/*
 * Replays a recorded ghost ride by easing between stored samples in fixed steps of
 * BikeController.recordTime. SetGhostData must run before Start, which reads the sample count and
 * starts at sample 3. Each frame, Update advances the clock, places the bike, then turns it. It
 * moves to the next sample once a whole step has passed. For the first ten seconds, the path is
 * blended in from a point above and beside the recorded one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GhostBike : MonoBehaviour{
	[HideInInspector]
	public GhostData ghostData;
	public Transform bike;
	public Transform[] wheels;

	public new Renderer renderer;

	int currentBpsIndex;
	float elapsedTime;
	float fullElapsedTime;
	int bpsCount;

	public void SetGhostData(GhostData gd){
		ghostData = gd;
	}

	//count from 3
	void Start () {
		float maxSpeed = BikeDatas. GetBikeDataByID (BikeController.Instance.bike.bikeType).MaxSpeed[User.GetBikeLevel(BikeController.Instance.bike.bikeType,eUpgrade.speed)];
		// Playback begins at sample 3, so UpdatePosition always has an earlier sample to read.
		currentBpsIndex = 3;
		elapsedTime = 0;
		bpsCount = ghostData.bps.Count;
	}


	void Update () {
		// UpdatePosition reads up to currentBpsIndex+1, so playback stops at the last sample; with
		// under five samples it never moves.
		if(currentBpsIndex > bpsCount-2){
			return;
		}

		elapsedTime += Time.deltaTime;

		UpdatePosition();
		UpdateRotation();

		// This moves on at most one sample per frame. Any leftover time carries into the next
		// step.
		if(elapsedTime >= BikeController.recordTime){
			elapsedTime -= BikeController.recordTime;
			currentBpsIndex++;
		}
	}

	void UpdatePosition(){
		Vector2 prePos = new Vector2 ();
		if(currentBpsIndex==0){
			prePos = Vector2.zero;
		}else{
			prePos = ghostData.bps[currentBpsIndex-1].pos;
		}

		Vector2 pos  = ghostData.bps[currentBpsIndex].pos;
		Vector2 post = ghostData.bps[currentBpsIndex+1].pos;
		// The look-ahead index is capped at the last sample.
		Vector2 postPost = ghostData.bps[Mathf.Min(currentBpsIndex+2,bpsCount-1)].pos;

		fullElapsedTime+=Time.deltaTime;
		// At fullElapsedTime 5, timer is 0.5: x sits halfway between 5 and the recorded x, and y
		// is raised by 2.5.
		float timer = fullElapsedTime/10.0f;
		if(fullElapsedTime<10.0f){
			prePos.x = Mathf.Lerp(5.0f,prePos.x,timer);
			pos.x = Mathf.Lerp(5.0f,pos.x,timer);
			post.x = Mathf.Lerp(5.0f,post.x,timer);
			postPost.x = Mathf.Lerp(5.0f,postPost.x,timer);

			prePos.y += Mathf.Lerp(5,0,timer);
			pos.y += Mathf.Lerp(5,0,timer);
			post.y += Mathf.Lerp(5,0,timer);
			postPost.y += Mathf.Lerp(5,0,timer);
		}




		// These are the Hermite tangents: the incoming step at the start and the outgoing step
		// after the end.
		Vector2 vel = pos-prePos;
		Vector2 prevel = postPost-post;
		float lerpedTime = elapsedTime/BikeController.recordTime;
		Vector3 herm = Util.Hermite(pos,vel,post,prevel,lerpedTime);
		// The recorded 2D y becomes world z, and world y is set later by the ground check.
		herm.z = herm.y;
		herm.y = 0;
		transform.position = herm;


		// This lifts the bike so the bottom of its bounds never dips below world y 0.
		if(renderer.bounds.min.y < 0){
			transform.Translate(0,-renderer.bounds.min.y,0);
		}
	}

	void UpdateRotation(){
		Vector3 rot1 = ghostData.bps[currentBpsIndex].rot;
		Vector3 rot2 = ghostData.bps[currentBpsIndex+1].rot;

		float lerpedTime = elapsedTime/BikeController.recordTime;
		transform.rotation = Quaternion.Lerp(Quaternion.Euler(rot1),Quaternion.Euler(rot2),lerpedTime);

		//Wheel
		Vector2 pos1 = ghostData.bps[currentBpsIndex].pos;
		Vector2 pos2 = ghostData.bps[currentBpsIndex+1].pos;

		// Wheel spin follows the change in the recorded y, which is the forward world z.
		float verticalSpeed = (pos2.y-pos1.y)/BikeController.recordTime;
		foreach(Transform wheel in wheels){
			wheel.Rotate(Vector3.left,Time.deltaTime*verticalSpeed*100);
		}
	}

	public float GetFinishTime(){
		return ghostData.finishTime;
	}

}
