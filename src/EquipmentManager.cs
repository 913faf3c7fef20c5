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
        /// <param name="StanceID">Which initial stance to use.</param>
		public void UpdateStance(EquipableArea equipableArea, int StanceID = -1) { }
        /// <summary>  
        /// Add equipment to the correct equipment slots based on parameters.
        /// </summary>
        /// <param name="equipment">Equipment to add.</param>
        public void AddEquipmentToSlots(GameObject equipment) { }
        /// <summary>  
        /// Remove equipment to the correct equipment slots based on parameters.
        /// </summary>
        /// <param name="equipment">Equipment to remove.</param>
        public void RemoveEquipmentFromSlots(GameObject equipment) { }

        /// <summary>  
        /// Triggered Left Equipment Technique.
        /// </summary>
        public void UseLeft() { }
        /// <summary>  
        /// Triggered Right Equipment Technique.
        /// </summary>
        public void UseRight() { }
        /// <summary>  
        /// Triggered Ability Equipment Technique.
        /// </summary>
        public void UseAbility() { }

        /// <summary>  
        /// Stop triggered Left Equipment Technique.
        /// </summary>
        public void StopLeft() { }
        /// <summary>  
        /// Stop triggered Right Equipment Technique.
        /// </summary>
        public void StopRight() { }
        /// <summary>  
        /// Stop triggered Ability Equipment Technique.
        /// </summary>
        public void StopAbility() { }

        /// <summary>  
        /// Stops the technique use to conserve stamina and magic.
        /// </summary>
        /// <param name="area">Which area of equipment to use.</param>
        public void Stop(EquipableArea area) { }

        /// <summary>  
        /// Uses the technique currently selected to expend stamina and magic.
        /// </summary>
        /// <param name="area">Which area of equipment to use.</param>
        public void Use(EquipableArea area) { }

        /// <summary>  
        /// Switch to next Left Equipment.
        /// </summary>
        public void NextLeftEquip() { }
        /// <summary>  
        /// Switch to next Ability Equipment.
        /// </summary>
        public void NextAbilityEquip() { }
        /// <summary>  
        /// Switch to next Right Equipment.
        /// </summary>
        public void NextRightEquip() { }

        /// <summary>  
        /// Switch to next Left Equipment Technique.
        /// </summary>
        public void NextLeftTechnique() { }
        /// <summary>  
        /// Switch to next Ability Equipment Technique.
        /// </summary>
        public void NextAbilityTechnique() { }
        /// <summary>  
        /// Switch to next Right Equipment Technique.
        /// </summary>
        public void NextRightTechnique() { }

        /// <summary>  
        /// Change the equipment currently using.
        /// </summary>
        /// <param name="area">Which area of equipment to change.</param>
        /// <param name="next">Whether to advance to the next equipment or not.</param>
		public void ChangeEquip(EquipableArea area, bool next = true) { }
        /// <summary>  
        /// Reset technique using given area of equipment.
        /// </summary>
        /// <param name="area">Which area of equipment to reset.</param>
        public void ResetTechnique(EquipableArea area) { }
        /// <summary>  
        /// Change the technique of the given area currently using.
        /// </summary>
        /// <param name="area">Which area of equipment to change.</param>
        /// <param name="next">Whether to advance to the next technique or not.</param>
        public void ChangeTechnique(EquipableArea area, bool next = true) { }
        /// <summary>  
        /// Update current technique animation parameters.
        /// </summary>
        public void UpdateTechniqueAnimationParameters() { }
        /// <summary>  
        /// Update hud labels with current equipment and technique names.
        /// </summary>
        public void UpdateHUD() { }
    }

}
