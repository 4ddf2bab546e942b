using UnityEngine;
using System;

[Serializable]
public class CannonBullet : MonoBehaviour {

	void Update () {

		// The force is added every frame, so the bullet keeps speeding up along its own forward
		// axis as long as it exists.
		rigidbody.AddForce(transform.TransformDirection(new Vector3(0,0,bulletspeed)));
	
	}

	public int bulletspeed;
	public Transform bullet;
}
