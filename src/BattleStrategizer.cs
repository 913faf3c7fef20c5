using UnityEngine;
using UnityEditor;

namespace BrireLor
{
    /// <summary>
    /// Contains flow control for AI battle tactics.
    /// </summary>
    public class BattleStrategizer : MonoBehaviour
    {
        /// <summary>  
        /// Current battle strategy the actor is using.
        /// </summary>
        public AIBattleStrategy CurrentStrategy = AIBattleStrategy.None;
        /// <summary>  
        /// Current actor's stats.
        /// </summary>
        public Statistics ActorStats = null;
        /// <summary>  
        /// Current target's stats.
        /// </summary>
        public Statistics TargetStats = null;
        /// <summary>  
        /// Current level of actor's confidence in battle.
        /// </summary>
        public AIConfidence ConfidenceLevel = AIConfidence.Confident;
        /// <summary>  
        /// Number of friendly combatants much stronger that actor, in current fight.
        /// </summary>
        public int MuchStrongerAlliesInFight = 0;
        /// <summary>  
        /// Number of friendly combatants stronger than actor, in current fight.
        /// </summary>
        public int StrongerAlliesInFight = 0;
        /// <summary>  
        /// Number of friendly combatants comparable than actor, in current fight.
        /// </summary>
        public int ComparableAlliesInFight = 0;
        /// <summary>  
        /// Number of friendly combatants weaker than actor, in current fight.
        /// </summary>
        public int WeakerAlliesInFight = 0;
        /// <summary>  
        /// Number of friendly combatants much weaker than actor, in current fight.
        /// </summary>
        public int MuchWeakerAlliesInFight = 0;
        /// <summary>  
        /// Number of hostile combatants much stronger that actor, in current fight.
        /// </summary>
        public int MuchStrongerEnemiesInFight = 0;
        /// <summary>  
        /// Number of hostile combatants stronger than actor, in current fight.
        /// </summary>
        public int StrongerEnemiesInFight = 0;
        /// <summary>  
        /// Number of hostile combatants comparable than actor, in current fight.
        /// </summary>
        public int ComparableEnemiesInFight = 0;
        /// <summary>  
        /// Number of hostile combatants weaker than actor, in current fight.
        /// </summary>
        public int WeakerEnemiesInFight = 0;
        /// <summary>  
        /// Number of hostile combatants much weaker than actor, in current fight.
        /// </summary>
        public int MuchWeakerEnemiesInFight = 0;
        /// <summary>  
        /// Current accumulated decision-based confidence score.
        /// </summary>
        public int ConfidenceScore = 0;

        /// <summary>
        /// Determines the actor's confidence level.
        /// </summary>
        public void DetermineConfidenceLevel() { }
        /// <summary>  
        /// Updates the accumulated confidence score based on decisions.
        /// </summary>
        /// <param name="positive">Whether to increase or decrease the confidence score.</param> 
        /// <param name="largeChange">Whether to apply a large change to the score.</param> 
		public void ChangeConfidence(bool positive = true, bool largeChange = false) { }
        /// <summary>  
        /// Determines the best battle strategy based on level of confidence and stats of actor and target.
        /// </summary>
        public void SelectStrategy() { }
        /// <summary>  
        /// Switches to a fleeing AI battle strategy.
        /// </summary>
        public void StartFleeingCombat() { }
    }
}
