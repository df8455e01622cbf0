/*
 * Overlay view for the tournament-choice step. It attaches a pointing-hand prefab to the ribbon
 * logo of each of two tournaments on the world map and raises those tournaments' canvases above
 * the overlay. The flow stores the two ids through SetTournamentFocus. BindToCards then looks each
 * id up among the GeoMapList instances, reuses or instantiates a hand, and reparents it under the
 * found logo. It also applies the configured hand position and canvas sort order. DismissView
 * removes the canvases from the remembered anchors and destroys both hand objects.
 */
using System.Collections.Generic;

using LorriTra.DataModel;
using LorriTra.Internal;
using LorriTra.UI;

using UnityEngine;


namespace LorriTra
{
    public class FTUEFirstTournamentSelectAppFlowView
        : BaseAnimatorAppFlowView
    {
        /// <summary>
        /// Prefab cloned once per side whenever that side has no live hand.
        /// </summary>
        [SerializeField]
        private FTUEHand
            m_HandPrefab;


        private GeoMapList m_GeoMapList;


        /// <summary>
        /// Live hands per side; after Destroy they read as missing, so the next bind creates new
        /// ones.
        /// </summary>
        private FTUEHand
            m_LeftHandInstance,
            m_RightHandInstance;


        /// <summary>
        /// Parents of the found logos, whose canvases get the overlay sort order; kept so those
        /// canvases can be removed later.
        /// </summary>
        private Transform
            m_LeftAnchor,
            m_RightAnchor;


        [SerializeField]
        private FTUEHand.Position
            m_LeftHandPosition =
                FTUEHand.Position.BottomLeft;

        [SerializeField]
        private FTUEHand.Position
            m_RightHandPosition =
                FTUEHand.Position.BottomRight;
        
        /// <summary>
        /// Sort order applied with override to the anchors' canvases.
        /// </summary>
        [SerializeField]
        private int m_OverlaySortOrder = 200;


        /// <summary>
        /// Set by the flow before BindToCards. An empty id finds no anchor, so that side's hand is
        /// destroyed on bind.
        /// </summary>
        private string
            m_LeftTournamentId  = string.Empty,
            m_RightTournamentId = string.Empty;


        /// <summary>
        /// Same cached lookup as in the flow: a destroyed or missing list triggers a new
        /// FindObjectOfType search.
        /// </summary>
        private GeoMapList geoMapList
        {
            get
            {
                return m_GeoMapList != null && !m_GeoMapList.Equals(null)
                    ? m_GeoMapList
                    : (m_GeoMapList = FindObjectOfType<GeoMapList>());
            }
        }


        public void BindToCards()
        {
            /* Left. */
            BindTournament(
                tournamentId: m_LeftTournamentId,
                isLeft: true
            );

            /* Right. */
            BindTournament(
                tournamentId: m_RightTournamentId,
                isLeft: false
            );
        }


        /// <summary>
        /// Canvases are removed with destroy false and the hands are destroyed. The anchor fields
        /// are not cleared here, so the next bind compares the new anchors against them.
        /// </summary>
        public override void DismissView()
        {
            base.DismissView();

            UIHelpers.RemoveCanvas(
                mono: m_LeftAnchor,
                destroy: false
            );

            UIHelpers.RemoveCanvas(
                mono: m_RightAnchor,
                destroy: false
            );
            
            if (m_LeftHandInstance)
            {
                /*
                 * Destroying the GameObject since it's going
                 * to be reinstantiated on the next message.
                 */

                Destroy(m_LeftHandInstance.gameObject);
            }

            if (m_RightHandInstance)
            {
                Destroy(m_RightHandInstance.gameObject);
            }
        }


        /// <summary>
        /// Only records the id; nothing is bound until BindToCards runs.
        /// </summary>
        internal void SetTournamentFocus(
            string tournamentId, bool isLeft)
        {
            if (isLeft)
            {
                m_LeftTournamentId
                    = tournamentId;
            }
            else
            {
                m_RightTournamentId
                    = tournamentId;
            }
        }


        private void BindTournament(
            string tournamentId,
            bool   isLeft)
        {
            // Without a map list there is nothing to search, so that side's hand and anchor are
            // left as they were.
            if (!geoMapList)
            {
                Debug.LogWarning(
                    "Missing GeoMapList"
                );
                return;
            }

            Transform anchor
                = FindAnchorTransform(
                    tournamentId: tournamentId
                );

            if (anchor)
            {
                if (isLeft)
                {
                    // If the previous anchor differs from the new logo's parent, its canvas is
                    // removed first, so the override sits on one anchor per side.
                    if (   m_LeftAnchor
                        && m_LeftAnchor.transform != anchor.parent)
                    {
                        UIHelpers.RemoveCanvas(
                            mono: m_LeftAnchor,
                            destroy: false
                        );
                        
                        m_LeftAnchor = null;
                    }
                    
                    // Creates the hand if needed and parents it under the logo itself.
                    ApplyAnchorTo(
                        ref m_LeftHandInstance,
                        anchor
                    );
                    
                    if (m_LeftHandInstance)
                    {
                        m_LeftHandInstance.Show();
                        
                        m_LeftHandInstance.position =
                            m_LeftHandPosition;
                    }

                    // The logo's parent, not the logo, becomes the anchor whose canvas is raised.
                    if (anchor.parent)
                    {
                        m_LeftAnchor = anchor.parent;

                        UIHelpers.SetCanvasSortOrder(
                            transform: m_LeftAnchor,
                            sortOrder: m_OverlaySortOrder,
                            applyOverride: true
                        );
                    }
                }
                else
                {
                    if (   m_RightAnchor
                        && m_RightAnchor.transform != anchor.parent)
                    {
                        UIHelpers.RemoveCanvas(
                            mono: m_RightAnchor,
                            destroy: false
                        );
                        
                        m_RightAnchor = null;
                    }
                    
                    ApplyAnchorTo(
                        ref m_RightHandInstance,
                        anchor
                    );
                    
                    if (m_RightHandInstance)
                    {
                        m_RightHandInstance.Show();
                        
                        m_RightHandInstance.position =
                            m_RightHandPosition;
                    }

                    if (anchor.parent)
                    {
                        m_RightAnchor = anchor.parent;

                        UIHelpers.SetCanvasSortOrder(
                            transform: m_RightAnchor,
                            sortOrder: m_OverlaySortOrder,
                            applyOverride: true
                        );
                    }
                }
            }
            else
            {
                // No anchor found for the id: that side's hand is destroyed.
                FTUEHand instance = isLeft ? m_LeftHandInstance : m_RightHandInstance;
                
                if (instance)
                {
                    Destroy(instance.gameObject);
                }
            }
        }


        /// <summary>
        /// The ref parameter lets the method replace the caller's field when it instantiates a
        /// hand. A destroyed hand counts as missing and is recreated. With no prefab, the hand
        /// stays missing and nothing is parented.
        /// </summary>
        private void ApplyAnchorTo(ref FTUEHand value,
            Transform anchor)
        {
            if (!value && m_HandPrefab)
            {
                value
                    = Instantiate(m_HandPrefab);
            }

            if (value)
            {
                // worldPositionStays false keeps the prefab's local position, rotation and scale
                // relative to the anchor rather than its world placement.
                value.transform.SetParent(
                    anchor,
                    false
                );
            }
        }


        /// <summary>
        /// Each map instance's IListItem components are checked for a TournamentDefinition with the
        /// id. On a match, the instance's children tagged VisibleAnchorCity are scanned for a child
        /// tagged VisibleRibbonLogo. Returns the first logo found, or null.
        /// </summary>
        private Transform FindAnchorTransform(
            string tournamentId)
        {
            Transform
                anchor = null;

            if (tournamentId == string.Empty)
            {
                return null;
            }

            foreach (Transform instance in geoMapList.instances)
            {
                // Pooled list reused for GetComponents and released after each instance, so no
                // list is allocated per instance.
                List<IListItem> components
                    = ListPool<IListItem>.Get();

                instance.GetComponents(components);

                for (int i = 0; i < components.Count; i++)
                {
                    IListItem observableListItem
                        = components[i];

                    TournamentDefinition data
                        = observableListItem.data as TournamentDefinition;

                    if (!data)
                    {
                        continue;
                    }

                    if (data.tournamentDefinitionId == tournamentId)
                    {
                        // Carries the inner hit out of the child loop, since break leaves only the
                        // innermost loop.
                        bool break2 = false;

                        foreach (Transform child in instance)
                        {
                            if (child.tag == "VisibleAnchorCity")
                            {
                                foreach (Transform card in child)
                                {
                                    if (card.tag == "VisibleRibbonLogo")
                                    {
                                        anchor   = card;
                                        break2 = true;
                                        break;
                                    }
                                }
                            }

                            if (break2)
                            {
                                break;
                            }
                        }


                        // Stops at the first component with the id even if no logo was found under
                        // it; the search then moves on to the next map instance.
                        break;
                    }
                }

                ListPool<IListItem>.Release(
                    components
                );

                if (anchor)
                {
                    break;
                }
            }

            return anchor;
        }
    }
}
