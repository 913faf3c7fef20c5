using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// A place that an actor can stand at and use.
    /// </summary>
    public class Station : MonoBehaviour
    {
    }
}
