/*
 * Declares an internal class with only an empty public constructor and no state.
 */
using UnityEngine;

internal class EmptyClass
{
	public EmptyClass()
	{
	}
}
