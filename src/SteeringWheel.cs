/*
 * Turns a UI steering wheel by dragging and mirrors its total turn into
 * GameManager.acumWheelRotation, kept below 720 degrees either way. After release, Update eases
 * both the wheel and the accumulated angle back to zero over TOTAL_LERP_TIME. That return runs
 * only during the action phase while busCanMove is true.
 */
using UnityEngine;

public class SteeringWheel : MonoBehaviour
{
	private const float TIME_TO_RESET_ANGLE = .5f;
	private const float TIME_TO_START_LERP = .1f;
	private const float TOTAL_LERP_TIME = .5f;
	private const float MAX_ACUM_ANGLE = 720f;
	
	public float speed = .25f;

	private bool isPressed = false;
	private bool lerpToZero = false;
	private float timeToLerp = 0;
	private float lerpStartAngle = 0;
	private float lerpStartAcum = 0;
	
	void OnDrag(Vector2 delta)
	{
		// Stops the drag from also counting as a click on the wheel.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;
		// The delta signs are flipped by which side of the wheel center was touched, so circular
		// motion turns the wheel one consistent way; for example, a rightward drag above the
		// center turns the opposite way to one below it.
		if( UICamera.lastHit.point.x < transform.position.x )
			delta.y = -delta.y;
		if( UICamera.lastHit.point.y > transform.position.y )
			delta.x = -delta.x;
		float angle = delta.x*speed + delta.y*speed;
		// A step that would bring the total to 720 or beyond is dropped entirely, not clipped.
		if( Mathf.Abs( Singleton<GameManager>.Instance.acumWheelRotation + angle ) < MAX_ACUM_ANGLE )
		{
			transform.localRotation = Quaternion.Euler(0, 0, angle)*transform.localRotation;
			Singleton<GameManager>.Instance.acumWheelRotation = Singleton<GameManager>.Instance.acumWheelRotation + angle;
		}
		lerpToZero = false;
		timeToLerp = 0;
		// Each drag resets the return lerp's start pose and start total to the current values.
		lerpStartAngle = transform.localRotation.eulerAngles.z;
		lerpStartAcum = Singleton<GameManager>.Instance.acumWheelRotation;
	}
	
	void OnPress(bool isPressed)
	{
		if( !isPressed )
		{
			lerpToZero = true;
		}
		this.isPressed = isPressed;
	}
	
	void Update()
	{
		if( Singleton<GameManager>.Instance.stateManager.GetCurrentState() == Singleton<GameManager>.Instance.gameStates.actionPhase &&
			Singleton<GameManager>.Instance.busCanMove &&
			!isPressed &&
			lerpToZero &&
			timeToLerp <= 1 )
		{
			// Returns to center over half a second. A negative accumulation lerps toward 360,
			// which is the same rotation as zero.
			timeToLerp += Time.deltaTime/TOTAL_LERP_TIME;
			float angle = transform.localRotation.eulerAngles.z;
			if( lerpStartAcum < 0 )
			{
				angle = Mathf.Lerp( lerpStartAngle, 360, timeToLerp );
			}
			else
			{
				angle = Mathf.Lerp( lerpStartAngle, 0, timeToLerp );
			}
			transform.localRotation = Quaternion.Euler(0, 0, angle);
			Singleton<GameManager>.Instance.acumWheelRotation = Mathf.Lerp( lerpStartAcum, 0, timeToLerp );
		}
	}
}
