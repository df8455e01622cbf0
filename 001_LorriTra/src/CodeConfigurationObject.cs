/*
 * Asset that holds one imported code configuration with a minimum and a maximum character count,
 * both exposed read-only; nothing here checks that the minimum does not exceed the maximum.
 */
using UnityEngine;
using LorriTra;

public class CodeConfigurationObject : ScriptableObject
{
    [CSVImporter("codeConfiguration")]
    [SerializeField] private CodeConfiguration m_Definition = new CodeConfiguration();

    public CodeConfiguration definition
    {
        get { return m_Definition; }
    }
}

[System.Serializable]
public class CodeConfiguration
{
    [SerializeField] private int _nbCharactersMin;
    [SerializeField] private int _nbCharactersMax;

    public int nbCharactersMin
    {
        get { return _nbCharactersMin; }
    }

    public int nbCharactersMax
    {
        get { return _nbCharactersMax; }
    }
}
