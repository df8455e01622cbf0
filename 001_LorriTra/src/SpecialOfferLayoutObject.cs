/*
 * Holds CSV-imported special offer layouts and looks them up by special offer id through a
 * dictionary built on first use.
 */
using UnityEngine;
using System.Collections.Generic;


namespace LorriTra
{
	public class SpecialOfferLayoutObject : ScriptableObject
	{

		[CSVImporter("SpecialOfferLayouts")]
		[SerializeField]
		DataModel.SpecialOfferLayoutConfig[] m_Definitions = new DataModel.SpecialOfferLayoutConfig[0];

		Dictionary<string, DataModel.SpecialOfferLayoutConfig> m_DicoLayoutID = new Dictionary<string, DataModel.SpecialOfferLayoutConfig>();

		public DataModel.SpecialOfferLayoutConfig[] definitions
		{
			get { return m_Definitions; }
			set { m_Definitions = value; }
		}


		/// <summary>
		/// Builds the id map lazily while it is empty; a duplicate id keeps the first row and logs
		/// an error. An unknown id logs an error and returns null. The map is not rebuilt when
		/// definitions is reassigned after it has been filled.
		/// </summary>
		public DataModel.SpecialOfferLayoutConfig GetLayout(string id)
		{
			if (m_DicoLayoutID.Count == 0)
			{
				foreach (var elmt in definitions)
				{
					if (!m_DicoLayoutID.ContainsKey(elmt.specialOfferID))
					{
						m_DicoLayoutID.Add(elmt.specialOfferID, elmt);
					}
					else {
						Debug.LogError("Problem critical in csv : 2 same IDs " + elmt.specialOfferID);
					}
				}
			}

			if (m_DicoLayoutID.ContainsKey(id))
			{

				return m_DicoLayoutID[id];
			}

			Debug.LogError("Problem critical in csv : cant find " + id);
			return null;
		}
	}

}
