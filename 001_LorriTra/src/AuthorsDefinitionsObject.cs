/*
 * Holds the author definitions imported from the "AuthorsDefinitions" CSV in a ScriptableObject
 * asset and looks one up by id, scanning the array in order and returning the first match, or null
 * when none matches.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class AuthorsDefinitionsObject : ScriptableObject
    {
        [CSVImporter("AuthorsDefinitions")]
        [SerializeField]
        private AuthorDefinition[] m_Definitions = new AuthorDefinition[0];

        public AuthorDefinition[] definitions { get { return m_Definitions; } }

        public AuthorDefinition GetAuthorDefinitionFromId(string id)
        {
            for (int i = 0; i < m_Definitions.Length; i++)
            {
                AuthorDefinition authorDefinition = m_Definitions[i];
                // Compares with string equality, so the match is case-sensitive.
                if (authorDefinition.authorId == id)
                {
                    return authorDefinition;
                }
            }

            return null;
        }
    }
}
