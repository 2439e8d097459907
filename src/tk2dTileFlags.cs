/*
 * Combinable flags in bits 24 to 26; FlipX is 1 << 24, which is 16777216.
 */
using System;

[Flags]
public enum tk2dTileFlags 
{
	None = 0,
	FlipX = 1 << (24 + 0),
	FlipY = 1 << (24 + 1),
	Rot90 = 1 << (24 + 2),
}
