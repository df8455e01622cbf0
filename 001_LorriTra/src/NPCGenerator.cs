/*
 * Produces non-playable player profiles in two ways. An NPCGenerator made through its Builder
 * walks a fixed array of NPC definitions in order. Each Next call advances one cursor and copies
 * that definition's fields into a new profile, and hasNext, currentIndex and progress are all
 * derived from the same cursor. The static GenerateNewPlayer instead rolls a random NPC from the
 * game's NPC configuration, keeping hard-coded defaults when that configuration is null. It picks
 * the play style by a weighted draw over the configured AI behaviours, whose weights are cached on
 * first use.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class NPCGenerator
	{
		public class Builder
		{
			/// <summary>
			/// Stays null unless set; a null array makes the generator report zero NPCs and no next
			/// item.
			/// </summary>
			internal NPCDefinition[] m_InitialPlayerDefinitions;
			/// <summary>
			/// Assigned as-is to the inventory of every profile produced by Next; defaults to a
			/// fresh empty inventory.
			/// </summary>
			internal PlayerProfile.Inventory m_DefaultInventory = new PlayerProfile.Inventory();

			public Builder()
			{
			}

			public NPCGenerator Build()
			{
				// The generator keeps a reference to this builder and reads its fields on every
				// call, so later Set calls on the builder still change what the generator returns.
				return new NPCGenerator(this);
			}

			public Builder SetInitialPlayerDefinitions(NPCDefinition[] initialPlayerDefinitions)
			{
				m_InitialPlayerDefinitions = initialPlayerDefinitions;
				return this;
			}

			/// <summary>
			/// Assign default inventory to the new NPCs
			/// </summary>
			/// <param name="inventory"></param>
			/// <returns></returns>
			public Builder SetDefaultInventory(PlayerProfile.Inventory inventory)
			{
				m_DefaultInventory = inventory;
				return this;
			}
		}

		private Builder m_Builder;
		/// <summary>
		/// Index of the last definition returned; -1 means none yet, so the next one read is at
		/// m_NextIndex + 1.
		/// </summary>
		private int m_NextIndex = -1;
		
		private NPCGenerator(Builder builder)
		{
			m_Builder = builder;
		}

		public bool hasNext
		{
			get
			{
				// Example: with 3 definitions this is true while m_NextIndex is -1, 0 or 1, and
				// false once it reaches 2.
				return (m_Builder.m_InitialPlayerDefinitions != null) && (m_NextIndex + 1 < m_Builder.m_InitialPlayerDefinitions.Length);
			}
		}

		public int currentIndex
		{
			get
			{
				// The index Next will read next, which also equals the number of definitions
				// already returned.
				return m_NextIndex + 1;
			}
		}

		public int npcCount
		{
			get
			{
				return (m_Builder.m_InitialPlayerDefinitions != null) ? m_Builder.m_InitialPlayerDefinitions.Length : 0;
			}
		}

		public float progress
		{
			get
			{
				// Fraction of definitions consumed, e.g. 2/4 = 0.5 after two Next calls on four
				// definitions; an empty or missing array counts as complete and gives 1.
				return (m_Builder.m_InitialPlayerDefinitions != null) && (m_Builder.m_InitialPlayerDefinitions.Length > 0) ? 
					((float)(m_NextIndex + 1)) / m_Builder.m_InitialPlayerDefinitions.Length : 
					1f;
			}
		}

		public bool Next(out PlayerProfile playerProfile, out NPCDefinition definition)
		{
			// Once exhausted, both outputs are null and the cursor is left unchanged, so further
			// calls keep returning false.
			if (hasNext == false)
			{
				playerProfile = null;
				definition = null;
				return false;
			}

			// Advancing before reading keeps the cursor on the definition just returned, which
			// hasNext and progress rely on.
			m_NextIndex += 1;

			NPCDefinition selectedDefinition = m_Builder.m_InitialPlayerDefinitions[m_NextIndex];
			// The definition's rank fills both potentialRank and currentPotentialRank,
			// retirementAge takes its minimum retirement age, and currency starts empty.
			PlayerProfile result = new PlayerProfile
			{
				personal = new PlayerProfile.PersonalInformation
				{
					age = selectedDefinition.age,
					firstName = selectedDefinition.firstName,
					lastName = selectedDefinition.lastName,
					countryCode = selectedDefinition.countryCode,
					height = selectedDefinition.height,
					weight = selectedDefinition.weight,
					backHand = selectedDefinition.backhand,
					mainHand = selectedDefinition.mainHand,
					portraitSpriteId = selectedDefinition.portraitSpriteId
				},
				id = new PlayerProfileId
				{
					id = selectedDefinition.id,
					type = ProfileType.NONPLAYABLE
				},
				gameplay = new PlayerProfile.GameplayState
				{
					energy = selectedDefinition.energy
				},
				currency = new PlayerProfile.CurrencyState
				{
				},
				potential = selectedDefinition.potential,
				inventory = m_Builder.m_DefaultInventory,
				playStyle = selectedDefinition.playStyle,
				potentialRank = selectedDefinition.potentialRank,
				currentPotentialRank = selectedDefinition.potentialRank,
				potentialRankTemplate = selectedDefinition.potentialRankTemplate,
				retirementAge = selectedDefinition.minRetirementAge,
				maxRankAttained = selectedDefinition.maxRankAttained
			};

			playerProfile = result;
			definition = selectedDefinition;
			return true;
		}

		/// <summary>
		/// Stays null while no AI behaviours are configured, so loading is retried on each draw
		/// until it succeeds; once filled it is not rebuilt.
		/// </summary>
		static float[] m_AiBehaviourWeights = null;

		/// <summary>
		/// The caller supplies the profile id; energy starts at 100, score at 0, and the inventory
		/// is a new empty one.
		/// </summary>
		public static PlayerProfile GenerateNewPlayer(string newProfileId)
		{
			int age;
			string firstName;
			string lastName;
			string countryCode;
			int height;
			int weight;
			PlayerProfile.PersonalInformation.BackHand backHand;
			PlayerProfile.PersonalInformation.MainHand mainHand;
			string portraitSpriteId;
			int potential;
			string playStyle;
			int potentialRank;
			string potentialRankTemplate;
			int retirementAge;
			List<PlayerBodyPart> bodyParts;

			GenerateNewNPC(out age,
						   out firstName,
						   out lastName,
						   out countryCode,
						   out height,
						   out weight,
						   out backHand,
						   out mainHand,
						   out portraitSpriteId,
						   out potential,
						   out playStyle,
						   out potentialRank,
						   out potentialRankTemplate,
						   out retirementAge,
						   out bodyParts);


			PlayerProfile result = new PlayerProfile
			{
				personal = new PlayerProfile.PersonalInformation
				{
					age = age,
					firstName = firstName,
					lastName = lastName,
					countryCode = countryCode,
					height = height,
					weight = weight,
					backHand = backHand,
					mainHand = mainHand,
					portraitSpriteId = portraitSpriteId
				},
				id = new PlayerProfileId
				{
					id = newProfileId,
					type = ProfileType.NONPLAYABLE
				},
				gameplay = new PlayerProfile.GameplayState
				{
					energy = 100,
					score = 0
				},
				currency = new PlayerProfile.CurrencyState
				{
				},
				potential = potential,
				inventory = new PlayerProfile.Inventory(),
				playStyle = playStyle,
				potentialRank = potentialRank,
				potentialRankTemplate = potentialRankTemplate,
				retirementAge = retirementAge
			};
			
			// Only each body part's portrait id is kept on the profile; if the configuration was
			// missing, the list is empty and nothing is added.
			foreach (PlayerBodyPart b in bodyParts)
			{
				result.personal.bodyPartsIds.Add(b.playerPortraitId);
			}

			return result;
		}
		
		/// <summary>
		/// Generate the elements that will compose a NPC
		/// </summary>
		/// <param name="age"></param>
		/// <param name="firstName"></param>
		/// <param name="lastName"></param>
		/// <param name="countryCode"></param>
		/// <param name="height"></param>
		/// <param name="weight"></param>
		/// <param name="backHand"></param>
		/// <param name="mainHand"></param>
		/// <param name="portraitSpriteId"></param>
		/// <param name="potential"></param>
		/// <param name="playStyle"></param>
		static void GenerateNewNPC(out int age,
		                           out string firstName,
		                           out string lastName,
		                           out string countryCode,
		                           out int height,
		                           out int weight,
		                           out PlayerProfile.PersonalInformation.BackHand backHand,
		                           out PlayerProfile.PersonalInformation.MainHand mainHand,
		                           out string portraitSpriteId,
		                           out int potential,
		                           out string playStyle,
		                           out int potentialRank,
		                           out string potentialRankTemplate,
		                           out int retirementAge,
		                           out List<PlayerBodyPart> bodyParts)
		{
			// These values are what the caller receives when the NPC configuration is null, since
			// the method returns right after logging.
			age = 16;
			firstName = "John";
			lastName = "Doe";
			countryCode = "FRA";
			int ethnicGroups = 1;
			height = 179;
			weight = 67;
			backHand = PlayerProfile.PersonalInformation.BackHand.OneHanded;
			mainHand = PlayerProfile.PersonalInformation.MainHand.LeftHanded;
			portraitSpriteId = "ID_PLAYER_PORTRAIT_2";
			potential = 580;
			playStyle = "id_AgressiveBaseliner";
			potentialRankTemplate = "ID_TOP_500";
			potentialRank = 420;
			retirementAge = 35;
			bodyParts = new List<PlayerBodyPart>();

			NPCConfigurationObject npcConfigurationObject = GameConfiguration.npcConfiguration;
			if(npcConfigurationObject == null)
			{
				Debug.LogError ("Unable to find NPC Configuration");
				return;
			}
			
			// Order matters: the country decides the ethnic group, and both then drive the name
			// draws and, below, the body parts; height in turn feeds the weight roll.
			countryCode = npcConfigurationObject.profileCountryObject.GetRandomCountry();
			ethnicGroups = npcConfigurationObject.profileEthnicGroupsPerCountryObject.GetRandomEthnicGroup(countryCode);
			firstName = npcConfigurationObject.profileNameObject.GetRandomFirstName(countryCode, ethnicGroups);
			lastName = npcConfigurationObject.profileNameObject.GetRandomLastName(countryCode, ethnicGroups);

			height = npcConfigurationObject.profileHeightObject.GetRandomHeight ();
			weight = npcConfigurationObject.profileWeightObject.GetRandomWeight (height);
			backHand = npcConfigurationObject.profileCharacteristicsObject.GetRandomBackhand ();
			mainHand = npcConfigurationObject.profileCharacteristicsObject.GetRandomMainhand ();
			retirementAge = npcConfigurationObject.retirementAgeObject.GetRandomRetirementAge();
			
			// Get portrait
			bodyParts = GameConfiguration.playerPortraitObject.GetRandomBodyParts (ethnicGroups);

			playStyle = GetRandomAIBehaviour ();
			
			// The template is drawn first because the start age depends on it, and the potential
			// rank depends on both the template and that age.
			potentialRankTemplate = npcConfigurationObject.rankingPotentialsNPCObject.GetRandomRankingTemplate ();
			
			age = npcConfigurationObject.rankingPotentialsNPCObject.GetRandomStartAge (potentialRankTemplate);
			potentialRank = npcConfigurationObject.rankingPotentialsNPCObject.GeneratePotentialRank (potentialRankTemplate, age);

			// for the moment if we are outside of the 3 ranking type, we assigned a rank of 500 to this NPC 
			if (potentialRank ==  -1)
			{
				potentialRank = 500;
			}
		}

		private static void InitWeights()
		{
			// Weight i belongs to behaviour i, so the draw below indexes aiBehaviours with the
			// same position.
			AIBehaviour[] aiBehaviours = GameConfiguration.aiBehaviours;
			if (aiBehaviours != null)
			{
				m_AiBehaviourWeights = new float[aiBehaviours.Length];
				for (int i = 0; i < aiBehaviours.Length; ++i)
				{
					m_AiBehaviourWeights[i] = aiBehaviours[i].npcGenerationWeight;
				}
			}
		}

		/// <summary>
		/// Select a definition based on the weight in the ai config file.
		/// </summary>
		/// <returns></returns>
		private static string GetRandomAIBehaviour()
		{
			// Fallback id returned when no behaviours are configured or the drawn index falls
			// outside the behaviour array.
			string result = "id_AgressiveBaseliner";

			if (m_AiBehaviourWeights == null)
			{
				InitWeights();
			}

			AIBehaviour[] aiBehaviours = GameConfiguration.aiBehaviours;
			if (aiBehaviours != null)
			{
				// The returned index is checked against the current behaviour array before use,
				// because the weights were cached from an earlier read of the configuration.
				int r = Tennis.Helpers.RandomIn(m_AiBehaviourWeights);

				if (r < aiBehaviours.Length)
				{
					result = aiBehaviours[r].aiID;
				}
			}

			return result;
		}
	}
}
