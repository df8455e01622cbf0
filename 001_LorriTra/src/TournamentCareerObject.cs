/*
 * Groups tournament definition assets into one career asset created from the Dorrobex editor menu.
 * The definitions array can be read, or replaced whole, through its property.
 */
namespace LorriTra
{
	using LorriTra.DataModel;
	using UnityEngine;
	
	[CreateAssetMenu(fileName = "TournamentCarreer", menuName = "Dorrobex/Tournament Career", order = 10000)]
	public class TournamentCareerObject : ScriptableObject
	{
	#pragma warning disable 0649
		[SerializeField] private TournamentDefinitionObject[] m_Definitions = new TournamentDefinitionObject[0];
	#pragma warning restore 0649
		public TournamentDefinitionObject[] definitions { get { return m_Definitions; } set { m_Definitions = value; } }
	}
}
