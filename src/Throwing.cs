/*
 * Holds the carried object, which the example's hold and drop commands set to the crate or to
 * null.
 */
using UnityEngine;

public class Throwing : MonoBehaviour
{
	public GameObject heldObj;
}
