/*
 * ScriptableObject that holds an array of test device UUIDs, marked for import from the
 * "TestDevices" CSV data.
 */
namespace LorriTra {
	using UnityEngine;
	using DataModel;

	public class TestDevicesObject : ScriptableObject {
		[CSVImporter("TestDevices")]
		[SerializeField]
		TestDeviceUUID[] m_TestDevices = new TestDeviceUUID[0];

		public TestDeviceUUID[] testDevices {
			get {
				return m_TestDevices;
			}
		}
	}
}
