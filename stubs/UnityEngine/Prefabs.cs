// Stand-in for the project's prefabs (engine data): a view is built from its script and a small
// data file, StreamingAssets/Prefabs/<name>.json, naming only what cannot be derived:
//   "script":  the view's script, when it is not the name
//   "sizes":   { field: n } the length of a serialized array or list
//   "scripts": { field: [script, ...] } more scripts on the child (or each element) of that field
//   "prefabs": { field: name } a field that holds another prefab
//   "values":  { field: value } a plain serialized value of the view's script
// Each other serialized reference (public or [SerializeField]) gets a blank child of the field's
// name with the component of the field's type (a Button with an Image and a child "Text").
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class Prefabs
    {
        /// <summary>The prefab of that name, as an asset, from its data; null when it has none.</summary>
        public static GameObject Load(string name)
        {
            var file = Path.Combine(Application.streamingAssetsPath, "Prefabs", name + ".json");
            if (!File.Exists(file)) return null;
            var data = JsonNode.Parse(File.ReadAllText(file)).AsObject();
            var script = (string)data["script"] ?? name;
            return Build(name, ScriptType(script) ?? throw new ArgumentException("no script " + script), data);
        }

        /// <summary>Places a view as the scene holding it would: from its data, or from the script of
        /// that name; null when neither exists.</summary>
        public static GameObject Place(string name)
        {
            var prefab = Load(name);
            if (prefab == null)
            {
                var type = ScriptType(name);
                if (type == null || type.IsAbstract || !typeof(MonoBehaviour).IsAssignableFrom(type)) return null;
                prefab = Build(name, type, new JsonObject());
            }
            var view = (GameObject)Object.Instantiate(prefab);
            view.name = name;
            return view;
        }

        /// <summary>A component type by its name (or full name), in the engine or the game's scripts.</summary>
        public static Type ScriptType(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly != typeof(Component).Assembly && !assembly.GetReferencedAssemblies().Any(a => a.Name == "UnityEngine")) continue;
                var type = assembly.GetTypes().FirstOrDefault(t => (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t));
                if (type != null) return type;
            }
            return null;
        }

        static GameObject Build(string name, Type script, JsonObject data)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.isAsset = true;
            var view = go.AddComponent(script);
            foreach (var pair in data["values"]?.AsObject() ?? new JsonObject())
            {
                var f = script.GetField(pair.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                f.SetValue(view, Resources.Convert(pair.Value, f.FieldType));
            }
            Fill(view, data, 0);
            Resources.MakeAsset(go);
            return go;
        }

        static void Fill(Component component, JsonObject data, int depth)
        {
            for (var t = component.GetType(); t != null && t.Assembly != typeof(Component).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsInitOnly || f.GetValue(component) is Object existing && existing) continue;
                    var prefab = (string)data["prefabs"]?[f.Name];
                    if (prefab != null)
                    {
                        var asset = Load(prefab);
                        f.SetValue(component, f.FieldType == typeof(GameObject) ? asset : asset.GetComponent(f.FieldType));
                        continue;
                    }
                    if (f.FieldType.IsArray && f.FieldType.GetArrayRank() > 1) continue;
                    var element = f.FieldType.IsArray ? f.FieldType.GetElementType()
                        : f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) ? f.FieldType.GetGenericArguments()[0] : null;
                    if (element != null)
                    {
                        if (f.GetValue(component) != null || !typeof(Object).IsAssignableFrom(element)) continue;
                        int size = (int?)data["sizes"]?[f.Name] ?? 0;
                        var items = f.FieldType.IsArray ? (IList)Array.CreateInstance(element, size) : (IList)Activator.CreateInstance(f.FieldType);
                        for (int i = 0; i < size; i++)
                        {
                            var item = Part(component, f.Name, f.Name + i, element, data, depth);
                            if (f.FieldType.IsArray) items[i] = item; else items.Add(item);
                        }
                        f.SetValue(component, items);
                    }
                    else if (f.FieldType == typeof(Sprite) || f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType) && depth < 3)
                        f.SetValue(component, Part(component, f.Name, f.Name, f.FieldType, data, depth));
                }
        }

        /// <summary>What a serialized reference holds: a blank sprite, or a child of that name.</summary>
        static object Part(Component owner, string field, string name, Type type, JsonObject data, int depth)
        {
            if (type == typeof(Sprite))
            {
                var sprite = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), Vector2.zero);
                sprite.name = name;
                return sprite;
            }
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return null;
            var child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(owner.transform, false);
            var part = type == typeof(GameObject) ? null : type == typeof(Transform) || type == typeof(RectTransform) ? child.transform : child.AddComponent(type);
            if (part is UI.Button)
            {
                child.AddComponent<UI.Image>();
                var label = new GameObject("Text", typeof(RectTransform));
                label.transform.SetParent(child.transform, false);
                label.AddComponent<UI.Text>();
            }
            if (part != null && !(part is Transform)) Fill(part, data, depth + 1);
            AddScripts(child, field, data, depth + 1);
            return (object)part ?? child;
        }

        static void AddScripts(GameObject go, string key, JsonObject data, int depth)
        {
            foreach (var extra in data["scripts"]?[key]?.AsArray() ?? new JsonArray())
            {
                var type = ScriptType((string)extra);
                Fill(go.GetComponent(type) ?? go.AddComponent(type), data, depth);
            }
        }
    }
}
