using LorriTra.DataModelView;
using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
    public class TacticCardClassDetailsView : LorriTra.UI.ValueViewBase<TacticClass, PlayerProfile>, LorriTra.UI.IValueView<DataModel.MatchTacticCardClass>
    {
        [SerializeField]
        private UIListBase m_MyEffectList;

        [SerializeField]
        private UIListBase m_OpponentEffectList;

        [SerializeField]
        private Transform m_TacticClassView;
        [SerializeField]
        private GameObject m_LockedIcon;

        DataModel.MatchTacticCardClass IValueView<DataModel.MatchTacticCardClass>.value
        {
            get
            {
                // Throws when no tactic class is bound, since value is not null-checked.
                return this.value._source;
            }
            set
            {
                this.value = TacticClass.GetById(value.matchTacticCardClassId);
            }
        }

        public override object data
        {
            get { return base.data; }
            // Accepts either the raw match card model or an already wrapped TacticClass; any other
            // type is ignored.
            set { if (value is DataModel.MatchTacticCardClass) (this as IValueView<DataModel.MatchTacticCardClass>).value = (DataModel.MatchTacticCardClass)value; else if (value is TacticClass) base.value = (TacticClass)value; }
        }
        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            SetTacticCardClass(value);

            UIHelpers.SetViewValue(m_TacticClassView, value);

            if (m_LockedIcon && value2 != null)
            {
                var inventory = value2.inventory;
                // value2 is the player whose lock status drives the lock icon; without it the icon
                // keeps its last state.
                var lockStatus = inventory.GetLockStatusForTactic(value);
                m_LockedIcon.SetActive(lockStatus.status != PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked);
            }

        }

        internal void SetTacticCardClass(TacticClass matchTacticCardClass)
        {
            if (!UpdateTacticCardEffects(matchTacticCardClass))
            {
                return;
            }
        }

        private bool UpdateTacticCardEffects(TacticClass matchTacticCardClass)
        {
            if (matchTacticCardClass == null)
            {
                Debug.LogWarning("Invalid arguments");
                return false;
            }

            UpdateLists(matchTacticCardClass);

            return true;
        }

        //A card has one list for each player, meaning that a tactic has 4 lists 
        //(1 of benefits, 1 of downgrade, for the current player, for the therory opponent)
        //The goal of this function is to display only ONE benefit list and ONE downgrade list, for the current player
        private void UpdateLists(TacticClass mTacticClass)
        {
            var baseEffects = LorriTra.Internal.ListPool<TacticClass.Effect>.Get();
            mTacticClass.GetBaseEffects(baseEffects);

            //Should not happen but just in case... We should have an even number of effects cardinal, should verify "t.White.sourceEffect.rule.type != EffectSwapNR0.volatileRuleType"
            if (baseEffects.Count%2 > 0)
            {
                Debug.LogError("The list of tactics effects should be of even cardinal ! Each effect should target Self & Opponent.");
                return;
            }

            // After sorting, each Self effect is expected to sit just before its Opponent pair, so
            // pairs are read two at a time.
            baseEffects.Sort();

            m_MyEffectList.Clear();
            m_OpponentEffectList.Clear();
            for (int i = 0; i < baseEffects.Count; i += 2)
            {
                // These should never be null
                var meEffect = baseEffects[i];
                var opponentEffect = baseEffects[i + 1];
                if(meEffect != null && opponentEffect != null)
                {
                    // This test is just to avoid the swap0NR which is not currently known at sourceEffect
                    if (meEffect.hasEffect || opponentEffect.hasEffect)
                    {
                        // Each pair is inserted at the front, so the displayed order is the
                        // reverse of the sorted order.
                        m_MyEffectList.TryInsertAt(0, meEffect);
                        m_OpponentEffectList.TryInsertAt(0, opponentEffect);
                    }
                }
            }
        }
    }
}
