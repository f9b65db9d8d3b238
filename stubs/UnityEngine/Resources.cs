// Stand-in for the engine's Resources folder and prefabs. Resources.Load reads the game's
// src/Resources (copied beside the program): a view (prefab) is a JSON file of its object tree, each
// object's components and their serialized field values; a data file is a TextAsset; missing art
// (sprites, textures, clips, materials, meshes) is a blank placeholder with that name.
//
// A view: { "name": "...", "active": true, "components": [ { "type": "TypeName", "field": value ... } ],
//           "children": [ ...views... ] }
// Field values: a GameObject or component is a path from the view's root ("" is the root itself), or
// "res:Path" for another view; an asset is its name; vectors and colours are arrays of numbers; an array
// of assets or paths may be { "count": n, "name": "pattern{0}" }; a [Serializable] class is an object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The folder Resources.Load reads.</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.Name + ":" + path;
            if (s_Cache.TryGetValue(key, out Object cached) && cached) return cached;
            Object result = null;
            string file = Path.Combine(Root, path);
            // Resources.Load with no type, or with GameObject, finds only a view JSON in this
            // stub, so a TextAsset or any other file at that path gives null; Unity's untyped Load
            // returns whatever asset is stored at the path.
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
            {
                if (File.Exists(file + ".json")) result = ViewLoader.Load(file + ".json");
            }
            else if (systemTypeInstance == typeof(TextAsset))
            {
                // Only .bytes, .txt and .json files load as a TextAsset here, tried in that order,
                // whereas Unity also imports other text extensions such as .xml, .csv and .html.
                foreach (string ext in new[] { ".bytes", ".txt", ".json" })
                {
                    if (!File.Exists(file + ext)) continue;
                    result = new TextAsset { name = Path.GetFileName(path), m_Bytes = File.ReadAllBytes(file + ext) };
                    break;
                }
            }
            else if (typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                GameObject go = (GameObject)Load(path, typeof(GameObject));
                return go != null ? go.GetComponent(systemTypeInstance) : null;
            }
            else if (typeof(Object).IsAssignableFrom(systemTypeInstance))
            {
                // Any other asset type, such as a sprite, texture, clip, material or mesh, gives a
                // blank instance with the path's last name even when no file exists. Unity returns
                // null when nothing is stored at the path, so a null check in game code never
                // fires here.
                result = (Object)Activator.CreateInstance(systemTypeInstance, true);
                result.name = Path.GetFileName(path);
            }
            if (result != null) s_Cache[key] = result;
            return result;
        }
    }

    internal static class ViewLoader
    {
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        public static GameObject Load(string file)
        {
            using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
            bool was = Host.CreatingAsset;
            Host.CreatingAsset = true;
            try
            {
                var pending = new List<(Component, JsonElement)>();
                GameObject root = Build(doc.RootElement, null, pending);
                foreach (var (comp, el) in pending) Apply(comp, el, root);
                return root;
            }
            finally
            {
                Host.CreatingAsset = was;
            }
        }

        static GameObject Build(JsonElement el, Transform parent, List<(Component, JsonElement)> pending)
        {
            string name = el.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject";
            GameObject go = new GameObject(name, true);
            if (el.TryGetProperty("active", out JsonElement a)) go.m_ActiveSelf = a.GetBoolean();
            if (parent != null) go.transform.SetParentRaw(parent);
            if (el.TryGetProperty("components", out JsonElement comps))
            {
                foreach (JsonElement c in comps.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = FindType(typeName) ?? throw new InvalidOperationException("View " + name + ": no component type " + typeName);
                    pending.Add((go.AddComponentRaw(type), c));
                }
            }
            if (el.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement c in children.EnumerateArray()) Build(c, go.transform, pending);
            return go;
        }

        public static Type FindType(string name)
        {
            if (s_Types.TryGetValue(name, out Type cached)) return cached;
            Type found = null;
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (string candidate in new[] { name, "UnityEngine." + name, "UnityEngine.UI." + name })
            {
                found = assemblies.Select(asm => asm.GetType(candidate)).FirstOrDefault(t => t != null);
                if (found != null) break;
            }
            if (found == null)
            {
                found = assemblies.Where(asm => !asm.IsDynamic)
                    .SelectMany(asm => { try { return asm.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                    .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
            }
            s_Types[name] = found;
            return found;
        }

        static void Apply(object target, JsonElement el, GameObject root)
        {
            Type type = target.GetType();
            foreach (JsonProperty p in el.EnumerateObject())
            {
                if (p.Name == "type") continue;
                MemberInfo member = FindMember(type, p.Name);
                if (member is FieldInfo f)
                    f.SetValue(target, Convert(p.Value, f.FieldType, root));
                else if (member is PropertyInfo prop)
                    prop.SetValue(target, Convert(p.Value, prop.PropertyType, root));
                else
                    throw new InvalidOperationException("View " + root.name + ": " + type.Name + " has no field " + p.Name);
            }
        }

        static MemberInfo FindMember(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, flags);
                if (f != null) return f;
                PropertyInfo p = t.GetProperty(name, flags);
                if (p != null && p.CanWrite) return p;
            }
            return null;
        }

        static object Convert(JsonElement v, Type type, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                string path = v.GetString();
                GameObject go;
                if (path.StartsWith("res:")) go = Resources.Load<GameObject>(path.Substring(4));
                else if (path.Length == 0) go = root;
                else go = root.transform.Find(path)?.gameObject;
                if (go == null) throw new InvalidOperationException("View " + root.name + ": no object at " + path);
                if (type == typeof(GameObject)) return go;
                Component c = go.GetComponent(type);
                if (c == null) throw new InvalidOperationException("View " + root.name + ": " + path + " has no " + type.Name);
                return c;
            }
            if (typeof(Object).IsAssignableFrom(type)) return Resources.Load(v.GetString(), type);
            if (type == typeof(Vector2)) { float[] f = Floats(v); return new Vector2(f[0], f[1]); }
            if (type == typeof(Vector3)) { float[] f = Floats(v); return new Vector3(f[0], f[1], f.Length > 2 ? f[2] : 0); }
            if (type == typeof(Color)) { float[] f = Floats(v); return new Color(f[0], f[1], f[2], f.Length > 3 ? f[3] : 1); }
            if (type == typeof(Quaternion)) { float[] f = Floats(v); return Quaternion.Euler(f[0], f[1], f[2]); }
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type elem = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = new List<object>();
                if (v.ValueKind == JsonValueKind.Object)
                {
                    int count = v.GetProperty("count").GetInt32();
                    string pattern = v.GetProperty("name").GetString();
                    for (int i = 0; i < count; i++)
                        items.Add(Convert(JsonDocument.Parse(JsonSerializer.Serialize(string.Format(pattern, i))).RootElement, elem, root));
                }
                else
                {
                    foreach (JsonElement e in v.EnumerateArray()) items.Add(Convert(e, elem, root));
                }
                if (type.IsArray)
                {
                    Array arr = Array.CreateInstance(elem, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object o in items) list.Add(o);
                return list;
            }
            if (v.ValueKind == JsonValueKind.Object && !type.IsPrimitive && type != typeof(string))
            {
                object obj = Activator.CreateInstance(type, true);
                Apply(obj, v, root);
                return obj;
            }
            return JsonSerializer.Deserialize(v.GetRawText(), type);
        }

        static float[] Floats(JsonElement v) => v.EnumerateArray().Select(e => e.GetSingle()).ToArray();
    }
}
