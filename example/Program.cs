/*
 * Runs a headless scene as a console program. The command-line arguments name the keys to hold,
 * the scene plays 50 frames with them, and then the final state of every script's object is
 * printed. Scene acts as the engine: it builds one GameObject per script and sends Start, Update
 * and OnCollisionStay2D to them by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

var scene = new Scene();
// Each argument must be a KeyCode name such as R or LeftArrow, matched case-sensitively. An
// unknown name throws before any frame plays, and with no arguments no key is held.
scene.Play(50, args.Select(Enum.Parse<KeyCode>).ToArray());
foreach (var obj in scene.objects.Values)
{
    var animator = obj.GetComponent<Animator>();
    // The cast lets the velocity print through Vector3's two-decimal ToString, since Vector2 has
    // no override of its own.
    Console.WriteLine($"{obj.name}: position {obj.transform.position}, velocity {(Vector3)obj.GetComponent<Rigidbody2D>().velocity}, "
        + $"L {animator.GetBool("L")}, R {animator.GetBool("R")}, U {animator.GetBool("U")}, force on {obj.GetComponent<ConstantForce2D>().enabled}");
}

// Plays the engine's part: one object for each script, started as added, standing on the ground.
public class Scene
{
    /// <summary>
    /// This object is passed as the other side of every collision, so scripts see its tag, and
    /// tests change the tag to take the ground away.
    /// </summary>
    public readonly GameObject ground = new GameObject { name = "Ground", tag = "Ground" };
    /// <summary>
    /// Keyed by script class name, which Add also uses as the object's name, so Dictionary.Add
    /// throws if the same type is added twice.
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    public Scene()
    {
        Add<Jump>();
        Add<Left>();
        Add<Right>();
        Add<Up>();
        Add<hWalk1>();
        Add<Ewalk1>();
    }

    /// <summary>
    /// The sibling components are attached before the script T, and Start is sent only once T
    /// exists, so the script's Start can find them with GetComponent.
    /// </summary>
    private void Add<T>() where T : MonoBehaviour, new()
    {
        var obj = new GameObject { name = typeof(T).Name };
        obj.AddComponent<Rigidbody2D>();
        obj.AddComponent<ConstantForce2D>();
        obj.AddComponent<Animator>();
        obj.AddComponent<T>();
        objects.Add(obj.name, obj);
        obj.SendMessage("Start");
    }

    // Holds the keys for that many frames of 0.02 s.
    public void Play(int frames, params KeyCode[] keys)
    {
        // Each frame is 0.02 s, so 50 frames make one second of game time. The held set is
        // replaced rather than added to, so keys from an earlier Play are released.
        Time.deltaTime = 0.02f;
        Input.held.Clear();
        Input.held.UnionWith(keys);
        for (int i = 0; i < frames; i++)
        {
            foreach (var obj in objects.Values)
            {
                obj.SendMessage("Update");
                // Update is sent before OnCollisionStay2D for each object, and every object is
                // reported touching the ground on every frame.
                obj.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = ground });
            }
        }
    }
}
