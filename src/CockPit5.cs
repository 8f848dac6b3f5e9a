/*
 * Updates a cockpit dashboard on each call: speed, gear and an RPM digit row reach their text
 * meshes only when their values change, a needle eases toward RPM and sets its Z angle, and
 * another method turns the wheel.
 */
using UnityEngine;



public class CockPit5 : ICockPit
{
	public TextMesh mph_txt;
	public TextMesh gear_txt;
	public TextMesh RPM_txt;
	public Transform rotate;
	public float startAngle;
	public float maxAngle = -220;
	int speed;
	int gear;
	int rpm;
	int lastSpeed;
	int lastGear;
	int lastRpm;
	float last;
	public Transform wheel;
	public override void UpdateCock (float RPM, float speed, int gear)
	{
		this.speed = (int)speed;
		this.gear = gear;
		// RPM is multiplied by 15, truncated and capped at 14, so an RPM of 0.5 gives 7.
		rpm = Mathf.Min (14, (int)(RPM * 15));
		if (this.speed != lastSpeed) {
			mph_txt.text = Util.GetConvertedSpeed(this.speed) + string.Empty;
		}
		if (this.gear != lastGear && gear_txt!=null)
			gear_txt.text = this.gear.ToString ();
		if (rpm != lastRpm) {
			// Builds a number made of rpm ones, so an rpm of 3 gives 111 and the cap keeps it at
			// 14 digits.
			long rev = 0;
			for (int i = 0; i < rpm; i++) {
				rev *= 10;
				rev ++;
			}
			if(RPM_txt!=null)
			RPM_txt.text = rev.ToString ();
		}
		lastGear = this.gear;
		lastRpm = rpm;
		lastSpeed = this.speed;
		last += (RPM - last)*Time.deltaTime*10;
		rotate.localEulerAngles = new Vector3(0,0,(startAngle +(Mathf.Clamp01(last) * maxAngle)));
	}
	public override void SetWheel(float rot)
	{
		if (wheel != null) {
			wheel.transform.localEulerAngles = new Vector3(0,rot * maxWheelTurn,0);
		}
	}
}
