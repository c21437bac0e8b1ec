/*
 * Plain stand-in for the one UnityScript runtime helper the game's scripts call, not that runtime.
 */
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array)
		{
			return array.Length;
		}
	}
}
