using System.Linq;
using UnityEngine;
using UnityEditor;

namespace BrireLor
{
    /// <summary>  
    /// Handles the relationship of factions, and how their members relate to each other.
    /// </summary>
    public class FactionManager : MonoBehaviour
    {
        /// <summary>
        /// Reference to actor's statistics manager.
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>
        /// Factions the actor is hostile towards.
        /// </summary>
        public string[] HostileFactions = null;

        /// <summary>  
        /// Returns the relationship of the given actor towards the faction of the actor in question.
        /// </summary>
        /// <param name="actor">The actor investigating the faction of another actor.</param> 
        public FactionRelationship GetActorFactionRelationship(Statistics actor)
        {
            string faction = Actor.Stats.Faction;
            if (faction == "" || actor.Faction == "")
            {
                return FactionRelationship.Unknown;
            }
            if (actor.Faction == faction)
            {
                return FactionRelationship.Ally;
            }
            return HostileFactions.Contains(actor.Faction) ? FactionRelationship.Hostile : FactionRelationship.Neutral;
        }
    }
}
