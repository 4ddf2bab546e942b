using UnityEngine;
using System;

[Serializable]
public class CannonBullet : MonoBehaviour {

	void FixedUpdate () {

		// The force is added every physics step, so the bullet keeps speeding up along its own forward
		// axis as long as it exists, at the same rate whatever the frame rate.
		rigidbody.AddForce(transform.TransformDirection(new Vector3(0,0,bulletspeed)));
	
	}

	public int bulletspeed;
	public Transform bullet;
}
