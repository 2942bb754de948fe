using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class CarroInput : MonoBehaviour
    {
        private CarController m_Car; // the car controller we want to use


        private void Awake()
        {
            // get the car controller
            m_Car = GetComponent<CarController>();
        }


        /// <summary>
        /// Input is read in FixedUpdate so it reaches the car in step with physics.
        /// </summary>
        private void FixedUpdate()
        {
            // pass the input to the car!
            float h = ETCInput.GetAxis("Horizontal");
            float v = ETCInput.GetAxis("Vertical");
            float handbrake = 0;
            // The vertical axis feeds both accel and footbrake; handbrake is always zero.
            m_Car.Move(h, v, v, handbrake);
        }
    }
}
