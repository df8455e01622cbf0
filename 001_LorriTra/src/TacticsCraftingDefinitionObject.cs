/*
 * ScriptableObject that holds the tactics crafting definitions filled from the
 * "tacticsCraftingDefinition" CSV import, and exposes them through definitions, which returns the
 * stored array itself.
 */
namespace LorriTra
{
    using LorriTra.DataModel;
    using UnityEngine;


	//-----------------------------------------------------------------------------------------------------
	public class TacticsCraftingDefinitionObject : ScriptableObject
	{

		//-----------------------------------------------------------------------------------------------------
		[CSVImporter("tacticsCraftingDefinition")]
		[SerializeField]
		private TacticsCraftingDefinition[]	m_Definitions	= new TacticsCraftingDefinition[0];

		public TacticsCraftingDefinition[] definitions {get {return m_Definitions;}}

	}
}
