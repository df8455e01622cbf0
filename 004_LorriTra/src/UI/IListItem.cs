namespace LorriTra.UI
{
    /// <summary>
    /// A list row: the list sets its data and whether its index is even.
    /// </summary>
    public interface IListItem
    {
        object data { get; set; }

        bool isEven { get; set; }
    }
}
