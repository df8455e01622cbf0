/*
 * Cycles loading-screen quotes on a timer: a quote is drawn at random from a pool, shown until its
 * display duration elapses, then removed before the next is drawn. The pool is filled from the
 * game configuration's quotes when they are available, and otherwise from the serialized quotes
 * asset. The ids of shown quotes are recorded so that a later configuration refill leaves them
 * out. Start fills the pool and shows the first quote, Update polls the stopwatch, and
 * DismissCurrent refills the pool once it runs empty.
 */
using UnityEngine;
using System.Collections.Generic;
using LorriTra.DataModel;
using System.Diagnostics;

namespace LorriTra.DataModelView
{
    public class LoadingQuotesManager : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_CurrentQuoteInstance;
        [SerializeField]
        private LoadingQuotesObject m_LoadingQuotesObject;

        private int m_CurrentquoteIndex;

        private Stopwatch m_Watch = new Stopwatch();
        /// <summary>
        /// Display time in seconds. It keeps its previous value whenever Next finds no usable
        /// quote.
        /// </summary>
        private int m_CurrentDelay = 2;
        bool m_InitialConfigQuotesUsed = true;

        List<LoadingQuote> m_Quotes = new List<LoadingQuote>();
        List<LoadingQuote> m_InitialConfigQuotes = new List<LoadingQuote>();
        List<string> m_InitialConfigQuotesUsedIds = new List<string>();
        List<LoadingQuote> m_BundleConfigQuotes = new List<LoadingQuote>();

        void Start()
        {
            // Keeps the parent alive across scene loads so quotes keep cycling while loading.
            DontDestroyOnLoad(transform.parent);
            RefillQuotes();
            Next();
        }

        public void Dismiss()
        {
            gameObject.SetActive(false);
        }

        // Update is called once per frame
        void Update()
        {
            // A quote with displayDuration 5 stays up until the stopwatch reaches 5 seconds.
            if (m_Watch.Elapsed.TotalSeconds >= m_CurrentDelay)
            {
                DismissCurrent();
            }
        }

        void RefillBundleConfigQuotes()
        {

            if (Game.isAvailable && GameConfiguration.isAvailable
                && GameConfiguration.IsLoadingQuoteObjectInitialized() &&
                GameConfiguration.loadingQuotes != null &&
                GameConfiguration.loadingQuotes.Length > 0
            )
            {
                m_BundleConfigQuotes.Clear();
                m_BundleConfigQuotes.AddRange(GameConfiguration.loadingQuotes);

                if (m_BundleConfigQuotes.Count > 0)
                {
                    // Each recorded id removes at most one entry, the last match, so duplicate ids
                    // in the configuration leave the others in place.
                    foreach (string tempId in m_InitialConfigQuotesUsedIds)
                    {
                        for (int i = m_BundleConfigQuotes.Count - 1; i >= 0; i--)
                        {
                            if (m_BundleConfigQuotes[i] != null && m_BundleConfigQuotes[i].id == tempId)
                            {
                                m_BundleConfigQuotes.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }

        }

        void RefillInitialConfigQuotes()
        {
            if (m_LoadingQuotesObject)
            {
                // In RefillQuotes this clearing runs after the configuration refill has already
                // filtered with these ids.
                m_InitialConfigQuotesUsedIds.Clear();
                m_InitialConfigQuotes.Clear();
                m_InitialConfigQuotes.AddRange(m_LoadingQuotesObject.definitions);
            }
        }

        void RefillQuotes()
        {
            RefillBundleConfigQuotes();

            RefillInitialConfigQuotes();

            m_Quotes.Clear();

            // Configuration quotes take precedence over the asset's quotes.
            if (m_BundleConfigQuotes.Count > 0)
            {
                m_InitialConfigQuotesUsed = false;
                m_Quotes.AddRange(m_BundleConfigQuotes);
            }
            else
            {
                m_InitialConfigQuotesUsed = true;
                m_Quotes.AddRange(m_InitialConfigQuotes);
            }
        }

        public void Next()
        {
            // While the asset pool is in use, each call checks whether configuration quotes have
            // become available and appends them to the asset quotes still in the pool.
            if (m_InitialConfigQuotesUsed)
            {
                RefillBundleConfigQuotes();
                if (m_BundleConfigQuotes.Count > 0)
                {
                    m_InitialConfigQuotesUsed = false;
                    m_Quotes.AddRange(m_BundleConfigQuotes);
                }
            }

            bool canUse = false;
            List<LoadingQuote> tempListQuotes = new List<LoadingQuote>();
            tempListQuotes.AddRange(m_Quotes);

            LoadingQuote tempQuote = null;

            bool isFTUEComplete = false;

            if (Game.isAvailable && Game.currentGameState)
            {
                isFTUEComplete = (Game.currentGameState.appStatistics.ftue.
                    intPerformedFTUEs & 2048) != 0;
            }

            while (!canUse && tempListQuotes.Count > 0)
            {
                // The index is drawn over the whole pool, so a rejected quote can be drawn again.
                // The loop ends when a usable quote is found or every quote is gone from the
                // temporary copy.
                m_CurrentquoteIndex = Random.Range(0, m_Quotes.Count);
                tempQuote = m_Quotes[m_CurrentquoteIndex];

                // Until the flag with value 2048 is set, quotes whose ftueQuote is 0 are skipped.
                if (Game.isAvailable && Game.currentGameState
                    && (isFTUEComplete == false && tempQuote.ftueQuote == 0))
                {
                    tempListQuotes.Remove(tempQuote);
                    continue;
                }

                canUse = true;
                break;
            }

            // If nothing is usable, the view and delay stay as they were. The index still points
            // at the last drawn quote, which DismissCurrent will then remove.
            if (canUse)
            {
                if (Scheduler.isAvailable)
                {
                    m_CurrentQuoteInstance.transform.SetViewValue(tempQuote);
                }
                else
                {
                    QuoteView tempQuoteView = m_CurrentQuoteInstance.GetComponent<QuoteView>();
                    if (tempQuoteView != null)
                    {
                        tempQuoteView.UpdateQuoteView(tempQuote);
                    }
                }
             

                m_CurrentDelay = tempQuote.displayDuration;
            }

            // Restarted on every call, so each quote is timed from when it was chosen.
            m_Watch.Reset();
            m_Watch.Start();
        }

        public void DismissCurrent()
        {
            // Uses the index from the last Next, so the id is recorded before the entry is
            // removed.
            m_InitialConfigQuotesUsedIds.Add(m_Quotes[m_CurrentquoteIndex].id);
            m_Quotes.RemoveAt(m_CurrentquoteIndex);
            if (m_Quotes.Count <= 0)
            {
                RefillQuotes();
            }
            Next();
        }
    }
}
