/*
 * Holds a single public flag, isFireOn, with no behaviour of its own.
 */
using UnityEngine;

public class HeliController : MonoBehaviour {

	public bool isFireOn;
}
