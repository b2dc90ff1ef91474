using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// What the Unity editor's scene file would hold, built in code: objects, their components, and the
// serialized fields wired between them.
public static class Scene
{
    public static readonly Type R = typeof(MeshRenderer), Skin = typeof(SkinnedMeshRenderer), T = typeof(TextMesh),
        B = typeof(BoxCollider), S = typeof(SphereCollider), A = typeof(Animation), Au = typeof(AudioSource);

    // An object at (x, y, z) of the given size, with these components in this order.
    public static GameObject Add(string name, float x, float y, float z, Vector3 scale, params Type[] types)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.transform.localScale = scale;
        foreach (Type type in types) o.AddComponent(type);
        return o;
    }

    public static GameObject Add(string name, float x, float y, float z, float size, params Type[] types)
    {
        return Add(name, x, y, z, new Vector3(size, size, size), types);
    }

    public static GameObject Add(string name, params Type[] types) { return Add(name, 0f, 0f, 0f, 1f, types); }

    // Hidden until a script shows it: renderers and colliders off.
    public static GameObject Hide(GameObject o)
    {
        foreach (Renderer r in o.components.OfType<Renderer>()) r.enabled = false;
        foreach (Collider c in o.components.OfType<Collider>()) c.enabled = false;
        return o;
    }

    // Fills each behaviour's empty fields: a behaviour field with the scene's instance of that type,
    // a camera with the main camera, a GameObject with the object of that name (names maps
    // "Class.field" to another name; a plain object is made when none is there), and a texture or
    // a sound with a blank placeholder named after the field.
    public static void Wire(Dictionary<string, string> names)
    {
        foreach (MonoBehaviour b in Engine.objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()))
            foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType;
                if (!t.IsClass || f.GetValue(b) != null) continue;
                string name;
                if (!names.TryGetValue(b.GetType().Name + "." + f.Name, out name)) name = f.Name;
                if (typeof(MonoBehaviour).IsAssignableFrom(t))
                    f.SetValue(b, Engine.objects.Select(o => o.GetComponent(t)).FirstOrDefault(c => c != null));
                else if (t == typeof(Camera)) f.SetValue(b, Camera.main);
                else if (t == typeof(GameObject)) f.SetValue(b, Named(name));
                else if (t == typeof(Transform)) f.SetValue(b, Named(name).transform);
                else if (t == typeof(Texture) || t == typeof(Texture2D) || t == typeof(AudioClip))
                {
                    UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(t);
                    placeholder.name = f.Name;
                    f.SetValue(b, placeholder);
                }
            }
    }

    static GameObject Named(string name)
    {
        return Engine.objects.Find(o => o.name == name) ?? Add(name, R);
    }
}
