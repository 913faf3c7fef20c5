using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// An actor's numbers.
    /// </summary>
    public class Statistics : ScriptableObject
    {
    }
}
