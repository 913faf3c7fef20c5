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
        /// Returns the relationship of the given actor towards the faction of the actor in question.
        /// </summary>
        /// <param name="actor">The actor investigating the faction of another actor.</param> 
        public FactionRelationship GetActorFactionRelationship(Statistics actor) { return FactionRelationship.Unknown; }
    }
}
