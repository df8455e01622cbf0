/*
 * Fills a GeoMapList with the tournaments of one season week, placed by city. Setting
 * seasonNumber, weekNumber or activeTournamentId schedules the component. PerformUpdate rebuilds
 * only when a persistent reload flag is set, or when any of those three differs from the values
 * recorded at the last rebuild. A mutator delegate is applied to the existing list instances when
 * it is set, and to each newly added instance while the component is enabled, through the handler
 * registered in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;

namespace LorriTra.Tennis
{
    public class WeekTournamentGeoMap : UIBehaviour, _Scheduler.IUpdatable, ISeasonTimeView
    {
        public delegate void InstanceMutator(Transform instance);

        [SerializeField]
        GeoMapList m_GeoMapList;

        InstanceMutator m_Mutator;

        int m_SeasonNumer;

        int m_WeekNumber;

        /// <summary>
        /// Starting at -1 makes the first PerformUpdate rebuild for any non-negative season and
        /// week.
        /// </summary>
        int m_LastSeasonResolved = -1;

        int m_LastWeekResolved = -1;

        string m_LatestActiveTournamentIdResolved = string.Empty;

        string m_ActiveTournamentId = string.Empty;

        /// <summary>
        /// Applies to the current instances at once; passing null means new instances are left
        /// unmodified.
        /// </summary>
        public void ApplyInstanceMutator(InstanceMutator mutator)
        {
            m_Mutator = mutator;
            if(m_Mutator != null)
            {
                foreach(var instance in m_GeoMapList.instances)
                {
                    m_Mutator(instance);
                }
            }
        }

        public string activeTournamentId
        {
            get { return m_ActiveTournamentId; }
            set
            {
                m_ActiveTournamentId = value;
                Scheduler.Schedule(this);
            }
        }

        public override bool IsActive()
        {
            // Also inactive while no GeoMapList is assigned, so PerformUpdate skips all work in
            // that case.
            return base.IsActive() && m_GeoMapList;
        }

        public void CalculateLayout()
        {
            m_GeoMapList.CalculateLayout();
        }

        void UpdateAfterLangueChange(string idNewLanguage)
        {
            UpdateTournaments();
        }

        void UpdateTournaments()
        {
            // The list is cleared before fetching, so a null result leaves the map empty. The
            // resolved markers are not updated then, so the next PerformUpdate tries again.
            m_GeoMapList.ClearData();

            // Pull tournaments
           TournamentDefinition[] availableTournaments = Tournaments.GetTournaments(seasonNumber, weekNumber);

            if (availableTournaments == null)
            {
                    return;
            }

            for (int i = 0; i < availableTournaments.Length; i++)
            {
                Tournament.TournamentType type = Tournaments.GetTournamentType(availableTournaments[i].categoryId);
                // Of the two finals kinds, qualifying for the master finals hides next-gen finals,
                // and qualifying for next-gen hides normal finals. Other tournaments are always
                // added.
                if (type == Tournament.TournamentType.FinalsNormal ||
                    type == Tournament.TournamentType.FinalsNextGen)
                {
                    if (PlayerHelpers.IsQualifiedForMasterFinals() && type == Tournament.TournamentType.FinalsNextGen)
                    {
                        // The achievement refresh runs once for each next-gen finals entry that is
                        // skipped this way.
                        AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.QualifyMtfNumberOfTimes, seasonNumber);
                        continue;
                    }
                    else if (PlayerHelpers.IsQualifiedForNextGenFinals() && type == Tournament.TournamentType.FinalsNormal)
                    {
                        continue;
                    }
                }



                m_GeoMapList.AddData(availableTournaments[i].cityId, availableTournaments[i]);

            }


            CalculateLayout();
            // With no active tournament, the list is told to set up its offscreen icons after
            // layout.
            if(string.IsNullOrEmpty(m_ActiveTournamentId))
            {
                m_GeoMapList.SetOffscreenIcons();
            }

            // These markers are what PerformUpdate compares against to skip rebuilds that would
            // change nothing.
            m_LastWeekResolved = weekNumber;
            m_LastSeasonResolved = seasonNumber;
            m_LatestActiveTournamentIdResolved = activeTournamentId;
        }

        public void PerformUpdate()
        {
            if (IsActive() == false)
            {
                return;
            }

            if (PersistentData.Instance.worldMapNeedToBeReloaded)
            {
                // The flag is cleared before rebuilding, and the rebuild ignores the markers.
                PersistentData.Instance.worldMapNeedToBeReloaded = false;
                UpdateTournaments();
                return;
            }


            if (m_LastSeasonResolved == seasonNumber && m_LastWeekResolved == weekNumber && m_LatestActiveTournamentIdResolved == activeTournamentId)
            {
                return;
            }

            UpdateTournaments();
        }

        public int seasonNumber
        {
            get { return m_SeasonNumer; }
            set { m_SeasonNumer = value; Scheduler.Schedule(this); }
        }

        public int weekNumber
        {
            get { return m_WeekNumber; }
            set { m_WeekNumber = value; Scheduler.Schedule(this); }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if(m_GeoMapList)
            {
                // Registered only while enabled, so instances added while disabled do not get the
                // mutator.
                m_GeoMapList.AddAddedInstanceHandler(InitializeInstance);
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if(m_GeoMapList)
            {
                m_GeoMapList.RemoveAddedInstanceHandler(InitializeInstance);
            }
        }

        void InitializeInstance(Transform instance)
        {
            if(m_Mutator != null)
            {
                m_Mutator(instance);
            }
        }
    }
}
