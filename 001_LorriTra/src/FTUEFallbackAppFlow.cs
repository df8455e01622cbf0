/*
 * Sends the player to a configured route based on which first-time-experience actions they have
 * already performed. Each catch entry holds two bit-mask conditions and a route. ParseRequest
 * scans the entries in order and picks the first whose guard and check both accept the current
 * performedActions flags. Dispatch forwards to that route. A forward, or a full scan that finds
 * nothing, sets m_Checked; after that every request is ignored for the life of this instance.
 * Match reports whether a request would be forwarded, and PrepareDispatch does nothing.
 */
using LorriTra.DataModel;

using UnityEngine;
using System;

using static LorriTra
                              .DataModel
                              .AppStatistics
                              .FTUE;

using Request = LorriTra._Router.Request;


namespace LorriTra
{
    public class FTUEFallbackAppFlow : AppFlow<bool>
    {
        [Serializable]
        private struct FTUECatch
        {
            [Serializable]
            internal struct Condition
            {
                /// <summary>
                /// Flags that must all be absent from the performed actions.
                /// </summary>
                [SerializeField][MaskEnum]
                internal FTUEType
                    zeros;


                /// <summary>
                /// Flags that must all be present in the performed actions.
                /// </summary>
                [SerializeField][MaskEnum]
                internal FTUEType
                    isos;


                /// <summary>
                /// Passes when no zeros flag is set and every isos flag is set. Example: with zeros
                /// = A and isos = B|C, actions B|C pass, B alone fails, and A|B|C fails. An empty
                /// mask imposes no constraint.
                /// </summary>
                internal bool CheckAgainst
                    (FTUEType actions) =>
                    (actions & zeros) == default &&
                    (actions &  isos) ==  isos;
            }


            [SerializeField]
            internal FTUECatch.Condition
                guard;


            [SerializeField]
            internal FTUECatch.Condition
                check;


            [SerializeField]
            internal string
                route;
        }


        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                ForwardToRequest
            }


            internal Type type;


            internal Request request;


            internal RequestMatch(
                Type    type,
                Request request = null) : this()
            {
                this.type        = type;
                this.request     = request;
            }
        }


        /// <summary>
        /// Latched after a forward or after a full scan finds no entry; once set, ParseRequest
        /// returns None for every later request.
        /// </summary>
        private bool m_Checked;


        /// <summary>
        /// Catch entries in priority order, filled in the inspector; an empty array never forwards.
        /// </summary>
        [SerializeField]
        private FTUECatch[]
            m_FTUECatchs = new FTUECatch[0];


        internal override void Dispatch
            (Request request)
        {
            RequestMatch parse =
                ParseRequest(request);

            switch (parse.type)
            {
                default:
                case RequestMatch.Type.None:
                    break;

                // Latching before forwarding makes this flow return None for the forwarded request
                // and every one after it.
                case RequestMatch
                    .Type
                    .ForwardToRequest:
                    m_Checked = true;
                    Router.ForwardTo(
                        parse.request
                    );
                    break;
            }
        }
        

        internal override void
            PrepareDispatch(Request request) { }
        

        internal override bool Match
            (Request request)
        {
            RequestMatch parsed =
                ParseRequest(request);

            return parsed.type !=
                   RequestMatch.Type.None;
        }


        private RequestMatch ParseRequest
            (Request request)
        {
            // Without game state or FTUE statistics, nothing is scanned and m_Checked stays false,
            // so a later request is tried again.
            if (m_Checked ||
                !Game.currentGameState ||
                !Game.currentGameState.appStatistics ||
                !Game.currentGameState.appStatistics.ftue
            )
            {
                return new RequestMatch(
                    RequestMatch.Type.None
                );
            }

            AppStatistics.FTUE ftue =
                Game.currentGameState
                    .appStatistics
                    .ftue;

            // Entries are tried in array order and the first fit wins, so earlier entries take
            // precedence over later ones that would also fit.
            for (int i = 0
                ; i < m_FTUECatchs.Length
                ; i++)
            {
                // Guard and check are tested against the same flags and must both pass.
                if (m_FTUECatchs[i]
                        .guard
                        .CheckAgainst(
                            ftue.performedActions
                        ) &&
                    m_FTUECatchs[i]
                        .check
                        .CheckAgainst(
                            ftue.performedActions
                        )
                )
                {
                    return new RequestMatch(
                        RequestMatch
                            .Type
                            .ForwardToRequest,
                        new Request(
                            m_FTUECatchs[i]
                                .route
                        )
                    );
                }
            }

            // Also reached through Match, so merely testing a request when no entry fits disables
            // this flow for the life of the instance.
            m_Checked = true;
            return new RequestMatch(
                RequestMatch.Type.None
            );
        }
    }
}
