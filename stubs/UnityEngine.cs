// Stand-in for the Unity engine, the door's host: only the members that the door and the start call.
// Nothing is played: sounds and animations are written to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// Unity adds the named component along with the script; this stub ignores the type.
        /// </summary>
        public RequireComponent(Type type)
        {
        }
    }

    public static class Time
    {
        public static float deltaTime; //set by the host for each frame
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        private readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }

    public class Animation : Component
    {
        public void PlayQueued(string animation)
        {
            Console.WriteLine("animation " + animation);
        }
    }
}
