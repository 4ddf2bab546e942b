/*
 * Turns the turret about its local z axis while the joystick is touched, 1.2 degrees per unit of
 * input each physics step; a nonzero Horizontal axis overrides the stick.
 */
using UnityEngine;
using System;

[Serializable]
public class TurretMove : MonoBehaviour 
{
    public GameObject playerTurret;
    public Joystick rotateJoystick;
    public GUITexture targetObject;
	
	public void FixedUpdate() {
			if (rotateJoystick.IsFingerDown()) {
				
				float h = Input.GetAxis ("Horizontal") == 0 ? joyStickInput(rotateJoystick) : Input.GetAxis ("Horizontal");
				playerTurret.transform.Rotate(0, 0, h *1.2f);
			}
	}
	
	public float joyStickInput(Joystick joystick)
	{
		// Returns the stronger axis with its sign; ties favour y.
		Vector2 v = new Vector2 (Mathf.Abs (joystick.position.x), Mathf.Abs (joystick.position.y));
		int xSign = joystick.position.x <= 0 ? -1 : 1;
		int ySign = joystick.position.y <= 0 ? -1 : 1;
		if (v.x <= v.y) {
			return v.y * ySign;
		} else
			return v.x * xSign;
	}
}
