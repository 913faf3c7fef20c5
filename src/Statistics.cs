using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// An actor's numbers.
    /// </summary>
    public class Statistics : ScriptableObject
    {
        /// <summary>
        /// Current health.
        /// </summary>
        public float Health = 100.0f;
        /// <summary>
        /// Maximum health.
        /// </summary>
        public float MaxHealth = 100.0f;
        /// <summary>
        /// Current stamina.
        /// </summary>
        public float Stamina = 100.0f;
        /// <summary>
        /// Maximum stamina.
        /// </summary>
        public float MaxStamina = 100.0f;
        /// <summary>
        /// Current magic.
        /// </summary>
        public float Magic = 100.0f;
        /// <summary>
        /// Maximum magic.
        /// </summary>
        public float MaxMagic = 100.0f;
        /// <summary>
        /// Weight the actor can carry.
        /// </summary>
        public float CarryWeightLimit = 100.0f;
        /// <summary>
        /// Gold the actor holds.
        /// </summary>
        public int Gold = 0;
        /// <summary>
        /// Level of experience, the actor's skill.
        /// </summary>
        public int Level = 1;
        /// <summary>
        /// Faction the actor belongs to, if any.
        /// </summary>
        public string Faction = "";
    }
}
