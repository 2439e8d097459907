/*
 * Two game kinds; Game3D is zero and so the default value.
 */
using UnityEngine;

public enum GameType
{
	Game3D,
	Game2D
}
