namespace LorriTra
{
	/// <summary>
	/// Represents the HC discount app flow matching the host base url/questwizard/#HCDiscount.
	/// </summary>
    public class HCDiscountAppFlow : LorriTra.SimplePrefabAppFlow<bool, LorriTra.HCDiscountAppFlowView>
    {
        #region App Flow Implementation

		/// <summary>
		/// The implementation of the chained transition on sale.
		/// </summary>
		/// <param name="request">Input request.</param>
        internal override void Dispatch(_Router.Request request)
        {
            // Requests this flow does not match are ignored instead of being passed to the base
            // dispatch.
            if (Match(request))
            {
                base.Dispatch(request);

                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
        #endregion
    }
}
