using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// Selects what the actor can interact with.
    /// </summary>
    public class Selector : MonoBehaviour
    {
    }
}
