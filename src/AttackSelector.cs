using UnityEditor;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Selects which techniques to use in combat.
    /// </summary>
    public class AttackSelector : MonoBehaviour
    {
        /// <summary>  
        /// The available techniques for the actor to use.
        /// </summary>
        public int[] AvailableTechniques = null;
        /// <summary>  
        /// The ineffective techniques for the actor to use.
        /// </summary>
        public int[] IneffectiveTechniques = null;

        /// <summary>  
        /// Select the actor's attack pattern.
        /// </summary>
        public void SelectAttackPattern() { }
    }
}
