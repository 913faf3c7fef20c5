using System.Linq;
using UnityEditor;
using UnityEngine;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>
    /// Handles an actor's navigation through its environment, typically away from threats and towards loading points.
    /// </summary>
    public class Navigator : MonoBehaviour
    {
        /// <summary>
        /// The current waypoint the actor is move towards.
        /// </summary>
        public Vector3 CurrentWayPointPosition = Vector3.zero;
        /// <summary>
        /// The next waypoint the actor is move towards, after the current one.
        /// </summary>
        public Vector3? NextWayPointPosition = null;
        /// <summary>
        /// Reference to the actor's motor.
        /// </summary>
        public Motor Motor = null;
        /// <summary>  
        /// Broadcast for when the actor arrives at its destination.
        /// </summary>
        public UnityEvent OnDestinationReached = null;
        /// <summary>  
        /// Broadcast for when the actor needs to request a new destination.
        /// </summary>
        public UnityEvent RequestNewDestination = null;
        /// <summary>
        /// Reference to the actor's awareness.
        /// </summary>
        public ThreatAwareness Awareness = null;
        /// <summary>
        /// Distance at which the actor has arrived at a waypoint.
        /// </summary>
        private const float ArrivalDistance = 1.0f;

        /// <summary>
        /// Moves the actor towards the calculated waypoint.
        /// </summary>
        /// <param name="run">"Whether the actor should run towards a non-threat destination."</param>
        /// <param name="sprint">Whether the actor should run towards a threat.</param>
		public void MoveToWayPoint(bool run = false, bool sprint = false)
        {
            Vector3 offset = CurrentWayPointPosition - Motor.transform.position;
            if (offset.magnitude <= ArrivalDistance)
            {
                Motor.Stop();
                OnDestinationReached.Invoke();
                if (NextWayPointPosition.HasValue)
                {
                    CurrentWayPointPosition = NextWayPointPosition.Value;
                    NextWayPointPosition = null;
                }
                else
                {
                    RequestNewDestination.Invoke();
                }
                return;
            }
            Motor.RotateToDirection(offset, false);
            if (sprint)
            {
                Motor.StartSprint();
            }
            Motor.Run(run || sprint ? 1.0f : 0.5f);
        }
    }
}
