/*
 * Shows a value in the sibling Text component by passing it through the I18N format string chosen
 * in the inspector. IsActive and DoPerformUpdate override the base view's hooks, and both use the
 * cached Text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(UnityEngine.UI.Text))]
    public class I18NTextValueView<TType> : ValueViewBase<TType>
    {
	    #region Member fields
	    private UnityEngine.UI.Text m_TextComponent;
	    #endregion
	    #region Inspector
	    [SerializeField]
		protected string m_FormatID = string.Empty;
	    #endregion
	    #region Accessors
	    protected UnityEngine.UI.Text textComponent
	    {
		    // The first call runs GetComponent and stores the result, so later calls reuse the
		    // same Text.
		    get { return m_TextComponent ?? (m_TextComponent = GetComponent<UnityEngine.UI.Text>()); }
	    }
	    #endregion
	    
	    #region ValueViewBase interface
	    public override bool IsActive()
	    {
		    // The view is active only when the base class allows it and a Text is present.
		    return base.IsActive() && textComponent;
	    }
	    
	    public override void DoPerformUpdate()
	    {
		    textComponent.text = I18N.Format(m_FormatID, value);
	    }
	    #endregion
    }
}
