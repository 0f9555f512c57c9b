// A plain stand-in for the Unity engine, which no registry serves: only the members that
// SpaceShuttle and the example call. Rotations are real (System.Numerics); no physics.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine {
    public class Component {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
    }

    public class Rigidbody : Component {
        public N.Vector3 torque;
        /// <summary>
        /// Only adds the torque to a running field. Unity instead applies it in the body's local
        /// space to the physics simulation and exposes no such total.
        /// </summary>
        public void AddRelativeTorque(Vector3 t) { torque += t.value; }
    }

    public class GameObject {
        readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public GameObject() { transform = AddComponent<Transform>(); }
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    }

    public struct Vector3 {
        public N.Vector3 value;
        public Vector3(float x, float y, float z) { value = new N.Vector3(x, y, z); }
    }

    public struct Quaternion {
        public N.Quaternion value;
        // Unity turns z, then x, then y, in degrees.
        public static Quaternion Euler(float x, float y, float z) {
            const float rad = MathF.PI / 180;
            return new Quaternion { value = N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad) };
        }
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion { value = N.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0, 1)) };
        public override string ToString() => value.ToString();
    }

    public static class Time {
        /// <summary>
        /// This is a settable static field, unlike Unity's read-only deltaTime, which the engine
        /// sets each frame.
        /// </summary>
        public static float deltaTime;
    }

    public class WaitForSeconds {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
