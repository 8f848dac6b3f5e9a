/*
 * Base for cockpit displays; both virtual methods do nothing here.
 */
using UnityEngine;

public class ICockPit : MonoBehaviour {

	public float maxWheelTurn = 30.0f;
	public virtual void SetWheel(float rot)
	{

	}

	public virtual void UpdateCock(float RPM, float speed, int gear)
	{

	}
}
