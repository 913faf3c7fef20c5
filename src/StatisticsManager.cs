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
        /// Repeated uses that raise the cost of incremented stamina, magic and health use.
        /// </summary>
        private int staminaIncrements = 0, magicIncrements = 0, healthIncrements = 0;

        /// <summary>  
        /// Handles the receipt of a critical blow as defined by a desned hit-box.
        /// </summary>
        /// <param name="damage">Amount of blunt damage to the actor.</param>
        /// <param name="momentum">Momentum of damage.</param>
        /// <param name="slot">Body part being impacted.</param>
        /// <param name="damageType">Method of attack for injury.</param>
		public void ReceiveCriticalBlow(float damage, float momentum, AparrelSlot slot, DamageType damageType)
        {
            ReceiveStagger(false);
            LoseHealth(damage);
        }
        /// <summary>  
        /// Handles the receipt of a stagger as defined by a desned hit-box.
        /// </summary>
        /// <param name="canHitUnbalance">Whether this stagger can cause the actor to shift out of stagger.</param>
        public void ReceiveStagger(bool canHitUnbalance = true)
        {
            var motor = GetComponent<Motor>();
            motor.Stop();
            motor.Animator.SetTrigger("Stagger");
            if (canHitUnbalance && Stats.Stamina <= 0)
            {
                motor.Animator.SetTrigger("Unbalance");
            }
        }
        /// <summary>  
        /// Handles the recipt of a hit on an actor's hit-receiver.
        /// </summary>
        /// <param name="baseDamage">Base damage to this actor. If zero, uses formula to determine from momentum, skill, and mass.</param> 
        /// <param name="momentum">Momentum of attack.</param>
        /// <param name="skillValue">Skill value of attacker.</param>
        /// <param name="protection">Material protection level of hitReceiver.</param>
        /// <param name="damageType">Method of attack for injury.</param>
        /// <param name="slot">Body part being impacted.</param>
		public void ReceiveHit(int baseDamage, float momentum, int skillValue, ProtectionLevel protection, DamageType damageType, AparrelSlot slot, UnityEvent weaponHitEvent, UnityEvent gripHitEvent)
        {
            float damage = baseDamage != 0 ? baseDamage : momentum * skillValue;
            if (protection == ProtectionLevel.Full)
            {
                damage = 0;
            }
            else if (protection == ProtectionLevel.Partial)
            {
                damage /= 2;
            }
            else
            {
                ReceiveStagger();
            }
            LoseHealth(damage);
        }
        /// <summary>  
        /// Expends stamina on behalf of an actor.
        /// </summary>
        /// <param name="amount">Amount of stamina to expend.</param>
        /// <param name="increment">Whether to increment stamina cost with repeated use.</param>
		public void ExpendStamina(float amount, bool increment = false)
        {
            Stats.Stamina = Mathf.Max(0, Stats.Stamina - IncrementedCost(amount, increment, ref staminaIncrements));
            UpdateHUD();
        }
        /// <summary>  
        /// Resets the stamina increment counter.
        /// </summary>
        public void ClearStaminaIncrements()
        {
            staminaIncrements = 0;
        }
        /// <summary>  
        /// Resets the magic increment counter.
        /// </summary>
        public void ClearMagicIncrements()
        {
            magicIncrements = 0;
        }
        /// <summary>  
        /// Resets the health increment counter.
        /// </summary>
        public void ClearHealthIncrements()
        {
            healthIncrements = 0;
        }
        /// <summary>  
        /// Expends magic on behalf of an actor.
        /// </summary>
        /// <param name="amount">Amount of magic to expend.</param>
        /// <param name="increment">Whether to increment magic cost with repeated use.</param>
        public void ExpendMagic(int amount, bool increment = false)
        {
            Stats.Magic = Mathf.Max(0, Stats.Magic - IncrementedCost(amount, increment, ref magicIncrements));
            UpdateHUD();
        }
        /// <summary>  
        /// Kills the actor.
        /// </summary>
        public void Kill()
        {
            Stats.Health = 0;
            var motor = GetComponent<Motor>();
            motor.Stop();
            motor.Animator.SetTrigger("Death");
            if (LootSelectable != null)
            {
                LootSelectable.gameObject.SetActive(true);
            }
            Awareness.enabled = false;
            UpdateHUD();
        }
        /// <summary>  
        /// Initialize stats on load from custom file.
        /// </summary>
        public void InitializeStats()
        {
            Stats = Instantiate(Stats);
            Stats.Health = Stats.MaxHealth;
            Stats.Stamina = Stats.MaxStamina;
            Stats.Magic = Stats.MaxMagic;
            ClearHealthIncrements();
            ClearStaminaIncrements();
            ClearMagicIncrements();
            UpdateHUD();
        }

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

        private float IncrementedCost(float amount, bool increment, ref int increments)
        {
            return increment ? amount * (1 + increments++) : amount;
        }

        private void LoseHealth(float damage)
        {
            Stats.Health = Mathf.Max(0, Stats.Health - damage);
            UpdateHUD();
            if (hudManager != null)
            {
                hudManager.DisplayUIGroup(HUDGroup.StatBar, hudManager.DefaultDisplayTime);
            }
            if (Stats.Health <= 0)
            {
                Kill();
            }
        }

        private void UpdateHUD()
        {
            if (hudManager == null)
            {
                return;
            }
            hudManager.HealthDisplayValue = Stats.Health / Stats.MaxHealth;
            hudManager.StaminaDisplayValue = Stats.Stamina / Stats.MaxStamina;
            hudManager.MagicDisplayValue = Stats.Magic / Stats.MaxMagic;
        }
    }
}
