using System.Linq;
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
		public void ApplyHit(int baseDamage, float momentum, PhysicalMaterial material, DamageType damageType, DamageWeight damageWeight, int skillValue, UnityEvent weaponHitEvent = null, UnityEvent gripHitEvent = null)
        {
            ProtectionLevel protection = ProtectionLevel.None;
            int[] wornIDs = Actor.Inventory.ApparrelManager.CurrentlyActiveIDs;
            foreach (InventoryItem armor in ArmorOnSlot.Where(armor => !armor.Broken && wornIDs.Contains(armor.ID)))
            {
                ProtectionLevel armorProtection =
                    armor.FullProtectedDamageTypes.Contains(damageType) && armor.FullyProtectedDamageWeights.Contains(damageWeight) ? ProtectionLevel.Full :
                    armor.PartiallyProtectedDamageTypes.Contains(damageType) && armor.PartiallyProtectedDamageWeights.Contains(damageWeight) ? ProtectionLevel.Partial :
                    ProtectionLevel.None;
                if (armorProtection == ProtectionLevel.None)
                {
                    continue;
                }
                if (armorProtection > protection)
                {
                    protection = armorProtection;
                }
                armor.Degrade(material, Material, baseDamage != 0 ? baseDamage : skillValue, momentum);
            }
            Actor.PlaySound(HitSounds);
            weaponHitEvent?.Invoke();
            gripHitEvent?.Invoke();
            if (protection == ProtectionLevel.None && damageWeight == DamageWeight.Heavy)
            {
                Actor.ReceiveCriticalBlow(baseDamage != 0 ? baseDamage : momentum * skillValue, momentum, Slot, damageType);
            }
            else
            {
                Actor.ReceiveHit(baseDamage, momentum, skillValue, protection, damageType, Slot, weaponHitEvent, gripHitEvent);
            }
        }
    }
}
