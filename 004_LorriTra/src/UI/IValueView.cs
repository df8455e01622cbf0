namespace LorriTra.UI
{
    /// <summary>
    /// A view bound to one value of type TType.
    /// </summary>
    public interface IValueView<TType>
    {
        TType value { get; set; }
    }
}
