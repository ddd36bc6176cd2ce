// Does the engine's part: builds the object, sets the inspector's fields, wakes the component.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        foreach (string line in Run(args))
            Console.WriteLine(line);
    }

    /// <summary>
    /// Run needs args[0] to parse as an int, or int.Parse throws. It sets overrideUVs only when
    /// args[1] is exactly "override", then returns the mesh UVs after Awake as "x y" strings.
    /// </summary>
    public static string[] Run(string[] args)
    {
        GameObject obj = new GameObject();
        // The four UVs span x from 0 to 0.25 and y from 0.75 to 1, giving the tests a known
        // starting square.
        obj.AddComponent<MeshFilter>().mesh = new Mesh { uv = new[] { new Vector2(0, 0.75f), new Vector2(0.25f, 0.75f), new Vector2(0, 1), new Vector2(0.25f, 1) } };
        PaletteColorizer colorizer = obj.AddComponent<PaletteColorizer>();
        colorizer.colorIndex = int.Parse(args[0]);
        colorizer.overrideUVs = args.Length > 1 && args[1] == "override";
        Awake(colorizer);
        // Invariant formatting keeps a period as the decimal mark in every culture, so tests can
        // compare fixed strings.
        return obj.GetComponent<MeshFilter>().mesh.uv.Select(uv => FormattableString.Invariant($"{uv.x} {uv.y}")).ToArray();
    }

    public static void Awake(PaletteColorizer colorizer)
    {
        // Awake is non-public, so it can only be reached through reflection; if no such method
        // exists, GetMethod gives null and Invoke throws.
        typeof(PaletteColorizer).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(colorizer, null);
    }
}
