using LorriTra.DataModel;

namespace LorriTra
{
    public enum SoundWhenSetted
    {
        /// <summary>
        /// The member comments say when the sound is played.
        /// </summary>
        NONE,      // Aucun son n'est joué.
        DISPLAY,   // A chaque fois que l'item est affiché.
        UNLOCKED,  // Quand l'item devient débloqué par le joueur. 
        LOOTED     // Quand l'item est donné au joueur.
    }
}
