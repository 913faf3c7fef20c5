using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// High-level runtime manager of the game.
    /// </summary>
    public class RuntimeManager : MonoBehaviour
    {
    }
}
