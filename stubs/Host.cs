// Stand-ins for Unity, BepInEx, HarmonyX (on Lib.Harmony) and the game.
global using Mathf = System.Math;
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;

namespace UnityEngine
{
    public enum ForceMode { VelocityChange }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 operator *(Vector3 v, float f) => new() { x = v.x * f, y = v.y * f, z = v.z * f };
    }

    public static class Time
    {
        /// <summary>
        /// This is a constant 0.02 here, unlike Unity, where fixedDeltaTime is a settable property
        /// whose default is 0.02.
        /// </summary>
        public const float fixedDeltaTime = 0.02f;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject
    {
        public Transform transform = new();
        public List<MonoBehaviour> components = new();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            component.SendMessage("Awake");
            return component;
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// This invokes the method only on this component, unlike Unity, which sends the message to
        /// every component on the object.
        /// </summary>
        public void SendMessage(string methodName) => AccessTools.Method(GetType(), methodName)?.Invoke(this, null);
    }

    public class Rigidbody : MonoBehaviour
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force, ForceMode mode) =>
            velocity = new() { x = velocity.x + force.x, y = velocity.y + force.y, z = velocity.z + force.z };
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected ManualLogSource Logger = new();
    }

    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace HarmonyLib
{
    public static class HarmonyX
    {
        extension(Harmony)
        {
            public static void CreateAndPatchAll(Type type, string harmonyInstanceId) =>
                new Harmony(harmonyInstanceId ?? type.FullName).CreateClassProcessor(type).Patch();
        }
    }
}

public class Smoke : MonoBehaviour
{
    private void Awake()
    {
    }
}

public class ZoneSystem
{
    public static ZoneSystem instance;
    public float GetGroundHeight(Vector3 position) => 0f;
}

public class EnvMan
{
    public static EnvMan instance;
    public Vector3 m_windDir;
    public float m_windIntensity;
    public Vector3 GetWindDir() => m_windDir;
    public float GetWindIntensity() => m_windIntensity;
}
