namespace LorriTra.UISkin
{
    /// <summary>
    /// Kind of element a skin applies to.
    /// </summary>
    public enum SkinType
    {
        Text,
    }
}
