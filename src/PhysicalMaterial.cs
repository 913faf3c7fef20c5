using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// What a thing is made of.
    /// </summary>
    public class PhysicalMaterial : ScriptableObject
    {
    }
}
