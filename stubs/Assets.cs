// Replacements for asset-store code that src/ calls: SWS.splineMove (Simple Waypoint System: here
// the walker moves along its forward at its speed), bl_MiniMap (the minimap asset: the target
// that the map follows), ETCInput (Easy Touch Controls' joystick: hands on to Input.GetAxis) and
// the Standard Assets' CarController (turns and moves the car for one step).
using System;
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public float speed;

        public void ChangeSpeed(float value) => speed = value;

        void Update() => transform.position += transform.TransformDirection(Vector3.forward) * speed * Time.deltaTime;

        public override string ToString() => "speed=" + speed;
    }
}

public class bl_MiniMap : MonoBehaviour
{
    public Transform m_Target;
    public Transform car_target;
    public Transform player_target;

    public override string ToString() => "target=" + m_Target?.gameObject.name;
}

public static class ETCInput
{
    public static float GetAxis(string axis) => Input.GetAxis(axis);
}

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        public float m_Topspeed = 20f;
        public float m_MaximumSteerAngle = 30f;

        /// <summary>accel in 0..1 drives forward, footbrake in -1..0 reverses, handbrake in 0..1
        /// stops; the car turns with steering in proportion to its speed.</summary>
        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            steering = Math.Clamp(steering, -1f, 1f);
            accel = Math.Clamp(accel, 0f, 1f);
            footbrake = -Math.Clamp(footbrake, -1f, 0f);
            handbrake = Math.Clamp(handbrake, 0f, 1f);
            float speed = (accel - footbrake) * (1 - handbrake) * m_Topspeed;
            transform.Rotate(0, steering * m_MaximumSteerAngle * speed / m_Topspeed * Time.deltaTime, 0);
            transform.position += transform.TransformDirection(Vector3.forward) * speed * Time.deltaTime;
        }
    }
}
