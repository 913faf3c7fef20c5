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
        /// Find and target a viable visible threat to combat.
        /// </summary>
        public void FindCombatTarget() { }
    }
}
