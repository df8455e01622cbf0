/*
 * Shows one player's base tennis level on a bar meter, once, from the profile list this view
 * receives. DoPerformUpdate waits for a non-empty list, then UpdateValues picks a profile, asks
 * the Players service for its level and rounds it before handing it to the meter.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
    public class BaseTennisLevelSetter : UI.ValueViewBase<List<PlayerProfile>> 
    {
        [SerializeField] ProfileType     profileType;
        [SerializeField] bool            isBot;
        [SerializeField] FloatBarMeterV2 meter;

        bool hasUpdated = false;

        public override void DoPerformUpdate()
        {
            // The hasUpdated flag makes this run only on the first update that sees a non-empty
            // list, so later changes to the list are not shown.
            if (this.value != null && !hasUpdated && this.value.Count > 0)
            {
                UpdateValues();
                hasUpdated = true;
            }
        }

        void UpdateValues()
        {
            if (this.value != null)
            {
                // Without a test match, the first profile whose id type equals profileType wins,
                // and nothing is drawn if none matches.
                PlayerProfile playerProfile = null;
                for (int i = 0; i < value.Count; i++)
                {
                    if (value[i].id.type == profileType)
                    {
                        playerProfile = value[i];
                        break;
                    }
                }


                if (PersistentData.Instance.IsTestMatch)
                {
                    if (!isBot)//On vient du test de match, config joueur
                    {
                        // In a test match the profile type is ignored: the player setter takes
                        // entry 0 and the bot setter takes entry 1.
                        playerProfile = value[0];
                    }
                    else//On vient du test de match, config bot
                    {
                        playerProfile = value[1];
                    }
                }

                if (playerProfile != null)
                {
                    float tennisLevel = Players.CalculateTennisLevel(playerProfile, new PlayerContext(playerProfile), null, null);
                    // Rounds to one decimal before display, for example 4.263 becomes 4.3;
                    // Players.CalculateTennisLevel gives 0 when no service is registered.
                    tennisLevel = (float)System.Math.Round(tennisLevel, 1);
                    meter.SetUpbaseTennisLevelBar(tennisLevel);
                }
            }
        }
    }
}
