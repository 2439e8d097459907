/*
 * Two vertical placements, Top and Bottom, valued zero and one.
 */
using UnityEngine;

public enum AMPosition
{
	Top,
	Bottom
}
