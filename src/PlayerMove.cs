/*
 * Holds the keyboard and controller flags that the example prints after each command.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
	public bool keyboard, controller;
}
