/*
 * Orbits the camera around target after other updates run. Mouse movement turns yaw and pitch, the
 * scroll wheel changes distance, and releasing the right button toggles a freeze that keeps the
 * last view.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	public float zSpeed = 500.0f;
	
	public int yMinLimit = -20;
	public int yMaxLimit = 80;

	private float x = 0.0f;
	private float y = 0.0f;
	private float z = 0.0f;
	private bool frozen = false; 

	public virtual void Start () {
		var angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		z = 0;

		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
	
	public virtual void LateUpdate () {
		if (target) {
			if (Input.GetKeyUp(KeyCode.Mouse1))
				frozen = !frozen;

			if (!frozen) {
				x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
				y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
				// z is not accumulated: a scroll of 0.1 moves distance by 0.1 * 500 * 0.02 = 1
				// unit, with no bounds on distance.
				z = Input.GetAxis("Mouse ScrollWheel") * zSpeed * 0.02f;
				distance -= z;
				
				y = ClampAngle(y, yMinLimit, yMaxLimit);
			}

			var rotation = Quaternion.Euler(y, x, 0);
			var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

			transform.rotation = rotation;
			transform.position = position;

		}
	}
	
	/// <summary>
	/// Wraps by one turn only past ±360, then clamps; with limits of -20 to 80, an angle of 100
	/// becomes 80.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp(angle, min, max);
	}
}
