/*
 * Lets a MatchTacticCardClass view also take a TacticClass. A TacticClass is stored as its
 * `_source`, and reading it back as a TacticClass looks it up by `matchTacticCardClassId`.
 */
namespace LorriTra {
	using UI;
	using DataModel;
	using DataModelView;

	public class TacticClassPostRouteValue : PostRouteValueView<MatchTacticCardClass>, IValueView<TacticClass>{
		#region IValueView<TacticClass>

		TacticClass IValueView<TacticClass>.value {
			get {
				return TacticClass.GetById(base.value.matchTacticCardClassId);
			}

			set {
				base.value = (value == null ? null : value._source);
			}
		}
		
		#endregion

		public override object data {
			get {
				return base.data;
			}

			// Values of any other type, null included, leave the current value unchanged.
			set {
				if (value is MatchTacticCardClass) {
					base.value = (MatchTacticCardClass)value;
				}
				else if (value is TacticClass) {
					((IValueView<TacticClass>)this).value = (TacticClass)value;
				}
			}
		}
	}
}
