using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// What a thing is made of.
    /// </summary>
    public class PhysicalMaterial : ScriptableObject
    {
        /// <summary>
        /// How hard the material is.
        /// </summary>
        public float Hardness = 1.0f;
    }
}
