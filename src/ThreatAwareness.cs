using UnityEngine;
using UnityEditor;

namespace BrireLor
{
    /// <summary>  
    /// Handles the behavior of actors when they encounter a threat to their safety.
    /// </summary>
    public class ThreatAwareness : MonoBehaviour
    {
        /// <summary>
        /// Reference to actor's statistics manager.
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>
        /// Reference to the actor's movement controller.
        /// </summary>
        public Motor Motor = null;
        /// <summary>
        /// Reference to the actor's navigation controller.
        /// </summary>
        public Navigator Navigator = null;
        /// <summary>
        /// Level of commitment for confrontation when confronting threats.
        /// </summary>
        public AIHostility HostilityLevel = AIHostility.Cowardly;
        /// <summary>
        /// Maximum distance the the actor will consider a threat near.
        /// </summary>
        public float MaxNearDistance = 2.0f;
        /// <summary>
        /// Maximum distance the the actor will consider a threat medium.
        /// </summary>
        public float MaxMediumDistance = 5.0f;
        /// <summary>
        /// Maximum distance the the actor will consider a threat far.
        /// </summary>
        public float MaxFarDistance = 10.0f;

        /// <summary>
        /// Investigates and reacts to a potential threat.
        /// </summary>
        /// <param name="threatActor">The actor that is a potential threat.</param>
        /// <param name="navigateTowards">Whether to navigate towards the threat.</param>
        /// <param name="guarded">Whether to approach the target guarded.</param>
        /// <returns>Whether the aware actor reacted.</returns> 
		public bool InvestigateThreat(StatisticsManager threatActor, bool navigateTowards = false, bool guarded = false) { return false; }
        /// <summary>
        /// Check and react to any nearby actors making loud noises.
        /// </summary>
		public void CheckForLoudActors() { }
    }
}
