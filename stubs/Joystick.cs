// Stand-in for the mobile touch joystick that TurretMove reads: the mouse is the finger.
using System;
using UnityEngine;

public class Joystick : MonoBehaviour
{
	// The touch zone in screen pixels, origin bottom-left like Input.mousePosition.
	public Rect zone;

	public bool IsFingerDown() { return Input.GetMouseButton(0) && zone.Contains(Input.mousePosition); }

	// The finger's offset from the zone's centre over half its size, each axis held to -1..1.
	public Vector2 position
	{
		get
		{
			if (!IsFingerDown()) return new Vector2(0, 0);
			Vector3 p = Input.mousePosition;
			return new Vector2(Math.Clamp((p.x - zone.x) / (zone.width / 2) - 1, -1, 1), Math.Clamp((p.y - zone.y) / (zone.height / 2) - 1, -1, 1));
		}
	}
}
