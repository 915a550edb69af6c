// Part of the Unity stand-in: the host side that Unity's player has and the game never calls. The
// scene's root objects and the frame loop: Awake when a component is added or cloned, Start before
// its first Update, Update once a frame on active objects, OnDestroy on Destroy. Clicks stand in
// for NGUI's input. The example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();

        public static GameObject[] Roots
        {
            get { return roots.ToArray(); }
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            // What a Start or an Update creates waits for the next frame.
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject root in roots.ToArray())
            {
                Collect(root, list);
            }
            foreach (MonoBehaviour b in list)
            {
                if (!b.started && Alive(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in list)
            {
                if (Alive(b))
                {
                    Send(b, "Update");
                }
            }
        }

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--)
            {
                Frame();
            }
        }

        /// <summary>
        /// Fires the click of the active object at path; false when there is none.
        /// </summary>
        public static bool Click(string path)
        {
            GameObject go = GameObject.Find(path);
            if (go == null)
            {
                return false;
            }
            UIEventListener listener = go.GetComponent<UIEventListener>();
            if (listener != null && listener.onClick != null)
            {
                listener.onClick(go);
            }
            return true;
        }

        /// <summary>
        /// Destroys every root object, for a test to begin from an empty scene.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject root in roots.ToArray())
            {
                Object.Destroy(root);
            }
        }

        internal static void Send(Component c, string message)
        {
            if (!(c is MonoBehaviour))
            {
                return;
            }
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        private static bool Alive(MonoBehaviour b)
        {
            return !b.destroyed && b.gameObject.activeInHierarchy;
        }

        private static void Collect(GameObject go, List<MonoBehaviour> list)
        {
            if (!go.activeSelf)
            {
                return;
            }
            foreach (Component c in go.components)
            {
                if (c is MonoBehaviour b)
                {
                    list.Add(b);
                }
            }
            foreach (Transform child in go.transform.children)
            {
                Collect(child.gameObject, list);
            }
        }
    }
}
