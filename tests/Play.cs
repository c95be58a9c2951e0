using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts and the engine share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a new run of the program: fresh statics, no saves, the example's scene.</summary>
public abstract class Play
{
    protected Play()
    {
        Fresh();
        PlayerPrefs.DeleteAll();
        Scene.Build();
    }

    /// <summary>Puts every static of the game and the engine back to its start value: zero, then the
    /// type's own initializers run again (from a dynamic method, since reflection runs them only once).</summary>
    protected static void Fresh()
    {
        foreach (var type in new[] { typeof(laiks).Assembly, typeof(Engine).Assembly }.SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters))
        {
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            if (type.TypeInitializer == null)
                continue;
            var initializer = new DynamicMethod("Fresh", null, Type.EmptyTypes, type.Module, true);
            var il = initializer.GetILGenerator();
            il.Emit(OpCodes.Call, type.TypeInitializer);
            il.Emit(OpCodes.Ret);
            initializer.Invoke(null, null);
        }
    }

    protected static string Run(params string[] lines) => string.Join("\n", lines.Select(Program.Run));

    protected static T Script<T>() => Engine.Scene.Select(o => o.GetComponent<T>()).First(c => c != null);

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static int Count(string name) => Engine.Scene.Count(o => o.activeSelf && o.name == name);

    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static Transform At(string name) => GameObject.Find(name).transform;

    /// <summary>Whether the object's forward points at the player.</summary>
    protected static bool FacesPlayer(string name)
    {
        var looking = At(name);
        var player = At("FPSController").position;
        return Vector3.Distance(looking.position + looking.forward * Vector3.Distance(looking.position, player), player) < 0.01f;
    }

    protected static GameObject Spawn(GameObject prefab, float x, float y, float z)
    {
        var copy = UnityEngine.Object.Instantiate(prefab);
        copy.transform.position = Scene.Spawn + new Vector3(x, y, z);
        return copy;
    }
}
