using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Unity's part, shared by the start and the tests: makes scene objects in code and fills the
/// fields the inspector would hold.
/// </summary>
public static class Scene
{
    /// <summary>A new scene object under parent (a root object starts inactive, to be woken later).</summary>
    public static GameObject Make(string name, GameObject parent = null, params Type[] components)
    {
        var o = new GameObject(name);
        if (parent == null) o.SetActive(false);
        else o.transform.SetParent(parent.transform);
        foreach (Type t in components) o.AddComponent(t);
        return o;
    }

    /// <summary>Adds a component of type T to each object, as the scene holds them.</summary>
    public static void With<T>(params GameObject[] objects) where T : Component
    {
        foreach (GameObject o in objects) o.AddComponent<T>();
    }

    /// <summary>
    /// Fills each unset public field of the script that holds scene objects: a child object named
    /// after the field (with the component the field's type names), arrays of the given length,
    /// and blank placeholders for art and sound.
    /// </summary>
    public static T Fill<T>(T script, int arrayLength = 5) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.DeclaringType.Assembly == typeof(GameObject).Assembly || f.GetValue(script) != null) continue;
            Type type = f.FieldType;
            if (type.IsArray && Placeable(type.GetElementType()))
            {
                var array = Array.CreateInstance(type.GetElementType(), arrayLength);
                for (int i = 0; i < arrayLength; i++) array.SetValue(Placeholder(type.GetElementType(), f.Name + i, script.gameObject), i);
                f.SetValue(script, array);
            }
            else if (Placeable(type)) f.SetValue(script, Placeholder(type, f.Name, script.gameObject));
        }
        return script;
    }

    static bool Placeable(Type type) => !type.IsAbstract && typeof(UnityEngine.Object).IsAssignableFrom(type) &&
        (type.GetConstructor(Type.EmptyTypes) != null || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type));

    static object Placeholder(Type type, string name, GameObject parent)
    {
        if (type == typeof(GameObject)) return Make(name, parent);
        if (typeof(Component).IsAssignableFrom(type)) return type == typeof(Transform) ? Make(name, parent).transform : Make(name, parent, type).GetComponent(type);
        var asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
