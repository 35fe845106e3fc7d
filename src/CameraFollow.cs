/*
 * Holds the two freelook flags that the example prints after each command.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	public bool mouseFreelook, keyboardFreelook;
}
