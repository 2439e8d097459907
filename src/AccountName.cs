/*
 * Seven named account identifiers, valued zero through six in declaration order.
 */
using UnityEngine;

public enum AccountName
{
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex,
}
