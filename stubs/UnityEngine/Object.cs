// Stand-in for Unity's UnityEngine.Object, GameObject, Component and Transform: plain objects
// with Unity's null rule, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int instanceId = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public int GetInstanceID() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return instanceId; }

        /// <summary>Destroys at the end of the current frame, as Unity does.</summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }
        internal virtual void DestroyNow() { destroyed = true; }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (typeof(GameObject) == type) return go;
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            }
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var go in Engine.LiveObjects())
                if (go.activeInHierarchy) list.AddRange(go.components.OfType<T>());
            return list.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var clone = Instantiate((Object)original, null);
            // The rotation argument is ignored here. Unity also applies it to the clone.
            GameObjectOf(clone).transform.position = position;
            return (T)clone;
        }
        public static Object Instantiate(Object original) { return Instantiate(original, null); }
        public static Object Instantiate(Object original, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = GameObjectOf(original);
            bool wasAsset = source != null && source.isAsset;
            if (wasAsset) source.isAsset = false;
            if (source == null)
            {
                // An original that is not a GameObject gets a shallow memberwise copy that shares
                // every reference field. Unity builds the copy from serialized data.
                var copy = (Object)original.MemberwiseClone();
                copy.destroyed = false;
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var clone = source.CloneTree(map);
            if (wasAsset) { source.isAsset = true; foreach (var pair in map) if (pair.Value is MonoBehaviour mb) mb.awoken = false; }
            clone.name = source.name + "(Clone)";
            foreach (var pair in map) if (pair.Value is Component c) RemapFields(c, map);
            if (parent != null) clone.transform.SetParent(parent, false);
            clone.WakeTree();
            return original is GameObject ? clone : (Object)map[original];
        }

        static GameObject GameObjectOf(Object o) { return o as GameObject ?? (o as Component)?.gameObject; }

        static void RemapFields(Component c, Dictionary<object, object> map)
        {
            for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v != null && map.TryGetValue(v, out var mapped)) f.SetValue(c, mapped);
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                        {
                            var e = copy.GetValue(i);
                            if (e != null && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        }
                        f.SetValue(c, copy);
                    }
                    else if (v is System.Collections.IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
                    {
                        var copy = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                        foreach (var e in list) copy.Add(e != null && map.TryGetValue(e, out var m) ? m : e);
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        Transform transformComponent;
        bool active = true;
        /// <summary>An asset (a loaded prefab): not in the scene, and its components do not wake.</summary>
        internal bool isAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transformComponent = new Transform();
            Attach(transformComponent);
            Engine.Register(this);
            foreach (var t in types) AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return transformComponent; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active || isAsset) return false;
                var p = transformComponent.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transformComponent;
            if (typeof(RectTransform).IsAssignableFrom(type))
            {
                if (transformComponent is RectTransform) return transformComponent;
                var rect = new RectTransform();
                transformComponent.MoveTo(rect);
                components[components.IndexOf(transformComponent)] = rect;
                rect.owner = this;
                transformComponent = rect;
                return rect;
            }
            Component c;
            // RequireComponent and DisallowMultipleComponent attributes are not checked here.
            // Unity adds the required components and refuses duplicates.
            using (Engine.Constructing(this)) c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour mb && activeInHierarchy && !isAsset) mb.Wake();
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }
        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            list.AddRange(components.Where(c => !c.destroyed).OfType<T>());
            foreach (var child in transformComponent.children) child.gameObject.Collect(list, includeInactive);
        }
        public T GetComponentInParent<T>()
        {
            // Inactive parents are searched too. Unity's default call skips components on inactive
            // objects.
            for (var t = transformComponent; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.ActiveChanged(this, now);
        }

        /// <summary>By name; a path "a/b" is b under an object a, and "/a/b" starts at a root.</summary>
        public static GameObject Find(string name)
        {
            bool fromRoot = name.StartsWith("/");
            var parts = name.Trim('/').Split('/');
            foreach (var go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy || go.name != parts[0] || fromRoot && go.transform.parent != null) continue;
                if (parts.Length == 1) return go;
                var t = go.transform.Find(string.Join("/", parts.Skip(1)));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var c in components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                received |= Engine.CallByName(c, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.DontRequireReceiver)
        {
            // The options argument only passes to the children, and every level sends with
            // DontRequireReceiver. So no missing-receiver error is ever logged here, while Unity
            // reports one under RequireReceiver.
            SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
            foreach (var child in transformComponent.children.ToArray()) child.gameObject.BroadcastMessage(methodName, value, options);
        }

        internal GameObject CloneTree(Dictionary<object, object> map)
        {
            var clone = new GameObject(name);
            clone.active = active;
            clone.isAsset = false;
            clone.tag = tag;
            map[this] = clone;
            foreach (var c in components)
            {
                if (c.destroyed) continue;
                if (c is Transform t)
                {
                    if (t is RectTransform) clone.AddComponent<RectTransform>();
                    clone.transformComponent.CopyPose(t);
                    map[c] = clone.transformComponent;
                    continue;
                }
                var copy = c.CloneFor(clone);
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in transformComponent.children)
                child.gameObject.CloneTree(map).transform.SetParent(clone.transformComponent, false);
            return clone;
        }

        internal void WakeTree()
        {
            if (!activeInHierarchy) return;
            foreach (var c in components.ToArray()) if (c is MonoBehaviour mb && !mb.awoken) mb.Wake();
            foreach (var child in transformComponent.children.ToArray()) child.gameObject.WakeTree();
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (var child in transformComponent.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray()) c.DestroyNow();
            destroyed = true;
            if (transformComponent.parent != null) transformComponent.parent.children.Remove(transformComponent);
            Engine.Unregister(this);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        protected Component() { owner = Engine.ConstructingOwner; }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public void SendMessage(string methodName) { owner.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }

        internal virtual Component CloneFor(GameObject newOwner)
        {
            // Every field is copied, private and unserialized ones included. Reference-type fields
            // other than Unity objects and their arrays or lists stay shared with the original.
            // Unity constructs a new component and fills only its serialized fields.
            var copy = (Component)MemberwiseClone();
            copy.owner = newOwner;
            copy.destroyed = false;
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is MonoBehaviour mb) mb.Teardown();
            destroyed = true;
            if (!owner.destroyed && !(this is Transform)) owner.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) mb.EnabledChanged(value);
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform root { get { var t = this; while (t.parent != null) t = t.parent; return t; } }
        public Vector3 position
        {
            // Parent rotation is ignored: world position is the parent position plus the parent
            // lossy scale times the local position. Unity also rotates that offset by the parent
            // rotation.
            get { return parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition); }
            set { localPosition = parentTransform == null ? value : Vector3.Divide(value - parentTransform.position, parentTransform.lossyScale); }
        }
        public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
        /// <summary>
        /// rotation, eulerAngles and localEulerAngles are plain stored values, not linked to
        /// localRotation or to the parent. In Unity they are views of the same rotation.
        /// </summary>
        public Vector3 eulerAngles { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var world = position;
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) position = world;
            bool now = gameObject.activeInHierarchy;
            if (was != now) Engine.ActiveChanged(gameObject, now);
        }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// A root always reports index 0 here, and SetSiblingIndex leaves roots unchanged. Unity
        /// uses the index among the scene's root objects.
        /// </summary>
        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            var list = parentTransform.children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }
        public bool IsChildOf(Transform other) { for (var t = this; t != null; t = t.parent) if (t == other) return true; return false; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
        /// <summary>
        /// The delta is added straight to localPosition, ignoring rotation and parent scale. By
        /// default, Unity's Translate moves along the object's own axes in world units.
        /// </summary>
        public void Translate(Vector3 delta) { localPosition += delta; }

        internal void CopyPose(Transform from)
        {
            localPosition = from.localPosition;
            localScale = from.localScale;
            localRotation = from.localRotation;
            if (from is RectTransform a && this is RectTransform b) b.CopyRect(a);
        }
        internal void MoveTo(Transform replacement)
        {
            replacement.CopyPose(this);
            replacement.parentTransform = parentTransform;
            if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(this)] = replacement;
            replacement.children.AddRange(children);
            foreach (var c in children) c.parentTransform = replacement;
            children.Clear();
            destroyed = true;
        }
        internal override Component CloneFor(GameObject newOwner) { throw new InvalidOperationException(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }
        public Vector3 anchoredPosition3D
        {
            get { return new Vector3(anchoredPosition.x, anchoredPosition.y, localPosition.z); }
            set { anchoredPosition = new Vector2(value.x, value.y); localPosition.z = value.z; }
        }
        /// <summary>
        /// The size comes from sizeDelta alone; anchors and the parent's rect are ignored. In
        /// Unity, stretched anchors add a share of the parent's size to sizeDelta.
        /// </summary>
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
        internal void CopyRect(RectTransform from)
        {
            anchoredPosition = from.anchoredPosition; sizeDelta = from.sizeDelta;
            anchorMin = from.anchorMin; anchorMax = from.anchorMax; pivot = from.pivot;
        }
    }
}
