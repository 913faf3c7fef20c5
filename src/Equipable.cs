using UnityEngine;
using UnityEditor;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>  
    /// Any item that is wieldable or wearable.
    /// </summary>
    public class Equipable : MonoBehaviour
    {
        /// <summary>
        /// Reference ID for item propery.
        /// </summary>
        public int ID = -1;
        /// <summary>
        /// Visible name.
        /// </summary>
        public string FriendlyName;
        /// <summary>
        /// Which slot on the actor the equipment can be placed.
        /// </summary>
        public EquipableArea EquipableArea = EquipableArea.LeftHand;
        /// <summary>
        /// Which techniques this equipment has available to it.
        /// </summary>
        public GameObject[] Techniques = null;
        /// <summary>
        /// Special technique for putting this equipment away from this slot.
        /// </summary>
        public GameObject PutAwayTechnique = null;
        /// <summary>  
        /// Reference to parent equipment manager.
        /// </summary>
        public EquipmentManager EquipmentManager = null;
        /// <summary>  
        /// Reference to actor containing this equipment.
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>  
        /// Reference to this equipment's physical material.
        /// </summary>
        public PhysicalMaterial PhysicalMaterial = null;
        /// <summary>  
        /// Broadcast for when an equipable detects it hits a hitReceiver.
        /// </summary>
        public UnityEvent OnHit = null;
        /// <summary>  
        /// Broadcast for when an equipable is equipped.
        /// </summary>
        public UnityEvent OnEnable = null;
        /// <summary>  
        /// Broadcast for when an equipable is unequipped.
        /// </summary>
        public UnityEvent OnDisable = null;
        /// <summary>  
        /// Which stance to use when using this equipment.
        /// </summary>
        public int StanceID = -1;

        /// <summary>
        /// Reference to the actor's default technique.
        /// </summary>
        public GameObject DefaultTechnique
        {
            get { return Techniques != null && Techniques.Length > 0 ? Techniques[0] : null; }
        }

        /// <summary>  
        /// Enables or disables collider reactions.
        /// </summary>
        /// <param name="enabled">Whether this equipment's collider is active.</param>
        public void ToggleEnabled(bool enabled)
        {
            GetComponent<Collider>().enabled = enabled;
            (enabled ? OnEnable : OnDisable).Invoke();
        }
    }
}
