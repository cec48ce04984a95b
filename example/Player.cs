// Plays Unity's player: builds the scene, runs its frames, prints the map and reads fingers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// Scripts whose Start has run. HashSet.Add is false for a script already held, so filtering
    /// with it in Frame both picks out new scripts and marks them.
    /// </summary>
    private static HashSet<MonoBehaviour> _started = new HashSet<MonoBehaviour>();

    public static void LoadScene()
    {
        GameObject.scene.Clear();
        Resources.assets["Materials/White"] = new Material();
        GameObject cube = new GameObject("Cube", typeof(Renderer), typeof(LocationCube));
        // The constructor put the template in the scene. Removing it leaves the template only as
        // the prefab in Resources, so it is neither updated nor shown on the map.
        GameObject.Destroy(cube);
        Resources.assets["Prefabs/Cube"] = cube;
        new GameObject("Main Camera", typeof(Camera), typeof(PinchZoom));
        new GameObject("Particles", typeof(ParticleSystem));
        new GameObject("Map", typeof(LocationMap));
    }

    public static void Frame()
    {
        // This list is a snapshot, so objects created while scripts run join only from the next
        // Frame. Start runs on every new script before any Update of the frame.
        List<MonoBehaviour> scripts = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (MonoBehaviour script in scripts.Where(_started.Add).ToList())
        {
            Call(script, "Start");
        }
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "Update");
        }
    }

    /// <summary>
    /// Each script must declare its own non-public Start and Update. Otherwise GetMethod gives null
    /// and Invoke throws.
    /// </summary>
    private static void Call(MonoBehaviour script, string method) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);

    private static string Cell(int x, int y)
    {
        LocationCube cube = GameObject.scene.Select(o => o.GetComponent<LocationCube>())
            .FirstOrDefault(c => c && c.transform.position == new Vector3(x, y, 0));
        // Positions are compared exactly, so a cube shows only at whole coordinates. An empty cell
        // prints +.
        return cube ? cube._colourId.ToString() : "+";
    }

    public static void Main()
    {
        LoadScene();
        Frame();
        Frame();
        // Prints rows 10 down to -11, each with columns -11 to 11.
        for (int y = 10; y >= -11; y--)
        {
            Console.WriteLine(string.Join(" ", Enumerable.Range(-11, 23).Select(x => Cell(x, y))));
        }

        // Each input line holds x y pairs, and an odd last number is dropped. The first line's
        // touches are Began and later ones are Moved. An empty line clears the touches.
        TouchPhase phase = TouchPhase.Began;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            float[] numbers = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();
            Input.touches = Enumerable.Range(0, numbers.Length / 2)
                .Select(i => new Touch { phase = phase, position = new Vector2(numbers[2 * i], numbers[2 * i + 1]) }).ToArray();
            phase = TouchPhase.Moved;
            Frame();
            Console.WriteLine("fieldOfView " + Camera.main.fieldOfView);
        }
    }
}
