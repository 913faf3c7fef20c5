using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// Carries a technique's hit to the hit receivers it touches.
    /// </summary>
    public class HitBox : MonoBehaviour
    {
    }
}
