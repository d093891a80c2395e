/*
 * Turns the object with touch drags on the right part of the screen. Each moving touch that passes
 * the x test is applied: horizontal motion yaws, vertical motion pitches within
 * minimumY..maximumY, or both, as chosen by axes. Pitch is kept in rotationY rather than read back
 * from the transform.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation : MonoBehaviour
{
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 9.0f;
	public float sensitivityY = 8.0f;
	public float minimumX = -360.0f;
	public float maximumX = 360.0f;
	public float minimumY = -60.0f;
	public float maximumY = 60.0f;
	
	
	void Update ()
	{
		if (Input.touchCount > 0) {
			Touch[] touchArray = Input.touches;
			for (int i = 0; i < touchArray.Length; i++) {
				if (touchArray [i].phase == TouchPhase.Moved) {
					Vector2 deltaPosition = touchArray [i].deltaPosition;
					// At a width of 1280 the threshold is (1280-180)/2 = 550 in integer
					// arithmetic, so only touches at x 550 or more turn the view.
					if (touchArray [i].position.x >= ((Screen.width - 180) / 2)) {
						if (axes == RotationAxes.MouseXAndY) {
							float rotationX = transform.localEulerAngles.y + deltaPosition.x * sensitivityX * Time.deltaTime;
							// The pitch is summed here because localEulerAngles reports angles in
							// 0..360, where a clamp to -60..60 would not work.
							rotationY += deltaPosition.y * sensitivityY * Time.deltaTime;
							rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
							transform.localEulerAngles = new Vector3 (-rotationY, rotationX, 0);
						} else if (axes == RotationAxes.MouseX) {
							// Unlike the other branches, this one is not scaled by Time.deltaTime,
							// so the turn per frame is the pixel delta times sensitivityX.
							transform.Rotate (0, deltaPosition.x * sensitivityX, 0);
						} else {
							rotationY += deltaPosition.y * sensitivityY * Time.deltaTime;
							rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
							transform.localEulerAngles = new Vector3 (-rotationY, transform.localEulerAngles.y, 0);
						}
					}
				}
			}
		}
	}
	private float rotationY = 0;
// Use this for initialization
	void Start ()
	{
		// Freezing the rotation stops physics from turning the body, so this script alone sets its
		// orientation.
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
