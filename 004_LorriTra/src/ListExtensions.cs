using System.Collections.Generic;
using System.Linq;

namespace LorriTra
{
	public static class ListExtensions
	{
		/// <summary>
		/// Shrinks by dropping items from the end, or grows by appending copies of c. A
		/// reference-type c ends up shared by every new slot.
		/// </summary>
		public static void Resize<T>(this List<T> list, int sz, T c)
		{
			int currentCount = list.Count;

			if (sz < currentCount)
			{
				list.RemoveRange(sz, currentCount - sz);
			}
			else if (sz > currentCount)
			{
				if (sz > list.Capacity)//this bit is purely an optimisation, to avoid multiple automatic capacity changes.
					list.Capacity = sz;
				list.AddRange(Enumerable.Repeat(c, sz - currentCount));
			}
		}

		public static void Resize<T>(this List<T> list, int sz) where T : new()
		{
			// A single new T() instance fills every added slot.
			Resize(list, sz, new T());
		}
	}
}
