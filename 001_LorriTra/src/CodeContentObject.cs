/*
 * Editor-creatable asset that groups references to the code content display, tactics-by-rank and
 * code types configuration assets, so they can be handed on together.
 */
using UnityEngine;

namespace LorriTra
{
	[CreateAssetMenu(fileName = "CodeContentObject", menuName = "Dorrobex/Code Content Object", order = 10000)]
	public class CodeContentObject : ScriptableObject {
		[SerializeField] public CodeContentDisplayObject codeContentDisplayObject;

		[SerializeField] public TacticsByRankObject tacticsByRankObject;

		[SerializeField] public CodeTypesConfigurationObject codeTypesConfiguration;
	}
}
