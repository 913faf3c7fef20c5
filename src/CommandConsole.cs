using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// Runs the commands a player types.
    /// </summary>
    public class CommandConsole : MonoBehaviour
    {
    }
}
