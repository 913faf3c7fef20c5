using UnityEngine;
using UnityEditor;

namespace BrireLor
{
    /// <summary>  
    /// Handles sending load/unload commands to the level manager to keep the game running optimally. 
    /// </summary>
    public class LoadingPlate : MonoBehaviour
    {
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the InteriorObjects.
        /// </summary>
        public int InteriorObjectsLoadScoreThreshhold = 10;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the InteriorArchitecture.
        /// </summary>
        public int InteriorArchitectureLoadScoreThreshhold = 8;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the PhysicsObjects.
        /// </summary>
        public int PhysicsObjectsLoadScoreThreshhold = 7;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the AnimatedObjects.
        /// </summary>
        public int AnimatedObjectsLoadScoreThreshhold = 6;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the StaticObjects.
        /// </summary>
        public int StaticObjectsLoadScoreThreshhold = 5;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the DetailArchitecture.
        /// </summary>
        public int DetailArchitectureLoadScoreThreshhold = 4;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the ExteriorArchitecture.
        /// </summary>
        public int ExteriorArchitectureLoadScoreThreshhold = 3;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the StructuralArchitecture.
        /// </summary>
        public int StructuralArchitectureLoadScoreThreshhold = -1;
        /// <summary>
        /// Amount of net LoadScore on trigger that will trigger loading the FoundationalArchitecture.
        /// </summary>
        public int FoundationalArchitectureLoadScoreThreshhold = -2;

        /// <summary>  
        /// Name of this level section.
        /// </summary>
        public string LocationName;
        /// <summary>  
        /// Classification of this physical level area.
        /// </summary>
        public LoadZoneClassification LoadClass = LoadZoneClassification.Exterior;
        /// <summary>  
        /// Floor level of this level section.
        /// </summary>
        public int FloorLevel = 0;
        /// <summary>  
        /// Whether this is an interior level.
        /// </summary>
        public bool Interior = false;
        /// <summary>  
        /// Whether this is a dangerous level.
        /// </summary>
        public bool Dangerous = false;
        /// <summary>  
        /// Whether this is a public level.
        /// </summary>
        public bool Public = false;
        /// <summary>
        /// ID of the owner of this level if interior.
        /// </summary>
        public int OwnerActorID = -1;
        /// <summary>
        /// Net LoadScore that this level currently has.
        /// </summary>
        public int LoadScore = 0;
        /// <summary>
        /// Collection of interior objects.
        /// </summary>
        public GameObject[] InteriorObjects;
        /// <summary>
        /// Collection of interior architecture.
        /// </summary>
        public GameObject[] InteriorArchitecture;
        /// <summary>
        /// Collection of Physics objects.
        /// </summary>
        public GameObject[] PhysicsObjects;
        /// <summary>
        /// Collection of animated objects.
        /// </summary>
        public GameObject[] AnimatedObjects;
        /// <summary>
        /// Collection of static objects.
        /// </summary>
        public GameObject[] StaticObjects;
        /// <summary>
        /// Collection of detail architecture.
        /// </summary>
        public GameObject[] DetailArchitecture;
        /// <summary>
        /// Collection of exterior architecture.
        /// </summary>
        public GameObject[] ExteriorArchitecture;
        /// <summary>
        /// Collection of structural architecture.
        /// </summary>
        public GameObject[] StructuralArchitecture;
        /// <summary>
        /// Collection of foundational architecture.
        /// </summary>
        public GameObject[] FoundationalArchitecture;

        /// <summary>  
        /// Loads a collection of GameObjects.
        /// </summary>
        /// <param name="objects">The GameObjects to load or unload.</param>
		/// <param name="unload">Whether to unload the GameObjects.</param>
        public void LoadObjects(GameObject[] objects, bool unload = false)
        {
            foreach (GameObject loadable in objects)
            {
                loadable.SetActive(!unload);
            }
        }
        /// <summary>  
        /// Receives a new LoadScore value to change the behavior of the unique LoadingPlate.
        /// </summary>
        /// <param name="loadScore">The new LoadScore value to dictate load level behavior.</param>
        /// <remarks>
        /// Requests load when player enters plate, but will request unload if player enters instance outside the plate.
        /// </remarks>
		public void ReceiveUpdatedLoadScore(int loadScore)
        {
            LoadScore = loadScore;
            LoadObjects(InteriorObjects, loadScore < InteriorObjectsLoadScoreThreshhold);
            LoadObjects(InteriorArchitecture, loadScore < InteriorArchitectureLoadScoreThreshhold);
            LoadObjects(PhysicsObjects, loadScore < PhysicsObjectsLoadScoreThreshhold);
            LoadObjects(AnimatedObjects, loadScore < AnimatedObjectsLoadScoreThreshhold);
            LoadObjects(StaticObjects, loadScore < StaticObjectsLoadScoreThreshhold);
            LoadObjects(DetailArchitecture, loadScore < DetailArchitectureLoadScoreThreshhold);
            LoadObjects(ExteriorArchitecture, loadScore < ExteriorArchitectureLoadScoreThreshhold);
            LoadObjects(StructuralArchitecture, loadScore < StructuralArchitectureLoadScoreThreshhold);
            LoadObjects(FoundationalArchitecture, loadScore < FoundationalArchitectureLoadScoreThreshhold);
        }
    }
}
