using UnityEngine;
namespace LorriTra
{
	public static class TransformHelpers
	{
	/// <summary>
	/// Executes a deep search for a child with the given name (path).
	/// </summary>
	/// <param name="transform">The parent transform</param>
	/// <param name="path">The '/'-separated path of child names</param>
	/// <returns>The transform instance</returns>
	public static UnityEngine.Transform FindDeepChild(this Transform transform, string path)
	{
		var names = path.Split('/');
		var tr = transform;
		// Each segment is looked up under the previous result. The first missing name stops the
		// walk and null is returned.
		for (var i = 0; i < names.Length; ++i)
		{
			tr = tr.FindChild(names[i]);
			if (!tr)
				break;
		}

		return tr;
	}

	}
}
