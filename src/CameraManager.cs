using UnityEngine;
using UnityEngine.UI;

namespace BrireLor
{
    /// <summary>  
    /// Handles the behavior of the camera whether in third or first person.
    /// </summary>
    public class CameraManager : MonoBehaviour
    {
        /// <summary>
        /// The current camera for the actor.
        /// </summary>
        public GameObject ActiveCamera = null;
        /// <summar>
        /// Reference to high-level runtime manager.
        /// </summar>
        public RuntimeManager RuntimeManager = null;
        /// <summar>
        /// Reference to actor's motor.
        /// </summar>
        public Motor Motor = null;
        /// <summary>
        /// Whether the first person camera is active.
        /// <summary>
        public bool FirstPersonActive = false;
        /// <summary>
        /// Left third-person camera.
        /// <summary>
        public GameObject LeftCamera = null;
        /// <summary>
        /// Center third-person camera.
        /// <summary>
        public GameObject CenterCamera = null;
        /// <summary>
        /// Right third-person camera.
        /// <summary>
        public GameObject RightCamera = null;
        /// <summary>
        /// First person camera.
        /// <summary>
        public GameObject FirstPersonCamera = null;
        /// <summary>
        /// Camera controller and target for zooming.
        /// <summary>
        public Transform CameraTarget = null;
        /// <summary>
        /// Base camera speed for x-axis.
        /// <summary>
        public float CameraX = 0.0f;
        /// <summary>
        /// Base camera speed for y-axis.
        /// <summary>
        public float CameraY = 0.0f;

        /// <summary>
        /// Switches the active camera.
        /// <summary>
        public void SwitchActiveCamera(Camera targetCamera)
        {
            foreach (GameObject cameraObject in new[] { LeftCamera, CenterCamera, RightCamera, FirstPersonCamera })
            {
                cameraObject.GetComponent<Camera>().enabled = cameraObject == targetCamera.gameObject;
            }
            ActiveCamera = targetCamera.gameObject;
            FirstPersonActive = ActiveCamera == FirstPersonCamera;
        }
        /// <summary>
        /// Zoom In.
        /// <summary>
        public void ZoomIn()
        {
            if (FirstPersonActive)
            {
                return;
            }
            if (CameraTarget.localPosition.z + 1 >= 0)
            {
                SwitchActiveCamera(FirstPersonCamera.GetComponent<Camera>());
            }
            else
            {
                CameraTarget.localPosition += Vector3.forward;
            }
        }
        /// <summary>
        /// Zoom Out.
        /// <summary>
        /// <param name="request">Whether to respond only to user input.</param> 
        public void ZoomOut(bool request = true)
        {
            if (FirstPersonActive)
            {
                SwitchActiveCamera(CenterCamera.GetComponent<Camera>());
            }
            else
            {
                CameraTarget.localPosition -= Vector3.forward;
            }
        }
        /// <summary>
        /// Point the camera behind the character.
        /// <summary>
        /// <param name="rotateBody">Whether to rotate the character to look past less motor rotation impedance.</param> 
        public void RealignCamera(bool rotateBody = false)
        {
            if (rotateBody)
            {
                RotateMotor(new Vector3(0, CameraTarget.eulerAngles.y, 0));
            }
            CameraTarget.localEulerAngles = Vector3.zero;
        }
        /// <summary>
        /// Rotate the character.
        /// <summary>
        public void RotateMotor(Vector3 eulerAngles)
        {
            Motor.transform.eulerAngles = eulerAngles;
        }
        /// <summary>
        /// Rotate the camera horizontally.
        /// <summary>
        public void RotateHorizontal(float amount)
        {
            CameraTarget.Rotate(0, amount * CameraX, 0);
        }
        /// <summary>
        /// Rotate the camera vertically.
        /// <summary>
        public void RotateVertical(float amount)
        {
            CameraTarget.Rotate(amount * CameraY, 0, 0);
        }
        /// <summary>
        /// Switch to another camera.
        /// <summary>
        public void SwitchCamera()
        {
            GameObject next = ActiveCamera == LeftCamera ? CenterCamera : ActiveCamera == CenterCamera ? RightCamera : ActiveCamera == RightCamera ? FirstPersonCamera : LeftCamera;
            SwitchActiveCamera(next.GetComponent<Camera>());
        }
    }
}
