/*
 * Maps the names in the TypeName enum to runtime types through a dictionary built once in the
 * static constructor. Data-model entries point into DataModel, except the last two, which come
 * from DataModelView. Code that receives a type name can look up its type through TypeDictionary.
 */
namespace LorriTra 
{
    using System;
    using System.Collections.Generic;
    using DataModelView;

    /// <summary>
    /// Static class to map type names from partials to actual class types
    /// </summary>
    public static class TypeMap 
    {
        /// <summary>
        /// Each value needs an entry in TypeDictionary; a value without one makes a dictionary
        /// indexer lookup throw KeyNotFoundException.
        /// </summary>
        public enum TypeName
        {
            Integer,
            Bool,
            String,
            Float,
            PlayerProfile,
            /// <summary>
            /// The plural name maps to the nested PlayerEarning type.
            /// </summary>
            PlayerEarnings,
            StaffClass,
            StaffInstance,
            TrainingClass,
            TrainingInstance,
            Tournament,
            TournamentMatch,
            /// <summary>
            /// TacticClass maps to MatchTacticCardClass, not to a type of the same name.
            /// </summary>
            TacticClass,
            TacticCanBuyHandSlot,
            GenericPopUpAnimationState
        }

        /// <summary>
        /// Static dictionary that maps type names to type types.
        /// </summary>
        public static readonly Dictionary<TypeName, Type> TypeDictionary;

        /// <summary>
        /// The static constructor fills the dictionary once, before first use. The readonly field
        /// cannot be reassigned, but the dictionary itself can still be changed.
        /// </summary>
        static TypeMap()
        {
            TypeDictionary = new Dictionary<TypeName, Type>
            {
                {TypeName.Integer, typeof(int)},
                {TypeName.Bool, typeof(bool)},
                {TypeName.String, typeof(string)},
                {TypeName.Float, typeof(float)},
                {TypeName.PlayerProfile, typeof(DataModel.PlayerProfile)},
                {TypeName.PlayerEarnings, typeof(DataModel.PlayerProfile.PlayerEarning)},
                {TypeName.StaffClass, typeof(DataModel.StaffClass)},
                {TypeName.StaffInstance, typeof(DataModel.StaffInstance)},
                {TypeName.TrainingClass, typeof(DataModel.TrainingClass)},
                {TypeName.TrainingInstance, typeof(DataModel.TrainingInstance)},
                {TypeName.Tournament, typeof(DataModel.Tournament)},
                {TypeName.TournamentMatch, typeof(DataModel.TournamentMatch)},
                {TypeName.TacticClass, typeof(DataModel.MatchTacticCardClass)},
                {TypeName.TacticCanBuyHandSlot, typeof(DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot)},
                {TypeName.GenericPopUpAnimationState, typeof(DataModelView.GenericPopUpAnimationState) }
            };
        }
    }
}
