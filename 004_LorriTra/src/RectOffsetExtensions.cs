/*
 * Reads a RectOffset side by index, clockwise from top (0 top to 3 left); other indices yield -1.
 */
using UnityEngine;

namespace LorriTra
{
	public static class RectOffsetExtensions
	{
		public static int GetAxis(this RectOffset rect, int axis)
		{
			switch (axis)
			{
				case 0:	return rect.top;
				case 1: return rect.right;
				case 2: return rect.bottom;
				case 3: return rect.left;
			}

			return -1; // Error
		}
	}
}
