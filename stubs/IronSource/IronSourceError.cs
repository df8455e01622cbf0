// Stand-in for ironSource SDK's IronSourceError: why an ad could not be loaded or shown.
public class IronSourceError
{
    readonly int m_Code;
    readonly string m_Description;

    internal IronSourceError(int code, string description)
    {
        m_Code = code;
        m_Description = description;
    }

    public int getErrorCode()
    {
        return m_Code;
    }

    public int getCode()
    {
        return m_Code;
    }

    public string getDescription()
    {
        return m_Description;
    }
}
