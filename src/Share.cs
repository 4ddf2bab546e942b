using UnityEngine;
using System;

[Serializable]
public class Share : MonoBehaviour {
}
