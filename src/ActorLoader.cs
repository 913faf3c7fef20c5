using System;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Client-side loader for instantiating a playable creature in the game from the network layer.
    /// </summary>
    public class ActorLoader : MonoBehaviour
    {
        /// <summary>
        /// Visible text to enter in command console to add this actor to the scene.
        /// </summary> 
        public string Input = null;
        /// <summary>
        /// Reference to the root data with the listinfo from the server.
        /// </summary>
        public GameObject Species = null;
        /// <summary>
        /// Reference to the actor instance.
        /// </summary>
        public GameObject Instance = null;
        /// <summary>
        /// Physical starting location for this actor.
        /// </summary>
        public Transform StartLocation = null;
        /// <summary>
        /// Reference to the instance manager.
        /// </summary> 
        public InstanceManager InstanceManager = null;
        /// <summary>
        /// Whether this is the player.
        /// </summary> 
        public bool IsPlayer = false;
        /// <summary>
        /// ID of this actor for id lookups in the instance manager.
        /// </summary> 
        public int ActorID = 0;
        /// <summary>
        /// Reference to where the player will currently start.
        /// </summary> 
        public GameObject PlayerTracker = null;
        /// <summary>
        /// Loads the actor from controller input.
        /// </summary>
        /// <param name="despawnOldInstance">Whether to remove the currently spawned actor before instantiating a new copy.</param>
        /// <remarks>
        /// Handles setting all the input reads to all the systems that use it based on whether player or network instance.
        /// </remarks>
		public void LoadActor2(bool despawnOldInstance = false)
        {
            LoadActor(despawnOldInstance);
            if (!IsPlayer)
            {
                return;
            }
            Instance.GetComponent<StatisticsManager>().Awareness.enabled = false;
            var inputManager = FindObjectOfType<InputManager>();
            inputManager.Motor = Instance.GetComponent<Motor>();
            inputManager.CameraManager = Instance.GetComponentInChildren<CameraManager>();
            inputManager.InventoryManager = Instance.GetComponentInChildren<InventoryManager>();
            inputManager.Selector = Instance.GetComponentInChildren<Selector>();
        }
        /// <summary>
        /// Saves the actor from a entered player command.
        /// </summary>
		public void SaveActor2()
        {
            SaveActor();
        }
        /// <summary>
        /// Saves the actor from a entered player command.
        /// </summary>
		public void SaveActor()
        {
            if (Instance == null)
            {
                return;
            }
            (IsPlayer && PlayerTracker != null ? PlayerTracker.transform : StartLocation).position = Instance.transform.position;
        }
        /// <summary>
        /// Loads the actor from a entered player command.
        /// </summary>
        /// <param name="despawnOldInstance">Whether to remove the currently spawned actor before instantiating a new copy.</param>
        public void LoadActor(bool despawnOldInstance = false)
        {
            if (despawnOldInstance && Instance != null)
            {
                InstanceManager.RemoveInstance(InstanceManager.InstanceIDs[Array.IndexOf(InstanceManager.Instances, Instance)]);
            }
            Instance = Instantiate(Species);
            Instance.transform.position = (IsPlayer && PlayerTracker != null ? PlayerTracker.transform : StartLocation).position;
            var stats = Instance.GetComponent<StatisticsManager>();
            stats.ActorLoader = this;
            string instanceID = InstanceManager.GenerateInstanceID();
            InstanceManager.AddInstance(instanceID, Instance);
            if (IsPlayer)
            {
                InstanceManager.CurrentPlayerInstanceID = instanceID;
            }
            stats.InitializeStats();
            Instance.GetComponentInChildren<EquipmentManager>().UpdateHUD();
            Instance.GetComponentInChildren<ApparrelManager>().UpdateApparrel();
            var body = Instance.GetComponent<BlendshapeLoader>();
            if (body != null && body.Blendshapes.Count > 0)
            {
                body.LoadBlendshapes(body.Blendshapes);
            }
        }
    }
}
