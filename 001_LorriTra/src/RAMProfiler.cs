using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Used to profile memory usage in ram
	/// </summary>
	public static class RAMProfiler
	{
		/// <summary>
		/// Print the total amount of allocated memory
		/// </summary>
		public static void PrintTotalMemory ()
		{
			// Passing false means no collection is forced first, so the result may include garbage
			// that has not been collected yet.
			long totalMemory = System.GC.GetTotalMemory (false);
			// Integer division by 1,000,000 rounds down. For example, 2,500,000 bytes is logged as
			// 2.
			UnityEngine.Debug.Log ("Total allocated memory : " + totalMemory / 1000000 + " mo");
		}

		/// <summary>
		/// Try to unload unused assets
		/// </summary>
		public static void TryUnloadUnusedAssets()
		{
			// Logging before and after the unload makes it possible to compare the two values.
			// Resources.UnloadUnusedAssets runs asynchronously, so the second reading may come
			// before the unload has finished.
			PrintTotalMemory();
			Resources.UnloadUnusedAssets();
			PrintTotalMemory();
		}

		public static void PrintAllObjectsMemoryUse ()
		{
		}

		private static void PrintObjectMemoryUse (string typeObject, List<Object> objects)
		{
		}
	}
}
