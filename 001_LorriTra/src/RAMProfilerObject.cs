using UnityEngine;

/// <summary>
/// Example of how to call a RAM profiler
/// </summary>
public class RAMProfilerObject : MonoBehaviour
{
	/// <summary>
	/// Prints memory use at start and again on every frame while this object is active.
	/// </summary>
	void Start () {
        LorriTra.RAMProfiler.PrintAllObjectsMemoryUse();
	}
	
	void Update () {
        LorriTra.RAMProfiler.PrintAllObjectsMemoryUse();
	}
}
