using System.Linq;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Handles strategy for selecting the optimal target.
    /// </summary>
    public class TargetSelector : MonoBehaviour
    {
        /// <summary>  
        /// Reference to combat strategy controller.
        /// </summary>
        public BattleStrategizer Strategizer = null;
        /// <summary>
        /// Reference to actor's statistics manager.
        /// </summary>
        public StatisticsManager Actor = null;

        /// <summary>
        /// Finds the combat target each frame while the actor is aware.
        /// </summary>
        void Update()
        {
            if (Actor.Awareness.enabled)
            {
                FindCombatTarget();
            }
        }
        /// <summary>  
        /// Find and target a viable visible threat to combat.
        /// </summary>
        public void FindCombatTarget()
        {
            StatisticsManager target = FindObjectsOfType<StatisticsManager>()
                .Where(other => other != Actor && other.Stats.Health > 0
                    && Vector3.Distance(other.transform.position, Actor.transform.position) <= Actor.Awareness.MaxFarDistance
                    && Actor.FactionManager.GetActorFactionRelationship(other.Stats) == FactionRelationship.Hostile)
                .OrderBy(other => Vector3.Distance(other.transform.position, Actor.transform.position))
                .FirstOrDefault();
            if (target == null)
            {
                return;
            }
            Strategizer.ActorStats = Actor.Stats;
            Strategizer.TargetStats = target.Stats;
            Strategizer.SelectStrategy();
        }
    }
}
