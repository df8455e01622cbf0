/*
 * Describes NPC players as serializable records and stores them as an array in an asset marked for
 * the CSVImporter. Each NPCDefinition value is a serialized private field exposed by a get-only
 * property, so outside code can read the values but not reassign them. The asset has no logic
 * beyond returning the array.
 */
namespace LorriTra {
	using UnityEngine;
	using System;
	using LorriTra.DataModel;
	using System.Collections.Generic;

	/// <summary>
	/// Serializable is required so that Unity stores these records inside the asset's array.
	/// </summary>
	[Serializable]
	public class NPCDefinition {

		[SerializeField]
		string m_ID;
		public string id {get{return m_ID;}}

		[SerializeField]
		string m_FirstName;
		public string firstName { get { return m_FirstName; } }

		[SerializeField]
		string m_LastName;
		public string lastName { get { return m_LastName; } }

		[SerializeField]
		string m_CountryCode;
		public string countryCode { get { return m_CountryCode; } }

		/// <summary>
		/// Hand and backhand reuse the player profile's enums, so NPC and player values share one
		/// set of options.
		/// </summary>
		[SerializeField]
		PlayerProfile.PersonalInformation.MainHand m_MainHand;
		public PlayerProfile.PersonalInformation.MainHand mainHand { get { return m_MainHand; } }

		[SerializeField]
		string m_Forehand;
		public string forehand { get { return m_Forehand; } }

		[SerializeField]
		PlayerProfile.PersonalInformation.BackHand m_Backhand;
		public PlayerProfile.PersonalInformation.BackHand backhand { get { return m_Backhand; } }

		[SerializeField]
		int m_Height;
		public int height { get { return m_Height; } }

		[SerializeField]
		int m_Weight;
		public int weight { get { return m_Weight; } }

		[SerializeField]
		int m_Age;
		public int age { get { return m_Age; } }

		[SerializeField]
		string m_PortraitSpriteId;
		public string portraitSpriteId { get { return m_PortraitSpriteId; } }

		[SerializeField]
		List<string> _m_PortraitListIDBodyParts;
		/// <summary>
		/// Returns the stored list itself, so changes a caller makes to it alter the loaded asset
		/// data.
		/// </summary>
		public List<string> portraitListIDBodyParts { get { return _m_PortraitListIDBodyParts; } }
		
		[SerializeField]
		float m_Energy;
		public float energy { get { return m_Energy; } }

		[SerializeField]
		int m_Potential;
		public int potential { get { return m_Potential; } }

		[SerializeField]
		string m_PlayStyle;
		public string playStyle { get { return m_PlayStyle; } }

		[SerializeField]
		int m_InitialPoints;
		public int initialPoints { get { return m_InitialPoints; } }

		[SerializeField]
		int m_InitialRank;
		public int initialRank { get { return m_InitialRank; } }

		[SerializeField]
		int m_MaxRankAttained;
		public int maxRankAttained { get { return m_MaxRankAttained; } }

		[SerializeField]
		int m_PotentialRank;
		public int potentialRank { get { return m_PotentialRank; } }

		[SerializeField]
		string m_PotentialRankTemplate;
		public string potentialRankTemplate { get { return m_PotentialRankTemplate; } }

		[SerializeField]
		int m_MinRetirementAge;
		public int minRetirementAge { get { return m_MinRetirementAge; } }

		[SerializeField]
		int m_MaxRetirementAge;
		public int maxRetirementAge { get { return m_MaxRetirementAge; } }

	}

	[CreateAssetMenu(fileName = "NPCDefinitions", menuName = "Dorrobex/NPC Definitions", order = 10000)]
	public class NPCDefinitionObject : ScriptableObject {

		[CSVImporter("NPCDefinition")]
		[SerializeField]
		NPCDefinition[] m_Definitions = new NPCDefinition[0];
		public NPCDefinition[] definitions { get { return m_Definitions; } }
	}

}
