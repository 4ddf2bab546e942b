using UnityEngine;
using System;

[Serializable]
public class FirstPersonControl : MonoBehaviour {
	[NonSerialized]
	public static float maxFuel = 100;
}
