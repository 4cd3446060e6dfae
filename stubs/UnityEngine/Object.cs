/*
 * Stands in for Unity's UnityEngine.Object: a name, Instantiate, Destroy, and the engine's null
 * rule that a destroyed object equals null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        static bool IsNull(Object obj)
        {
            return obj is null || obj.destroyed;
        }

        // Clones the object with its components' field values; references to the original and its
        // components point to the clone's.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Only the object's own components are cloned, not its children, and every field is
            // copied, private ones included. Unity clones the whole hierarchy and only serialized
            // fields.
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            Dictionary<object, object> map = new Dictionary<object, object>();
            map[original] = copy;
            map[original.transform] = copy.transform;
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            foreach (Component c in original.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach ((Component c, Component n) in pairs)
            {
                // MonoBehaviour's own fields say whether Awake and Start have run: a clone starts anew.
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    if (t == typeof(MonoBehaviour))
                    {
                        continue;
                    }
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        f.SetValue(n, value != null && map.TryGetValue(value, out object mapped) ? mapped : value);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Destroy takes effect at once here, whereas Unity waits until the end of the frame. A
        /// GameObject's children stay in the scene, only inactive through their parent.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                Engine.objects.Remove(go);
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            obj.destroyed = true;
        }
    }
}
