using System;
using System.Linq;
using UnityEditor;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Selects which techniques to use in combat.
    /// </summary>
    public class AttackSelector : MonoBehaviour
    {
        /// <summary>  
        /// The available techniques for the actor to use.
        /// </summary>
        public int[] AvailableTechniques = null;
        /// <summary>  
        /// The ineffective techniques for the actor to use.
        /// </summary>
        public int[] IneffectiveTechniques = null;

        /// <summary>
        /// Selects the attack pattern each frame while the actor is aware.
        /// </summary>
        void Update()
        {
            if (GetComponent<StatisticsManager>().Awareness.enabled)
            {
                SelectAttackPattern();
            }
        }
        /// <summary>  
        /// Select the actor's attack pattern.
        /// </summary>
        public void SelectAttackPattern()
        {
            var equipmentManager = GetComponent<EquipmentManager>();
            foreach (int techniqueID in AvailableTechniques.Except(IneffectiveTechniques))
            {
                foreach (EquipableArea area in Enum.GetValues(typeof(EquipableArea)))
                {
                    Equipable equipment = equipmentManager.CurrentEquipment(area);
                    int index = equipment == null ? -1 : Array.FindIndex(equipment.Techniques, technique => technique.GetComponent<Technique>().ID == techniqueID);
                    if (index != -1)
                    {
                        equipmentManager.CurrentTechniqueIndex(area) = index;
                        equipmentManager.UpdateTechniqueAnimationParameters();
                        return;
                    }
                }
            }
        }
    }
}
