/*
 * Holds the player's health, a public float starting at 100, with no behaviour of its own.
 */
using UnityEngine;

public class FPSController : MonoBehaviour {
	public float health = 100;
}
