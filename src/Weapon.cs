using UnityEngine;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>  
    /// Weapon equipment, derived from generic equipment.
    /// </summary>
    public class Weapon : MonoBehaviour
    {
        /// <summary>  
        /// Reference to parent equipment manager.
        /// </summary>
        public EquipmentManager EquipmentManager = null;
        /// <summary>  
        /// Reference to parent actor statistics manager.
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>  
        /// Reference to this item's physical material.
        /// </summary>
        public PhysicalMaterial PhysicalMaterial = null;
        /// <summary>  
        /// Broadcast for when a weapon detects it hits a hitReceiver.
        /// </summary>
        public UnityEvent OnHit = null;
        /// <summary>  
        /// Broadcast for when a weapon is equipped.
        /// </summary>
        public UnityEvent OnEnable = null;
        /// <summary>  
        /// Broadcast for when a weapon is unequipped.
        /// </summary>
        public UnityEvent OnDisable = null;
        /// <summary>  
        /// Which stance to use when using this equipment.
        /// </summary>
        public int StanceID = -1;

        /// <summary>  
        /// Enables or disables collider reactions.
        /// </summary>
        /// <param name="enabled">Whether this weapon's collider is active.</param>
        public void ToggleEnabled(bool enabled)
        {
            GetComponent<Collider>().enabled = enabled;
            (enabled ? OnEnable : OnDisable).Invoke();
        }
    }
}
