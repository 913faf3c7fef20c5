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
        /// Reacts to loud actors each frame while the actor is aware.
        /// </summary>
        void Update()
        {
            CheckForLoudActors();
        }
        /// <summary>
        /// Investigates and reacts to a potential threat.
        /// </summary>
        /// <param name="threatActor">The actor that is a potential threat.</param>
        /// <param name="navigateTowards">Whether to navigate towards the threat.</param>
        /// <param name="guarded">Whether to approach the target guarded.</param>
        /// <returns>Whether the aware actor reacted.</returns> 
		public bool InvestigateThreat(StatisticsManager threatActor, bool navigateTowards = false, bool guarded = false)
        {
            Vector3 offset = threatActor.transform.position - Actor.transform.position;
            if (threatActor == Actor || threatActor.Stats.Health <= 0 || offset.magnitude > MaxFarDistance
                || Actor.FactionManager.GetActorFactionRelationship(threatActor.Stats) != FactionRelationship.Hostile)
            {
                return false;
            }
            if (HostilityLevel == AIHostility.Cowardly)
            {
                Flee(threatActor);
            }
            else if (navigateTowards)
            {
                Navigator.CurrentWayPointPosition = threatActor.transform.position;
                Navigator.MoveToWayPoint(!guarded);
            }
            else
            {
                Motor.RotateToDirection(offset, false);
            }
            return true;
        }
        /// <summary>
        /// Check and react to any nearby actors making loud noises.
        /// </summary>
		public void CheckForLoudActors()
        {
            foreach (Motor other in FindObjectsOfType<Motor>())
            {
                if (other.Sprinting)
                {
                    InvestigateThreat(other.Actor);
                }
            }
        }
        /// <summary>
        /// Runs to a waypoint away from a threat, sprinting when the threat is near.
        /// </summary>
        /// <param name="threatActor">The actor to flee from.</param>
        public void Flee(StatisticsManager threatActor)
        {
            Vector3 away = Actor.transform.position - threatActor.transform.position;
            Navigator.CurrentWayPointPosition = Actor.transform.position + away.normalized * MaxFarDistance;
            Navigator.MoveToWayPoint(true, away.magnitude <= MaxNearDistance);
        }
    }
}
