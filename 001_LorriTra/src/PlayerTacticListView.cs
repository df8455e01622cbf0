/*
 * Fills a pooled list of tactic slot views for the bound player profile. It shows either every
 * obtainable tactic as owned, empty or locked, or only the tactics the player holds.
 * DoPerformUpdate picks the mode and starts a coroutine that sizes m_Instances through
 * SynchronizeInstanceCount, builds one TacticSlot per entry and pushes it into the matching
 * instance, yielding a frame between entries so slots fill one by one. Create and destroy
 * listeners hear about every instance as it is taken into or dropped from m_Instances.
 * GetTacticElementIndex gives a 1-based position that ScrollListToElement turns into a horizontal
 * content offset, and a bank chest dismissal event triggers a refresh.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;
using LorriTra.UI;

namespace LorriTra
{

    /// <summary>
    /// For a player, displays her tactics (Filled instance when they are available in the inventory)
    /// </summary>
	public class PlayerTacticListView : ValueViewBase<PlayerProfile>, IValueView<DataModel.PlayerProfile>
	{
        /// <summary>
        /// Display mode :
        ///   - PlayerTacticInstance = Display the player's tactics
        ///   - AllTactics = Display all the tactics (disabled tactic slots or tactic from the inventory).
        /// </summary>
        enum DisplayMode
        {
            AllTactics,
            PlayerTacticInstance
        };

        /// <summary>
        /// The scrolled content object: ScrollListToElement reads its MatrixLayout, its children by
        /// index and its width, and ResetScrollListPosition moves it.
        /// </summary>
        public Transform m_Content;

        /// <summary>
        /// Chooses which coroutine DoPerformUpdate starts.
        /// </summary>
        [SerializeField]
        private DisplayMode m_DisplayMode;

        /// <summary>
        /// Source of the slot instances: SynchronizeInstanceCount asks it for the instance at each
        /// data index and deactivates those past the needed count.
        /// </summary>
        [SerializeField]
        private UILimitedListNoData m_TacticList;

        /// <summary>
        /// In AllTactics mode, when true, tactics that are neither owned nor unlocked still get an
        /// instance entry, and every slot is shown as TacticAvailable.
        /// </summary>
        [SerializeField]
        private bool m_DisplayAllNoLocked = false;

        /// <summary>
        /// Active slot instances in display order; index i holds the view for slot i, so the
        /// coroutines write to m_Instances at the slot's own index.
        /// </summary>
        private System.Collections.Generic.List<Transform> m_Instances = new System.Collections.Generic.List<Transform>();

        /// <summary>
        /// Called for each instance taken into m_Instances and, on subscribing, for the ones
        /// already there.
        /// </summary>
        private Action<Transform> m_OnInstanceCreate;
        /// <summary>
        /// Called for each instance in m_Instances just before the list is cleared.
        /// </summary>
        private Action<Transform> m_OnInstanceDestroyed;

        /// <summary>
        /// Keeps the event listener from being added twice or removed when it was never added.
        /// </summary>
        private bool m_Subscribed;

        //To avoid multiple coroutines when we call the performUpdate
        private System.Collections.IEnumerator m_CurrentCoroutine = null;
        /// <summary>
        /// True from the start of a DisplayAllTactics run until it returns; together with
        /// m_CurrentCoroutine it tells DoPerformUpdate whether there is a run to stop.
        /// </summary>
        private bool m_IsCoroutineCurrentlyRunning = false;

        protected override void Start()
        {
            if (!m_Subscribed)
            {
                m_Subscribed = true;
                // Each dismissal of the bank chest triggers a full refresh through OnTacticBought.
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, OnTacticBought);
            }

            base.Start();
        }

        protected override void OnDestroy()
        {
            if (m_Subscribed)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, OnTacticBought);
                m_Subscribed = false;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// The event's bool is ignored; any dismissal rebuilds the list.
        /// </summary>
        void OnTacticBought(bool useless)
        {
            DoPerformUpdate();
        }

        /// <summary>
        /// Lets callers bind a raw profile. The getter unwraps the view model's source, and the
        /// setter looks the view model up by id in the current game state, so the value stays
        /// unchanged when the game state or the given profile is null.
        /// </summary>
        DataModel.PlayerProfile IValueView<DataModel.PlayerProfile>.value
        {
            get { return this.value != null ? this.value._source : null; }
            set
            {
                if (Game.gameState != null && value != null)
                {
                    this.value = Game.gameState.players.GetById(value.id);
                }
            }
        }

        public void sendShowChangeTacticsEvent()
        {
            if (this.value == null) return;
            AppAnalytics.ShowScreen(AppAnalytics.ScreenName.PreMatchTactics, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// A listener added late still sees every instance already in m_Instances, since it is
        /// called once per instance right away.
        /// </summary>
        public void AddListenerToInstanceCreate(System.Action<Transform> action)
        {
            m_OnInstanceCreate += action;

            // Inform must some objects are already off the pooler. But unfortunately we don't necessary have a dataInfo
            if(action != null)
            {
                for (int i = 0; i < m_Instances.Count; i++)
                {
                    action(m_Instances[i]);
                }
            }
        }
        public void RemoveListenerToInstanceCreate(System.Action<Transform> action)
        {
            m_OnInstanceCreate -= action;
        }

        public void AddListenerToInstanceDestroy(System.Action<Transform> action)
        {
            m_OnInstanceDestroyed += action;
        }
        /// <summary>
        /// Removing a destroy listener runs it over every current instance, so the caller can undo
        /// per-instance work before it stops being notified.
        /// </summary>
        public void RemoveListenerToInstanceDestroy(System.Action<Transform> action)
        {
            m_OnInstanceDestroyed -= action;

            if (action != null)
            {
                // Force destroy
                for (int i = 0; i < m_Instances.Count; i++)
                {
                    action(m_Instances[i]);
                }
            }
        }

        /// <summary>
        /// The pooled slot list goes to the coroutine, which fills it. Example: with a profile and
        /// game state set, AllTactics first stops a previous AllTactics run that is still going, so
        /// two such runs don't interleave; with no profile the instances are simply cleared.
        /// </summary>
        public override void DoPerformUpdate()
        {
            System.Collections.Generic.List<TacticSlot> tacticSlots = LorriTra.Internal.ListPool<TacticSlot>.Get();

            if (value == null)
            {
                // Clear past instances
                SynchronizeInstanceCount(0);
            }
            else if (Game.gameState != null)
            {
                switch (m_DisplayMode)
                {
                    case DisplayMode.PlayerTacticInstance:               
                        StartCoroutine(DisplayPlayerTacticInstance(tacticSlots));
                        break;
                    case DisplayMode.AllTactics:
                        if (m_CurrentCoroutine != null && m_IsCoroutineCurrentlyRunning)
                        {
                            StopCoroutine(m_CurrentCoroutine);
                        }

                        m_CurrentCoroutine = DisplayAllTactics(tacticSlots);
                        m_IsCoroutineCurrentlyRunning = true;
                        StartCoroutine(m_CurrentCoroutine);

                        break;
                }
            }
        }

        public void ResetScrollListPosition()
        {
            // Aligns the content with its parent's world position.
            this.m_Content.transform.position = new Vector3(this.m_Content.transform.parent.transform.position.x, 
                                                            this.m_Content.transform.parent.transform.position.y,
                                                            this.m_Content.transform.parent.transform.position.z);
        }
        
        /// <summary>
        /// Scrolls to the first unlocked tactic that IsSeenTactic reports as not seen-new; nothing
        /// moves when there is none.
        /// </summary>
        public void InitScrollListPosition()
        {
            int index = GetTacticElementIndex();
            if (index == -1)
            {
                return;
            }
            ScrollListToElement(index);
        }

        /// <summary>
        /// Scrolls to the tactic with this class id, or does nothing when no class matches or there
        /// is no profile or inventory.
        /// </summary>
        public void ScrollToTactic(string tacticClassId)
        {
            int index = GetTacticElementIndex(tacticClassId);
            if (index == -1)
            {
                return;
            }
            ScrollListToElement(index);
        }

        /// <summary>
        /// Walks the class list in the order GetAllTacticsClasses gives and returns a 1-based
        /// position (i + 1), or -1 when there is no profile, no inventory or no match. With an id
        /// it matches that class; with null it stops at the first class not reported seen-new whose
        /// lock status is Unlocked. Null entries are skipped but still count toward the position.
        /// Example: a match at i = 4 returns 5.
        /// </summary>
        private int GetTacticElementIndex(string tacticClassId = null, bool showOnlyObtainable = false, bool showEventTactictAtStart = false, bool hideTacticUnavailable = false)
        {
            if (value == null)
            {
                return -1;
            }
            var allTactics = LorriTra.Internal.ListPool<TacticClass>.Get();
            DataModelView.TacticClass.GetAllTacticsClasses(allTactics, showOnlyObtainable, showEventTactictAtStart, hideTacticUnavailable);
            int newTacticIndex = -1;
            var inventory = value.inventory;
            if (inventory == null)
            {
                // The pooled list is released on this early return as well as at the end.
                LorriTra.Internal.ListPool<TacticClass>.Release(allTactics);
                return -1;
            }
            for (int i = 0; i < allTactics.Count; ++i)
            {
                var mTactic = allTactics[i];
                if (mTactic == null)
                {
                    continue;
                }
                if (tacticClassId != null && mTactic.tacticClassId == tacticClassId)
                {
                    newTacticIndex = i + 1;
                    break;
                }
                else if(tacticClassId == null && !inventory.IsSeenTactic(TacticClass.Seen.SeenNew, mTactic.tacticClassId))
                {
                    if (inventory.GetLockStatusForTactic(mTactic).status == PlayerProfile.Inventory.TacticLockStatus.Unlocked.status)
                    {
                        newTacticIndex = i + 1;
                        break;
                    }
                }
            }
            LorriTra.Internal.ListPool<TacticClass>.Release(allTactics);
            return newTacticIndex;
        }

        /// <summary>
        /// Takes the 1-based index from GetTacticElementIndex. Zero or less returns at once, and 1
        /// fails the mIndex &gt; 1 test, so the first element never moves the content.
        /// </summary>
        public void ScrollListToElement(int mIndex)
        {
            if (mIndex <= 0)
            {
                return;
            }
            var matrix = m_Content.GetComponent<MatrixLayout>();
            if (matrix == null)
            {
                return;
            }
            if (mIndex > 1 &&
                matrix.transform.childCount > (mIndex - 1) &&
                matrix.transform.GetChild(mIndex - 1) != null &&
                matrix.transform.GetChild(mIndex - 1).GetComponent<RectTransform>() != null &&
                GetComponent<ScrollRect>() != null &&
                GetComponent<ScrollRect>().viewport != null)
            {

                // Children are laid out in columns of ConstraintCount items, so the integer
                // division gives the column. Example: mIndex 7, ConstraintCount 3, child width 100
                // plus spacing 10, viewport 400: column 2, x = -110 * 2.5 + 200 = -75, which puts
                // that column's centre at the viewport's centre.
                int columnIndex = Mathf.FloorToInt((mIndex - 1) / matrix.ConstraintCount);
                float itemWidth = matrix.m_Space.x + matrix.transform.GetChild(mIndex - 1).GetComponent<RectTransform>().rect.width;
                float viewWidth = GetComponent<ScrollRect>().viewport.GetComponent<RectTransform>().rect.width;
                Vector3 destination = new Vector3(-itemWidth * (columnIndex + 0.5f) + viewWidth / 2, m_Content.transform.localPosition.y, m_Content.transform.localPosition.z);

                // Clamps so the content neither starts right of the viewport's left edge nor ends
                // before its right edge. Example: content width 1000 and viewport 400 bound x to
                // the range -600 to 0.
                if (destination.x > 0)
                {
                    destination.x = 0;
                }
                if (destination.x < -m_Content.GetComponent<RectTransform>().rect.width + viewWidth)
                {
                    destination.x = -m_Content.GetComponent<RectTransform>().rect.width + viewWidth;
                }
                if (m_Content.transform.localPosition != destination)
                {
                    m_Content.transform.localPosition = destination;
                }
            }
        }

        /// <summary>
        /// Shows every obtainable class, with event tactics first, as owned, empty or locked.
        /// valuesIndex advances once per entry, so values[valuesIndex] is always the slot just
        /// added.
        /// </summary>
        System.Collections.IEnumerator DisplayAllTactics(System.Collections.Generic.List<TacticSlot> values)
        {
            // Waits for two frame ends before reading any state, then checks what it needs again
            // before going on.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            if(m_Instances == null || m_Content == null || Game.gameState == null || Game.gameState.players == null)
            {
                m_IsCoroutineCurrentlyRunning = false;
                // The flag is cleared on this exit too, so DoPerformUpdate does not try to stop a
                // finished run.
                yield break;
            }

            // Get a list with all the available tactics
            var allTactics = LorriTra.Internal.ListPool<TacticClass>.Get();
            DataModelView.TacticClass.GetAllTacticsClasses(allTactics, showOnlyObtainable: true, showEventTacticAtStart: true, hideTacticUnavailable: false);

            // Display them
            SynchronizeInstanceCount(allTactics.Count);

            // For each tactics available, check if the player own it. 
            var player = Game.gameState.players.GetById(value.id);
            var availableTactics = LorriTra.Internal.ListPool<TacticInstance>.Get();            
            if (player != null && player.inventory != null)
            {
                // Owned tactic instances for the player; a class with no entry here is treated as
                // not owned.
                player.inventory.GetAvailableTactics(availableTactics, 0);

                // Filling starts 16 classes before the first unlocked, not seen-new tactic under
                // the same filters, or at 0 when that tactic is near the start or absent (-1 gives
                // max(0, -17) = 0).
                var startIndex = Mathf.Max(0, GetTacticElementIndex(null, true, true) - 16);
                int valuesIndex = 0;
                for (int indexTactic = 0; indexTactic < allTactics.Count; indexTactic++)
                {
                    // Wraps around so every class is visited once. Example: 30 classes and
                    // startIndex 4 visit 4 to 29, then 0 to 3; each slot still goes to the
                    // instance at its own class position, and only the fill order rotates.
                    int currentIndex = (startIndex + indexTactic) % allTactics.Count;
                    var temp = availableTactics.Find(tacticInstance => tacticInstance.tacticClass == allTactics[currentIndex]);

                    // An owned tactic with a nonzero count stays TacticAvailable. A tactic that is
                    // not owned becomes TacticAvailableButEmpty with a zero-count instance if
                    // unlocked, and TacticLocked otherwise. An owned tactic with zero count is
                    // split the same way by lock status.
                    TacticSlot.AnimationState animState = TacticSlot.AnimationState.TacticAvailable;
                    if (temp == null)
                    {
                        bool unlocked = player.inventory.GetLockStatusForTactic(allTactics[currentIndex]).status == PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked;
                        if (unlocked || m_DisplayAllNoLocked)
                        {
                            // A placeholder with count 0 gives the slot an instance to display for
                            // a class the player has none of.
                            temp = new TacticInstance(new DataModel.TacticInstance
                            {
                                count = 0,
                                tacticCardClassId = allTactics[currentIndex].tacticClassId
                            });

                            if (m_DisplayAllNoLocked) temp.Add(42);
                            availableTactics.Add(temp);

                            animState = TacticSlot.AnimationState.TacticAvailableButEmpty;
                        }
                        else
                        {
                            animState = TacticSlot.AnimationState.TacticLocked;
                        }
                    }
                    else if (temp.count == 0)
                    {
                        if (m_DisplayAllNoLocked) temp.Add(42);

                        if (player.inventory.GetLockStatusForTactic(allTactics[currentIndex]).status == PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked)
                            animState = TacticSlot.AnimationState.TacticAvailableButEmpty;
                        else
                            animState = TacticSlot.AnimationState.TacticLocked;
                    }

                    // This flag overrides every state chosen above.
                    if (m_DisplayAllNoLocked) animState = TacticSlot.AnimationState.TacticAvailable;
                    TacticSlot tacticSlot = new TacticSlot(animState, TacticSlot.DropZoneOrigin.TacticList, temp, allTactics[currentIndex], null, currentIndex);
                    values.Add(tacticSlot);

                    // Update
                    if (m_Instances.Count <= currentIndex || currentIndex < 0)
                    {
                        Debug.LogError("currentIndex"+ currentIndex +" VS m_Instances.Count"+m_Instances.Count+"  startIndex"+startIndex +" tacticIndex"+ indexTactic +" allTactics.count"+ allTactics.Count+ " Check coroutines");
                    }
                    else
                    {
                        m_Instances[currentIndex].name = "Item: " + tacticSlot.slotIndex;
                    }
                    
                    UIHelpers.SetViewValue(m_Instances[currentIndex], tacticSlot);

                    // Dragging is enabled per slot from that slot's own IsInteractable result.
                    Draggable draggable = m_Instances[currentIndex].GetComponent<Draggable>();
                    if (draggable != null)
                    {
                        draggable.interactable = values[valuesIndex].IsInteractable();
                    }

                    valuesIndex++;

                    //Wait to allow all tactics to appear one by one
                    yield return new WaitForEndOfFrame();
                }
                Internal.ListPool<TacticClass>.Release(allTactics);
                Internal.ListPool<TacticSlot>.Release(values);
            }
            m_IsCoroutineCurrentlyRunning = false;
        }

        /// <summary>
        /// Shows only tactics the player holds, one slot each, in the order GetAllTacticsClasses
        /// returns with unavailable classes hidden. Unlike the AllTactics path, it builds the whole
        /// list before its first frame wait and then fills instances from index 0 upward.
        /// </summary>
        System.Collections.IEnumerator DisplayPlayerTacticInstance(System.Collections.Generic.List<TacticSlot> values)
        {
            var player = Game.gameState.players.GetById(value.id);

            var availableTactics = LorriTra.Internal.ListPool<TacticInstance>.Get();
            var availableTacticsOrdered = LorriTra.Internal.ListPool<TacticInstance>.Get();
            if (player != null)
            {
                player.inventory.GetAvailableTactics(availableTactics, 1);
            }

            if(availableTactics.Count > 0)
            {
                // Walks backward so RemoveAt does not shift entries still to be checked; entries
                // that are null, lack a class, or whose class has an empty skinId are dropped.
                for (int i = availableTactics.Count - 1; i >= 0; --i)
                {
                    if (availableTactics[i] == null || availableTactics[i].tacticClass == null || availableTactics[i].tacticClass.skinId == string.Empty)
                        availableTactics.RemoveAt(i);
                }
            }

            System.Collections.Generic.HashSet<string> tacticsPossessed = new System.Collections.Generic.HashSet<string>();

            foreach (TacticInstance tacticInstance in availableTactics)
            {
                tacticsPossessed.Add(tacticInstance.tacticClass.tacticClassId);
            }

            //Get the ordered, available tactics for the player's inventory
            var allTactics = LorriTra.Internal.ListPool<TacticClass>.Get();
            DataModelView.TacticClass.GetAllTacticsClasses(allTactics, showOnlyObtainable: true, showEventTacticAtStart: false, hideTacticUnavailable: true);
            // Orders by the catalog: a held class missing from this filtered list is dropped, and
            // Find keeps only the first held instance of each class.
            for (int tacticIndex = 0; tacticIndex < allTactics.Count; tacticIndex++)
            {
                     var orderedTactic = availableTactics.Find(tacticInstance => tacticInstance.tacticClass == allTactics[tacticIndex]);

                     if (orderedTactic != null && tacticsPossessed.Contains(orderedTactic.tacticClass.tacticClassId))
                     {
                            availableTacticsOrdered.Add(orderedTactic);           
                     }
            }
            LorriTra.Internal.ListPool<TacticClass>.Release(allTactics);

            yield return new WaitForEndOfFrame();

            // Display 
            SynchronizeInstanceCount(availableTacticsOrdered.Count);

            for (int indexTactic=0; indexTactic < availableTacticsOrdered.Count; ++indexTactic)
            {
                // Every held tactic is shown as TacticAvailable, with its position as slot index.
                TacticSlot tacticSlot = new TacticSlot(TacticSlot.AnimationState.TacticAvailable, TacticSlot.DropZoneOrigin.TacticList, availableTacticsOrdered[indexTactic], availableTacticsOrdered[indexTactic].tacticClass, null, indexTactic);
                values.Add(tacticSlot);

                // Update
                m_Instances[indexTactic].name = "Item: " + tacticSlot.slotIndex;
                UIHelpers.SetViewValue(m_Instances[indexTactic], tacticSlot);

                Draggable draggable = m_Instances[indexTactic].GetComponent<Draggable>();
                if (draggable != null)
                {
                    draggable.interactable = values[indexTactic].IsInteractable();
                }

                //Wait to allow all tactics to appear one by one
                yield return new WaitForEndOfFrame();
            }

            // Cleared only after the last slot is filled, not when the coroutine starts.
            PersistentData.Instance.WasTacticDetailsOpened = false;

            LorriTra.Internal.ListPool<TacticInstance>.Release(availableTactics);
            LorriTra.Internal.ListPool<TacticInstance>.Release(availableTacticsOrdered);
            Internal.ListPool<TacticSlot>.Release(values);
        }

        /// <summary>
        /// Pushes each slot into the instance at the same index and sets dragging from
        /// IsInteractable; a count mismatch only logs a warning.
        /// </summary>
        void SynchronizeInstanceData(System.Collections.Generic.List<TacticSlot> values)
        {
            if (values == null) return;

            if (values.Count != m_Instances.Count)
            {
                Debug.LogWarning("PlayerAvailableTacticListView> Error, you should have the same numbers of tactics display and tactics logic");
            }

            for (int indexTactic = 0; indexTactic < m_Instances.Count; ++indexTactic)
            {
                m_Instances[indexTactic].name = "Item: " + values[indexTactic].slotIndex;
                UIHelpers.SetViewValue(m_Instances[indexTactic], values[indexTactic]);

                Draggable draggable = m_Instances[indexTactic].GetComponent<Draggable>();
                if (draggable != null)
                {
                    draggable.interactable = values[indexTactic].IsInteractable();
                }
            }
        }

        /// <summary>
        /// Rebuilds m_Instances only when its count differs from targetCount or an entry has been
        /// destroyed; otherwise the existing instances are reused as they are.
        /// </summary>
        void SynchronizeInstanceCount(int targetCount)
        {
            bool clearInstances = m_Instances.Count != targetCount;

            if(!clearInstances)
            {
                for (int i = 0; i < m_Instances.Count; i++)
                {
                    // The bool conversion and == null use Unity's overloaded checks, which also
                    // catch destroyed objects.
                    if (!m_Instances[i] || m_Instances[i] == null || m_Instances[i].Equals(null))
                    {
                        clearInstances = true;
                        break;
                    }
                }
            }

            if (clearInstances)
            {
                // Destroy listeners hear about every old instance before the list is emptied; the
                // instances themselves are not destroyed here.
                if (m_Content != null)
                {
                    // Destroy instance 
                    for (int i = 0; i < this.m_Instances.Count; ++i)
                    {
                        if (m_OnInstanceDestroyed != null)
                            m_OnInstanceDestroyed(m_Instances[i]);
                    }
                    m_Instances.Clear();
                }

                // Resync instance count
                if (m_TacticList)
                {
                    // Starts at the current count, which is 0 after a clear, so every needed
                    // instance is fetched again from m_TacticList, has its animator reset and is
                    // then activated.
                    for (int i = m_Instances.Count; i < targetCount; ++i)
                    {
                        Transform instance = m_TacticList.GetInstanceAtDataIndex(i);
                        instance.GetComponent<TacticSlotDisplayView>().resetAnimator();
                        instance.gameObject.SetActive(true);

                        if (m_OnInstanceCreate != null)
                            m_OnInstanceCreate(instance);

                        m_Instances.Add(instance);
                    }

                    // Hides the pooled items beyond what is needed. Example: capacity 40 and
                    // target 30 deactivate 10 items starting at index 30.
                    if (m_TacticList.itemCapacity > targetCount)
                    {
                        m_TacticList.DeactivateRangeInstances(targetCount, m_TacticList.itemCapacity - targetCount);
                    }
                }
            }
        }

        /// <summary>
        /// Reports the inventory's craftable tactic count, only while a profile is bound.
        /// </summary>
        public void SendTacticsScreenDisplayedAnalytics()
        {
            if (value != null)
            {
                var craftableTacticsCount = value.inventory.GetNbCraftableTactics();
                AppAnalytics.TacticsScreenDisplayed(craftableTacticsCount);
            }
        }
    }
}
