using UnityEngine;
using UnityEditor;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>  
    /// Special skill used by equipment or player.
    /// </summary>
    public class Technique : MonoBehaviour
    {
        /// <summary>
        /// Reference ID for technique property.
        /// </summary>
        public int ID = -1;
        /// <summary>
        /// Reference to the parent equipment.
        /// </summary>
        public Equipable Weapon = null;
        /// <summary>
        /// Visible name.
        /// </summary>
        public string FriendlyName;
        /// <summary>
        /// If this item can be quickly used it will have a slot.
        /// </summary>
        public EquipableArea EquipSlots = EquipableArea.LeftHand;
        /// <summary>  
        /// Collection of this technique's hit boxes if existing.
        /// </summary>
        public HitBox[] HitBoxes;
        /// <summary>  
        /// Animator reference.
        /// </summary>
        public Animator CharacterAnimator = null;
        /// <summary>  
        /// Broadcast for when an equipment technique is used successfully.
        /// </summary>
        public UnityEvent OnUse = null;
        /// <summary>
        /// Duration of true for using the animation effect.
        /// </summary>
        public float UseEffectDelay = 0;
        /// <summary>
        /// Cost in stamina to use.
        /// </summary>
        public int StaminaCost = 0;
        /// <summary>
        /// Cost in magic to use.
        /// </summary>
        public int MagicCost = 0;
        /// <summary>
        /// Whether the actor gets more tired from repeated actions.
        /// </summary>
        public bool Increment = false;
        /// <summary>
        /// Sounds to play when using.
        /// </summary>
        public AudioClip[] UseSounds;
        /// <summary>
        /// Animation parameter to set when using from the left hand.
        /// </summary>
        public string UseLeftAnimatorField;
        /// <summary>
        /// Animation parameter to set when using from the ability hand.
        /// </summary>
        public string UseAbilityAnimatorField;
        /// <summary>
        /// Animation parameter to set when using from the right hand.
        /// </summary>
        public string UseRightAnimatorField;

        /// <summary>
        /// Prepares physical data for technique usage.
        /// </summary>
        public void Use()
        {
            StatisticsManager actor = Weapon.Actor;
            actor.ExpendStamina(StaminaCost, Increment);
            actor.ExpendMagic(MagicCost, Increment);
            CharacterAnimator.SetBool(UseAnimatorField, true);
            foreach (HitBox hitBox in HitBoxes)
            {
                hitBox.enabled = true;
            }
            actor.PlaySound(UseSounds);
            OnUse.Invoke();
        }

        /// <summary>
        /// Animation parameter to set when using from the area of the parent equipment.
        /// </summary>
        public string UseAnimatorField
        {
            get
            {
                switch (Weapon.EquipableArea)
                {
                    case EquipableArea.LeftHand:
                        return UseLeftAnimatorField;
                    case EquipableArea.Ability:
                        return UseAbilityAnimatorField;
                    default:
                        return UseRightAnimatorField;
                }
            }
        }
    }
}
