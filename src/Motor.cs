using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Handles all actor movement via animation.
    /// </summary>
    public class Motor : MonoBehaviour
    {
        /// <summary>
        /// Animator to drive actor.
        /// </summary>
        public Animator Animator = null;
        /// <summary>
        /// Reference to parent equipment manager.
        /// </summary>
        public EquipmentManager EquipmentManager = null;
        /// <summary>  
        /// Reference to parent statistics manager.
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>
        /// Base speed of all locomotion.
        /// </summary>
        public float BaseSpeed = 3;
        /// <summary>
        /// Whether the actor is currently moving in water.
        /// </summary>
        public bool Swimming = false;
        /// <summary>
        /// Non animated speed mulitplier applied to movement.
        /// </summary>
        public float NonAnimatedSpeedMult = 15.0f;
        /// <summary>
        /// Whether the actor is currently animated and will drive its velocity through its animations.
        /// </summary>
        public bool Animated = false;
        /// <summary>
        /// Whether the actor is currently sprinting.
        /// </summary>
        public bool Sprinting = false;
        /// <summary>
        /// Whether the actor is currently moving.
        /// </summary>
        public bool Moving = false;
        /// <summary>
        /// Whether the actor is currently using a station.
        /// </summary>
        public bool UsingStation = false;
        /// <summary>
        /// Reference to the current station for the actor.
        /// </summary>
        public Station TargetStation = null;
        /// <summary>
        /// Drive the motor forward.
        /// </summary>
        public bool DriveForward = false;
        /// <summary>
        /// Drive the motor back.
        /// </summary>
        public bool DriveBackward = false;
        /// <summary>
        /// Drive the motor left.
        /// </summary>
        public bool DriveLeft = false;
        /// <summary>
        /// Drive the motor right.
        /// </summary>
        public bool DriveRight = false;
        /// <summary>
        /// Drive the motor to rotate left.
        /// </summary>
        public bool DriveRotateLeft = false;
        /// <summary>
        /// Drive the motor to rotate right.
        /// </summary>
        public bool DriveRotateRight = false;

        /// <summary>
        /// Stops all actor movement.
        /// </summary>
		public void Stop()
        {
            DriveForward = DriveBackward = DriveLeft = DriveRight = DriveRotateLeft = DriveRotateRight = false;
            Sprinting = false;
            Animator.SetBool("Sprinting", false);
            Drive("Run", 0);
            Drive("Strafe", 0);
            Drive("Rotate", 0);
        }
        /// <summary>
        /// Moves the actor forward.
        /// </summary>
        /// <param name="value">How fast to move.</param>
        public void Run(float value)
        {
            DriveForward = value > 0;
            DriveBackward = value < 0;
            Drive("Run", value);
            if (!Animated)
            {
                transform.position += transform.forward * (value * NonAnimatedStep());
            }
        }
        /// <summary>
        /// Sprint the actor forward.
        /// </summary>
        public void StartSprint()
        {
            Sprinting = true;
            Animator.SetBool("Sprinting", true);
        }
        /// <summary>
        /// Moves the actor laterally.
        /// </summary>
        public void Strafe(float value, bool rotateInPlace = false)
        {
            if (rotateInPlace)
            {
                Rotate(value);
                return;
            }
            DriveLeft = value < 0;
            DriveRight = value > 0;
            Drive("Strafe", value);
            if (!Animated)
            {
                transform.position += transform.right * (value * NonAnimatedStep());
            }
        }
        /// <summary>
        /// Logic for actor jump.
        /// </summary>
		public void Jump()
        {
            Animator.SetTrigger("Jump");
        }
        /// <summary>
        /// Logic for actor crouch.
        /// </summary>
        public void Crouch()
        {
            Animator.SetBool("Crouch", !Animator.GetBool("Crouch"));
        }
        /// <summary>
        /// Rotates the actor.
        /// </summary>
        /// <param name="value">Value to use for input driven rotation.</param>
        public void Rotate(float value)
        {
            DriveRotateLeft = value < 0;
            DriveRotateRight = value > 0;
            Drive("Rotate", value);
            if (!Animated)
            {
                transform.Rotate(0, value * NonAnimatedStep(), 0);
            }
        }
        /// <summary>
        /// Rotates the actor towards a direction.
        /// </summary>
        /// <param name="direction">The relative position for the actor to turn towards.</param>
        /// <param name="onlyHead">Whether to look at the direction with only the head, or entire character.</param> 
        public void RotateToDirection(Vector3 direction, bool onlyHead = true)
        {
            float angle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
            if (onlyHead)
            {
                Animator.SetFloat("Look", Mathf.DeltaAngle(transform.eulerAngles.y, angle));
            }
            else
            {
                transform.eulerAngles = new Vector3(0, angle, 0);
            }
        }
        /// <summary>
        /// Logic for actor beginning station use.
        /// </summary>
        /// <param name="target">Station to use.</param>
        public void StartUsingStation(Station target)
        {
            Stop();
            transform.position = target.transform.position;
            UsingStation = true;
            TargetStation = target;
            Animator.SetBool("UsingStation", true);
        }
        /// <summary>
        /// Logic for actor stopping station use.
        /// </summary>
        /// <param name="target">Station to stop using.</param>
        public void StopUsingStation(Station target)
        {
            if (TargetStation != target)
            {
                return;
            }
            UsingStation = false;
            TargetStation = null;
            Animator.SetBool("UsingStation", false);
        }

        /// <summary>
        /// Moves the actor to the next left hand equipment.
        /// </summary>
        public void NextLeftEquip()
        {
            EquipmentManager.NextLeftEquip();
        }
        /// <summary>
        /// Moves the actor to the next left hand equipment technique.
        /// </summary>
        public void NextLeftTechnique()
        {
            EquipmentManager.NextLeftTechnique();
        }

        /// <summary>
        /// Moves the actor to the next right hand equipment.
        /// </summary>
        public void NextRightEquip()
        {
            EquipmentManager.NextRightEquip();
        }
        /// <summary>
        /// Moves the actor to the next right hand equipment technique.
        /// </summary>
        public void NextRightTechnique()
        {
            EquipmentManager.NextRightTechnique();
        }

        /// <summary>
        /// Moves the actor to the next ability equipment.
        /// </summary>
        public void NextAbilityEquip()
        {
            EquipmentManager.NextAbilityEquip();
        }
        /// <summary>
        /// Moves the actor to the next ability equipment technique.
        /// </summary>
        public void NextAbilityTechnique()
        {
            EquipmentManager.NextAbilityTechnique();
        }

        /// <summary>  
        /// Triggered Left Equipment Technique.
        /// </summary>
        public void UseLeft()
        {
            EquipmentManager.UseLeft();
        }
        /// <summary>  
        /// Triggered Ability Equipment Technique.
        /// </summary>
        public void UseAbility()
        {
            EquipmentManager.UseAbility();
        }
        /// <summary>  
        /// Triggered Right Equipment Technique.
        /// </summary>
        public void UseRight()
        {
            EquipmentManager.UseRight();
        }

        private void Drive(string parameter, float value)
        {
            Moving = DriveForward || DriveBackward || DriveLeft || DriveRight || DriveRotateLeft || DriveRotateRight;
            Animator.SetFloat(parameter, value);
            Animator.SetBool("Moving", Moving);
        }

        private float NonAnimatedStep()
        {
            return BaseSpeed * NonAnimatedSpeedMult * Time.deltaTime;
        }
    }
}
