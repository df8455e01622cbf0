namespace LorriTra.DataModelView
{
    /// <summary>
    /// Base of the views over the data model: each wraps one source object, and its accessors
    /// read through m_Source after IsValid.
    /// </summary>
    public abstract class DataModelViewBase<TView, TModel>
        where TView : DataModelViewBase<TView, TModel>
        where TModel : class
    {
        protected TModel m_Source;

        protected DataModelViewBase(TModel source)
        {
            m_Source = source;
        }

        /// <summary>
        /// The wrapped data model object.
        /// </summary>
        public TModel _source
        {
            get { return m_Source; }
        }

        /// <summary>
        /// A view is valid while it has a source; subclasses add their own requirements.
        /// </summary>
        protected virtual bool IsValid()
        {
            return m_Source != null;
        }
    }
}
