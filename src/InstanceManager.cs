using System;
using System.Linq;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Client-side instance cache for tracking all player-selectable actors in the scene.
    /// </summary>
    public class InstanceManager : MonoBehaviour
    {
        /// <summary>
        /// Reference to the root Species manager.
        /// </summary>
        public GameObject SpeciesDefinitionsContainer = null;
        /// <summary>
        /// Current unique ID for player instance.
        /// </summary>
        public string CurrentPlayerInstanceID = "";
        /// <summary>
        /// Array of instance game objects.
        /// </summary>
        public GameObject[] Instances = new GameObject[0];
        /// <summary>
        /// Array of instance ID strings.
        /// </summary>
        public string[] InstanceIDs = new string[0];
        /// <summary>
        /// Array of actor ID ints.
        /// </summary>
        public int[] ActorIDs = new int[0];
        /// <summary>  
        /// Maximum length of an instance ID character string.
        /// </summary>
        public int MaxInstanceIDLength = 8;
        /// <summary>  
        /// Last generated instance ID index. Weakly guarantees uniqueness.
        /// </summary>
        public int LastGeneratedInstanceIndex = 0;
        /// <summary>  
        /// Key string for human species definition.
        /// </summary>
        public string HumanSpeciesKey = "Assets/Common/Data/Species/Human/Herman.asset";

        /// <summary>  
        /// Remove all loaded actors from the scene.
        /// </summary>
        public void ClearAndUnload()
        {
            foreach (GameObject instance in Instances)
            {
                Destroy(instance);
            }
            Instances = new GameObject[0];
            InstanceIDs = new string[0];
            ActorIDs = new int[0];
            CurrentPlayerInstanceID = "";
        }

        /// <summary>  
        /// Returns a new unique ID based on the last generated index.
        /// </summary>
        public string GenerateInstanceID()
        {
            string instanceID;
            do
            {
                instanceID = (++LastGeneratedInstanceIndex).ToString();
                if (instanceID.Length > MaxInstanceIDLength)
                {
                    instanceID = instanceID.Substring(instanceID.Length - MaxInstanceIDLength);
                }
            }
            while (InstanceIDs.Contains(instanceID));
            return instanceID;
        }

        /// <summary>  
        /// Look up an actor game object by its ID.
        /// </summary>
        /// <remarks>
        /// Exceptions: Exception
        /// </remarks>
		public GameObject GetInstanceByID(string instanceID)
        {
            return Instances[IndexOfInstance(instanceID)];
        }
        /// <summary>  
        /// Add an actor game object by its new ID.
        /// </summary>
        /// <remarks>
        /// Exceptions: Exception
        /// </remarks>
        /// <param name="instanceID">Instance ID of this copy of an instance.</param>
        /// <param name="newInstance">New actor game object to add to your managed array.</param>
        public void AddInstance(string instanceID, GameObject newInstance)
        {
            if (InstanceIDs.Contains(instanceID))
            {
                throw new Exception("Instance ID " + instanceID + " is already in use.");
            }
            Instances = Instances.Append(newInstance).ToArray();
            InstanceIDs = InstanceIDs.Append(instanceID).ToArray();
            ActorIDs = ActorIDs.Append(newInstance.GetComponent<StatisticsManager>().ActorLoader.ActorID).ToArray();
        }
        /// <summary>  
        /// Remove an actor game object by its ID.
        /// </summary>
        /// <remarks>
        /// Exceptions: Exception
        /// </remarks>
        /// <param name="instanceID">Instance ID of this copy of an instance.</param>
        public void RemoveInstance(string instanceID)
        {
            int index = IndexOfInstance(instanceID);
            Destroy(Instances[index]);
            Instances = Instances.Where((instance, i) => i != index).ToArray();
            InstanceIDs = InstanceIDs.Where((id, i) => i != index).ToArray();
            ActorIDs = ActorIDs.Where((id, i) => i != index).ToArray();
        }

        private int IndexOfInstance(string instanceID)
        {
            int index = Array.IndexOf(InstanceIDs, instanceID);
            if (index == -1)
            {
                throw new Exception("No instance has the ID " + instanceID + ".");
            }
            return index;
        }
    }
}
