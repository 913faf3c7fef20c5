using UnityEngine;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>  
    /// Adds actor-logic to the actor statistics wrapper and analyzes actor loader root scriptable object for unique behavior.
    /// </summary>
    public class StatisticsManager : MonoBehaviour
    {
        /// <summary>
        /// Reference ID for custom actor data, scriptable object.
        /// </summary>
        public ActorLoader ActorLoader;
        /// <summary>
        /// Reference to actor statistics wrapper.
        /// </summary>
        public Statistics Stats = null;
        /// <summary>
        /// Reference to actor inventory manager and item-specific skills.
        /// </summary>
        public InventoryManager Inventory = null;
        /// <summary>
        /// This actor's loot value, if any.
        /// </summary>
        public Selectable LootSelectable;
        /// <summary>  
        /// Reference to the audio source to play sounds with 3D panning.
        /// </summary>
        public AudioSource AudioSource = null;
        /// <summary>  
        /// Reference to the awareness controller.
        /// </summary>
        public ThreatAwareness Awareness = null;
        /// <summary>  
        /// Reference to the faction controller.
        /// </summary>
        public FactionManager FactionManager = null;
        /// <summary>  
        /// Reference to high-level hud manager.
        /// </summary>
        public HUDManager hudManager = null;

        /// <summary>  
        /// Handles the receipt of a critical blow as defined by a desned hit-box.
        /// </summary>
        /// <param name="damage">Amount of blunt damage to the actor.</param>
        /// <param name="momentum">Momentum of damage.</param>
        /// <param name="slot">Body part being impacted.</param>
        /// <param name="damageType">Method of attack for injury.</param>
		public void ReceiveCriticalBlow(float damage, float momentum, AparrelSlot slot, DamageType damageType) { }
        /// <summary>  
        /// Handles the receipt of a stagger as defined by a desned hit-box.
        /// </summary>
        /// <param name="canHitUnbalance">Whether this stagger can cause the actor to shift out of stagger.</param>
        public void ReceiveStagger(bool canHitUnbalance = true) { }
        /// <summary>  
        /// Handles the recipt of a hit on an actor's hit-receiver.
        /// </summary>
        /// <param name="baseDamage">Base damage to this actor. If zero, uses formula to determine from momentum, skill, and mass.</param> 
        /// <param name="momentum">Momentum of attack.</param>
        /// <param name="skillValue">Skill value of attacker.</param>
        /// <param name="protection">Material protection level of hitReceiver.</param>
        /// <param name="damageType">Method of attack for injury.</param>
        /// <param name="slot">Body part being impacted.</param>
		public void ReceiveHit(int baseDamage, float momentum, int skillValue, ProtectionLevel protection, DamageType damageType, AparrelSlot slot, UnityEvent weaponHitEvent, UnityEvent gripHitEvent) { }
        /// <summary>  
        /// Expends stamina on behalf of an actor.
        /// </summary>
        /// <param name="amount">Amount of stamina to expend.</param>
        /// <param name="increment">Whether to increment stamina cost with repeated use.</param>
		public void ExpendStamina(float amount, bool increment = false) { }
        /// <summary>  
        /// Resets the stamina increment counter.
        /// </summary>
        public void ClearStaminaIncrements() { }
        /// <summary>  
        /// Resets the magic increment counter.
        /// </summary>
        public void ClearMagicIncrements() { }
        /// <summary>  
        /// Resets the health increment counter.
        /// </summary>
        public void ClearHealthIncrements() { }
        /// <summary>  
        /// Expends magic on behalf of an actor.
        /// </summary>
        /// <param name="amount">Amount of magic to expend.</param>
        /// <param name="increment">Whether to increment magic cost with repeated use.</param>
        public void ExpendMagic(int amount, bool increment = false) { }
        /// <summary>  
        /// Kills the actor.
        /// </summary>
        public void Kill() { }
        /// <summary>  
        /// Initialize stats on load from custom file.
        /// </summary>
        public void InitializeStats() { }

        /// <summary>
        /// Plays one of the sounds, if any, from the actor's audio source.
        /// </summary>
        /// <param name="sounds">Sounds to choose from.</param>
        public void PlaySound(AudioClip[] sounds)
        {
            if (sounds.Length > 0)
            {
                AudioSource.PlayOneShot(sounds[Random.Range(0, sounds.Length)]);
            }
        }
    }
}
