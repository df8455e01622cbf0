namespace LorriTra.DataModelView
{
    /// <summary>
    /// Marks the result of an action asked of a data model view about a TModel, such as a
    /// speed-up of a training instance; flows that confirm such an action are typed by it.
    /// </summary>
    public interface DataModelViewResult<TModel>
    {
    }
}
