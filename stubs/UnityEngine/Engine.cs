// Not a Unity class: the stand-in's own engine loop. It steps frames (the bodies' pending forces,
// Start, Update, coroutines, destroys, scene loads), presses keys, holds the Resources assets and
// the host's scene builders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The host's scene builders, by the names that Application.LoadLevel is given.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static string pendingLevel;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(GameObject target, double when)> doomed = new List<(GameObject, double)>();
        static double now;
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        /// <summary>Runs one frame of the given length in seconds, scaled by Time.timeScale.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            frame++;
            // The pending forces and torques of every body in the scene are applied once per
            // frame, even when Time.timeScale makes the frame zero long. Unity instead steps
            // physics at a fixed interval and not at all while the time scale is 0.
            foreach (var body in objects.SelectMany(o => o.components).OfType<Rigidbody2D>()) body.PhysicsStep();
            var live = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in live)
                if (!behaviour.started && Running(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            foreach (var behaviour in live)
                if (behaviour.started && Running(behaviour)) Call(behaviour, "Update", null);
            foreach (var routine in routines.ToList())
                if (routine.owner.gameObject.destroyed) routines.Remove(routine);
                else if (frame >= routine.frame && now >= routine.until - 1e-5) Advance(routine);
            foreach (var item in doomed.Where(d => d.when <= now + 1e-5).ToList())
            {
                doomed.Remove(item);
                item.target.transform.parent = null;
                Remove(item.target, true);
            }
            pressed.Clear();
            if (pendingLevel != null)
            {
                var level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        static bool Running(MonoBehaviour behaviour) =>
            behaviour.enabled && !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;

        /// <summary>Input.GetKeyDown answers true for this key in the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>Puts an asset under a Resources path; a GameObject so put leaves the scene.</summary>
        public static void PutResource(string path, Object asset)
        {
            if (asset is GameObject prefab) Remove(prefab, false);
            resources[path] = asset;
        }

        /// <summary>Ends the scene's objects and builds the named scene at once.</summary>
        public static void Load(string scene)
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            pendingLevel = null;
            Application.loadedLevelName = scene;
            if (Scenes.TryGetValue(scene, out var build)) build();
        }

        static void Remove(GameObject target, bool destroy)
        {
            objects.Remove(target);
            target.destroyed |= destroy;
            foreach (var child in target.transform.children) Remove(child.gameObject, destroy);
        }

        internal static void Destroy(GameObject target, float delay) => doomed.Add((target, now + delay));

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Clone(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            var copies = map.Values.OfType<Component>().ToList();
            foreach (var component in copies)
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object reference && map.TryGetValue(reference, out var mapped))
                            field.SetValue(component, mapped);
            foreach (var component in copies)
                if (component.gameObject.activeInHierarchy) Call(component, "Awake", null);
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.components.Clear();
            map[original] = copy;
            foreach (var component in original.components)
            {
                var clone = component.Copy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(clone);
                map[component] = clone;
            }
            copy.transform = (Transform)copy.components[0];
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = parent;
            parent?.children.Add(copy.transform);
            foreach (var child in original.transform.children) Clone(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>Calls a script's method of that name, whatever its access, with or without its one argument.</summary>
        internal static void Call(Component target, string method, object value)
        {
            if (!(target is MonoBehaviour behaviour)) return;
            var found = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
            if (found == null) return;
            var arguments = found.GetParameters().Length == 1 ? new[] { value } : null;
            if (found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
                StartCoroutine(behaviour, routine);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            var wait = routine.body.Current as WaitForSeconds;
            routine.until = wait == null ? 0 : now + wait.seconds;
            routine.frame = wait == null ? frame + 1 : 0;
        }
    }
}
