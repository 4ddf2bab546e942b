using UnityEngine;
using System;

[Serializable]
public class EnemyBulletCollision : MonoBehaviour {
	[NonSerialized]
	public static bool isPlayerDestroyed = false;

	// Each enemy bullet that reaches the player takes 10 health; at 0 the player is destroyed.
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "EnemyBullet")
		{
			GameControllerScript.isHealthFall = true;
			GameControllerScript.maxHealth -= 10;
			if (GameControllerScript.maxHealth <= 0)
				isPlayerDestroyed = true;
		}
	}
}
