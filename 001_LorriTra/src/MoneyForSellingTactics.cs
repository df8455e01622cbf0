/*
 * Holds a selling reward: its amount and the money type it is paid in.
 */
using UnityEngine;
using LorriTra.DataModel;
namespace LorriTra
{
    public class MoneyForSellingTactics
    {
        public int value;
        public EffectTypes typeMoney;
    }
}
