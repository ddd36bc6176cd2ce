// A plain stand-in for the Unity engine, not Unity: only the members this project calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)System.Math.Floor(f);
    }

    public class Mesh
    {
        /// <summary>
        /// Unlike Unity, where reading Mesh.uv returns a fresh copy, this field hands out the array
        /// itself.
        /// </summary>
        public Vector2[] uv;
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
    }

    public class GameObject
    {
        List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }
}
