/*
 * Rolls a skill level's chance: true when its probability exceeds a random draw from 0 to 99,
 * false for a missing level.
 */
using UnityEngine;
using System;
using LorriTra.DataModel;

namespace LorriTra.DataModel
{
    public static class MatchMentalSkillExtensions
    {
        public static bool RollProbability(this MatchMentalSkillLevel skillLevel)
        {
            if (!skillLevel) {return false;}
            int val = UnityEngine.Random.Range(0, 100);
            return skillLevel.probability > val;
        }
    }
}
