using System.Linq;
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
        public void DetermineConfidenceLevel()
        {
            float allies = 2 * MuchStrongerAlliesInFight + 1.5f * StrongerAlliesInFight + ComparableAlliesInFight + 0.5f * WeakerAlliesInFight + 0.25f * MuchWeakerAlliesInFight;
            float enemies = 2 * MuchStrongerEnemiesInFight + 1.5f * StrongerEnemiesInFight + ComparableEnemiesInFight + 0.5f * WeakerEnemiesInFight + 0.25f * MuchWeakerEnemiesInFight;
            float score = ConfidenceScore + allies - enemies
                + System.Math.Sign(ActorStats.Level - TargetStats.Level) + System.Math.Sign(ActorStats.Health - TargetStats.Health);
            ConfidenceLevel = score <= -3 ? AIConfidence.Terrified : score < 0 ? AIConfidence.Cautious : score < 3 ? AIConfidence.Confident : AIConfidence.Fearless;
        }
        /// <summary>  
        /// Updates the accumulated confidence score based on decisions.
        /// </summary>
        /// <param name="positive">Whether to increase or decrease the confidence score.</param> 
        /// <param name="largeChange">Whether to apply a large change to the score.</param> 
		public void ChangeConfidence(bool positive = true, bool largeChange = false)
        {
            ConfidenceScore += (positive ? 1 : -1) * (largeChange ? 2 : 1);
        }
        /// <summary>  
        /// Determines the best battle strategy based on level of confidence and stats of actor and target.
        /// </summary>
        public void SelectStrategy()
        {
            DetermineConfidenceLevel();
            switch (ConfidenceLevel)
            {
                case AIConfidence.Terrified:
                    StartFleeingCombat();
                    break;
                case AIConfidence.Cautious:
                    CurrentStrategy = AIBattleStrategy.Defensive;
                    break;
                case AIConfidence.Confident:
                    CurrentStrategy = AIBattleStrategy.Balanced;
                    break;
                default:
                    CurrentStrategy = AIBattleStrategy.Aggressive;
                    break;
            }
        }
        /// <summary>  
        /// Switches to a fleeing AI battle strategy.
        /// </summary>
        public void StartFleeingCombat()
        {
            CurrentStrategy = AIBattleStrategy.Fleeing;
            GetComponent<ThreatAwareness>().Flee(FindObjectsOfType<StatisticsManager>().First(actor => actor.Stats == TargetStats));
        }
    }
}
