/*
 * Handles pickups when this object's trigger meets another collider: oil drums and power pickups
 * refill fuel and health to 100, ammo adds ten rockets, and each is destroyed.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerPickUp : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		
		print(other.name);
		if (other.gameObject.tag == "OilDrum")
		{
			// Example: maxFuel 35 gains 65, reaching exactly 100.
			float fuelPickUP = 100 - FirstPersonControl.maxFuel;
			FirstPersonControl.maxFuel += fuelPickUP;
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "AmmoPickup")
		{
			GameControllerScript.cannonRocket += 10;
			Destroy(other.gameObject);
		}
		
		if (other.gameObject.tag == "PowerPickup")
		{
			int healthPickUp = 100 - GameControllerScript.maxHealth;
			GameControllerScript.maxHealth += healthPickUp;

			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "Fench")
		{
			other.gameObject.collider.isTrigger = false;
		}
		
		else
			other.gameObject.collider.isTrigger = true;
		
	}
}
