/*
 * Static helpers: a reflection-based component copier, and a colour generator whose hue advances
 * by the golden ratio on each call.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Reflection;
using System;

public class Utility : MonoBehaviour
{
    const float GoldenRatio = 0.618034f;
    static float seed;

    /// <summary>
    /// Copies public instance fields, then public read-write properties except name and obsolete
    /// ones, onto a new component of the same runtime type; reference values become shared, not
    /// cloned.
    /// </summary>
    public static T CopyComponent<T>(T original, GameObject destination) where T : Component
    {
        System.Type type = original.GetType();
        T copy = destination.AddComponent(type) as T;
        FieldInfo[] fields = type.GetFields();

        foreach (FieldInfo field in fields)
        {
            if (field.IsStatic) continue;
            field.SetValue(copy, field.GetValue(original));
        }

        PropertyInfo[] props = type.GetProperties();

        foreach (PropertyInfo prop in props)
        {
            if (!prop.CanWrite || !prop.CanRead || prop.Name == "name" || prop.IsDefined(typeof(System.ObsoleteAttribute), true)) continue;
            prop.SetValue(copy, prop.GetValue(original, null), null);
        }
        return copy;
    }

    public static Color RandomColour(float saturation = 0.5f, float value = 0.95f)
    {
        // The hue steps by about 0.618 and wraps into 0 to 1, for example 0, then 0.618, then
        // 0.236, then 0.854, which keeps successive colours far apart.
        seed += GoldenRatio;
        seed %= 1f;
        return Color.HSVToRGB(seed, saturation, value);
    }
}
