using System.Collections.Generic;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Handles the sideloading, equipping, and unequipping of items in the actor's EquipSlots.
    /// </summary>
    public class EquipmentManager : MonoBehaviour
    {
        /// <summary>
        /// Reference to high-level hud manager.
        /// </summary>
        public HUDManager hudManager = null;
        /// <summary>
        /// Current left hand technique index.
        /// </summary>
        public int LeftHandCurrentTechniqueIndex;
        /// <summary>
        /// Current left hand equipment index.
        /// </summary>
        public int LeftHandCurrentEquipIndex;
        /// <summary>
        /// List of left hand equipment and techniques.
        /// </summary>
        public List<GameObject> LeftHandEquipSlots;
        /// <summary>
        /// Current ability technique index.
        /// </summary>
        public int AbilityCurrentTechniqueIndex;
        /// <summary>
        /// Current ability equipment index.
        /// </summary>
        public int AbilityCurrentEquipIndex;
        /// <summary>
        /// List of ability equipment and techniques.
        /// </summary>
        public List<GameObject> AbilityEquipSlots;
        /// <summary>
        /// Current right hand technique index.
        /// </summary>
        public int RightHandCurrentTechniqueIndex;
        /// <summary>
        /// Current right hand equipment index.
        /// </summary>
        public int RightHandCurrentEquipIndex;
        /// <summary>
        /// List of right hand equipment and techniques.
        /// </summary>
        public List<GameObject> RightHandEquipSlots;

        /// <summary>  
        /// Animator reference
        /// </summary>
        public Animator CharacterAnimator = null;
        /// <summary>
        /// Which initial stance to use if none is specified.
        /// </summary>
        public int DefaultStanceID = 0;


        /// <summary>  
        /// Update stance for equipment area.
        /// </summary>
        /// <param name="equipableArea">Which area of equipment to add to.</param>
        /// <param name="stanceID">Which initial stance to use.</param>
		public void UpdateStance(EquipableArea equipableArea, int stanceID = -1)
        {
            CharacterAnimator.SetInteger(equipableArea + "Stance", stanceID == -1 ? DefaultStanceID : stanceID);
        }
        /// <summary>  
        /// Add equipment to the correct equipment slots based on parameters.
        /// </summary>
        /// <param name="equipment">Equipment to add.</param>
        public void AddEquipmentToSlots(GameObject equipment)
        {
            List<GameObject> slots = EquipSlots(equipment.GetComponent<Equipable>().EquipableArea);
            if (!slots.Contains(equipment))
            {
                slots.Add(equipment);
            }
            UpdateHUD();
        }
        /// <summary>  
        /// Remove equipment to the correct equipment slots based on parameters.
        /// </summary>
        /// <param name="equipment">Equipment to remove.</param>
        public void RemoveEquipmentFromSlots(GameObject equipment)
        {
            EquipableArea area = equipment.GetComponent<Equipable>().EquipableArea;
            List<GameObject> slots = EquipSlots(area);
            int removedIndex = slots.IndexOf(equipment);
            if (removedIndex == -1)
            {
                return;
            }
            slots.RemoveAt(removedIndex);
            ref int index = ref CurrentEquipIndex(area);
            bool held = removedIndex == index;
            if (removedIndex < index || index >= slots.Count)
            {
                index = Mathf.Max(0, index - 1);
            }
            if (held)
            {
                ResetTechnique(area);
            }
            UpdateHUD();
        }

        /// <summary>  
        /// Triggered Left Equipment Technique.
        /// </summary>
        public void UseLeft()
        {
            Use(EquipableArea.LeftHand);
        }
        /// <summary>  
        /// Triggered Right Equipment Technique.
        /// </summary>
        public void UseRight()
        {
            Use(EquipableArea.RightHand);
        }
        /// <summary>  
        /// Triggered Ability Equipment Technique.
        /// </summary>
        public void UseAbility()
        {
            Use(EquipableArea.Ability);
        }

        /// <summary>  
        /// Stop triggered Left Equipment Technique.
        /// </summary>
        public void StopLeft()
        {
            Stop(EquipableArea.LeftHand);
        }
        /// <summary>  
        /// Stop triggered Right Equipment Technique.
        /// </summary>
        public void StopRight()
        {
            Stop(EquipableArea.RightHand);
        }
        /// <summary>  
        /// Stop triggered Ability Equipment Technique.
        /// </summary>
        public void StopAbility()
        {
            Stop(EquipableArea.Ability);
        }

        /// <summary>  
        /// Stops the technique use to conserve stamina and magic.
        /// </summary>
        /// <param name="area">Which area of equipment to use.</param>
        public void Stop(EquipableArea area)
        {
            Technique technique = CurrentTechnique(area);
            if (technique == null)
            {
                return;
            }
            technique.CharacterAnimator.SetBool(technique.UseAnimatorField, false);
            foreach (HitBox hitBox in technique.HitBoxes)
            {
                hitBox.enabled = false;
            }
            technique.Weapon.Actor.ClearStaminaIncrements();
            technique.Weapon.Actor.ClearMagicIncrements();
        }

        /// <summary>  
        /// Uses the technique currently selected to expend stamina and magic.
        /// </summary>
        /// <param name="area">Which area of equipment to use.</param>
        public void Use(EquipableArea area)
        {
            Technique technique = CurrentTechnique(area);
            if (technique != null)
            {
                technique.Use();
            }
        }

        /// <summary>  
        /// Switch to next Left Equipment.
        /// </summary>
        public void NextLeftEquip()
        {
            ChangeEquip(EquipableArea.LeftHand);
        }
        /// <summary>  
        /// Switch to next Ability Equipment.
        /// </summary>
        public void NextAbilityEquip()
        {
            ChangeEquip(EquipableArea.Ability);
        }
        /// <summary>  
        /// Switch to next Right Equipment.
        /// </summary>
        public void NextRightEquip()
        {
            ChangeEquip(EquipableArea.RightHand);
        }

        /// <summary>  
        /// Switch to next Left Equipment Technique.
        /// </summary>
        public void NextLeftTechnique()
        {
            ChangeTechnique(EquipableArea.LeftHand);
        }
        /// <summary>  
        /// Switch to next Ability Equipment Technique.
        /// </summary>
        public void NextAbilityTechnique()
        {
            ChangeTechnique(EquipableArea.Ability);
        }
        /// <summary>  
        /// Switch to next Right Equipment Technique.
        /// </summary>
        public void NextRightTechnique()
        {
            ChangeTechnique(EquipableArea.RightHand);
        }

        /// <summary>  
        /// Change the equipment currently using.
        /// </summary>
        /// <param name="area">Which area of equipment to change.</param>
        /// <param name="next">Whether to advance to the next equipment or not.</param>
		public void ChangeEquip(EquipableArea area, bool next = true)
        {
            List<GameObject> slots = EquipSlots(area);
            if (slots.Count == 0)
            {
                return;
            }
            Stop(area);
            ref int index = ref CurrentEquipIndex(area);
            slots[index].GetComponent<Equipable>().ToggleEnabled(false);
            index = (index + (next ? 1 : -1) + slots.Count) % slots.Count;
            Equipable equipment = slots[index].GetComponent<Equipable>();
            equipment.ToggleEnabled(true);
            ResetTechnique(area);
            UpdateStance(area, equipment.StanceID);
            UpdateHUD();
        }
        /// <summary>  
        /// Reset technique using given area of equipment.
        /// </summary>
        /// <param name="area">Which area of equipment to reset.</param>
        public void ResetTechnique(EquipableArea area)
        {
            Equipable equipment = CurrentEquipment(area);
            CurrentTechniqueIndex(area) = equipment == null || equipment.DefaultTechnique == null ? 0 : System.Array.IndexOf(equipment.Techniques, equipment.DefaultTechnique);
        }
        /// <summary>  
        /// Change the technique of the given area currently using.
        /// </summary>
        /// <param name="area">Which area of equipment to change.</param>
        /// <param name="next">Whether to advance to the next technique or not.</param>
        public void ChangeTechnique(EquipableArea area, bool next = true)
        {
            Equipable equipment = CurrentEquipment(area);
            if (equipment == null || equipment.Techniques.Length == 0)
            {
                return;
            }
            Stop(area);
            ref int index = ref CurrentTechniqueIndex(area);
            index = (index + (next ? 1 : -1) + equipment.Techniques.Length) % equipment.Techniques.Length;
            UpdateTechniqueAnimationParameters();
            UpdateHUD();
        }
        /// <summary>  
        /// Update current technique animation parameters.
        /// </summary>
        public void UpdateTechniqueAnimationParameters()
        {
            foreach (EquipableArea area in new[] { EquipableArea.LeftHand, EquipableArea.Ability, EquipableArea.RightHand })
            {
                Technique technique = CurrentTechnique(area);
                CharacterAnimator.SetInteger(area + "Technique", technique == null ? -1 : technique.ID);
            }
        }
        /// <summary>  
        /// Update hud labels with current equipment and technique names.
        /// </summary>
        public void UpdateHUD()
        {
            hudManager.LeftHandEquipDisplayValue = EquipmentName(EquipableArea.LeftHand);
            hudManager.LeftHandTechniqueDisplayValue = TechniqueName(EquipableArea.LeftHand);
            hudManager.AbilityEquipDisplayValue = EquipmentName(EquipableArea.Ability);
            hudManager.AbilityTechniqueDisplayValue = TechniqueName(EquipableArea.Ability);
            hudManager.RightHandEquipDisplayValue = EquipmentName(EquipableArea.RightHand);
            hudManager.RightHandTechniqueDisplayValue = TechniqueName(EquipableArea.RightHand);
            hudManager.DisplayUIGroup(HUDGroup.EquipmentArea, hudManager.DefaultDisplayTime);
        }

        /// <summary>  
        /// Returns the equipment currently used in an area, if any.
        /// </summary>
        /// <param name="area">Which area of equipment.</param>
        public Equipable CurrentEquipment(EquipableArea area)
        {
            List<GameObject> slots = EquipSlots(area);
            return slots.Count == 0 ? null : slots[CurrentEquipIndex(area)].GetComponent<Equipable>();
        }

        /// <summary>  
        /// Returns the index of the technique currently used in an area, to read or set.
        /// </summary>
        /// <param name="area">Which area of equipment.</param>
        public ref int CurrentTechniqueIndex(EquipableArea area)
        {
            switch (area)
            {
                case EquipableArea.LeftHand:
                    return ref LeftHandCurrentTechniqueIndex;
                case EquipableArea.Ability:
                    return ref AbilityCurrentTechniqueIndex;
                default:
                    return ref RightHandCurrentTechniqueIndex;
            }
        }

        private ref int CurrentEquipIndex(EquipableArea area)
        {
            switch (area)
            {
                case EquipableArea.LeftHand:
                    return ref LeftHandCurrentEquipIndex;
                case EquipableArea.Ability:
                    return ref AbilityCurrentEquipIndex;
                default:
                    return ref RightHandCurrentEquipIndex;
            }
        }

        private List<GameObject> EquipSlots(EquipableArea area)
        {
            switch (area)
            {
                case EquipableArea.LeftHand:
                    return LeftHandEquipSlots;
                case EquipableArea.Ability:
                    return AbilityEquipSlots;
                default:
                    return RightHandEquipSlots;
            }
        }

        private Technique CurrentTechnique(EquipableArea area)
        {
            Equipable equipment = CurrentEquipment(area);
            return equipment == null || equipment.Techniques.Length == 0 ? null : equipment.Techniques[CurrentTechniqueIndex(area)].GetComponent<Technique>();
        }

        private string EquipmentName(EquipableArea area)
        {
            Equipable equipment = CurrentEquipment(area);
            return equipment == null ? "" : equipment.FriendlyName;
        }

        private string TechniqueName(EquipableArea area)
        {
            Technique technique = CurrentTechnique(area);
            return technique == null ? "" : technique.FriendlyName;
        }
    }

}
