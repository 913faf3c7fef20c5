using UnityEngine;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>  
    /// Recieves impacts from motionless projectiles.
    /// </summary>
    public class HitReceiver : MonoBehaviour
    {
        /// <summary>  
        /// Friendly name of this hit receiver. 
        /// </summary>
        public string HitReceiverName = "";
        /// <summary>
        /// Reference to parent statistics manager. 
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>
        /// Armor worn on this receiver's body slot.
        /// </summary>
        public InventoryItem[] ArmorOnSlot;
        /// <summary>  
        /// Aparrel slot this reveiver is on.
        /// </summary>
        public AparrelSlot Slot = AparrelSlot.None;
        /// <summary>
        /// Material composition of this receiver. 
        /// </summary>
        public PhysicalMaterial Material = null;
        /// <summary>
        /// Sound to play when impacting actor.
        /// </summary>
        public AudioClip[] HitSounds;

        /// <summary>
        /// Registers a hit on an actor.
        /// </summary>
        /// <param name="baseDamage">Base damage to this receiver.</param>
        /// <param name="momentum">Momentum of hit being received.</param>
        /// <param name="material">Physical material of sender.</param>
        /// <param name="damageType">Method of attack for injury.</param>
        /// <param name="damageWeight">Weight of sender.</param> 
        /// <param name="skillValue">Skill value of sender.</param>
        /// <param name="weaponHitEvent">Parent weapon hit event.</param>
        /// <param name="gripHitEvent">Parent grip hit event.</param>
		public void ApplyHit(int baseDamage, float momentum, PhysicalMaterial material, DamageType damageType, DamageWeight damageWeight, int skillValue, UnityEvent weaponHitEvent = null, UnityEvent gripHitEvent = null) { }
    }
}
