// Does the engine's part: builds the scene, starts it, runs frames and hits.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Arguments are read by position: rotation speed, then dart count, then level label text,
        // with defaults of 2, 5 and "Level 1". float.Parse and int.Parse throw on text they cannot
        // read.
        float speed = args.Length > 0 ? float.Parse(args[0]) : 2;
        int darts = args.Length > 1 ? int.Parse(args[1]) : 5;
        var (level, trunk, swords) = BuildScene(args.Length > 2 ? args[2] : "Level 1");
        var counter = trunk.GetComponent<TrunkController>();
        trunk.GetComponent<TrunkRotateController>().setSpeedRotate(speed);
        Console.WriteLine(level.getCurrentLevel());
        for (int i = 0; i < darts; i++)
        {
            // Each dart first runs one frame by calling Update on every trunk component and then
            // lands a hit, so each printed angle includes one more rotation step.
            trunk.SendMessage("Update");
            Hit(trunk);
            Console.WriteLine($"angle {trunk.transform.eulerAngles.z} darts {counter.getCountDart()} clip {trunk.GetComponent<AudioSource>().clip.name} great {counter.getIsGreat()} swords {swords.Count(s => s.activeSelf)}");
        }
    }

    public static (LevelController level, GameObject trunk, GameObject[] swords) BuildScene(string level)
    {
        var label = new GameObject("Level");
        label.AddComponent<Text>().text = level;
        label.AddComponent<LevelController>();
        // The five swords are named sword01 to sword05. They exist before either Start message is
        // sent, and a first hit hides sword01.
        var swords = Enumerable.Range(1, 5).Select(i => new GameObject("sword0" + i)).ToArray();
        var trunk = new GameObject("Trunk");
        trunk.AddComponent<AudioSource>();
        trunk.AddComponent<TrunkController>();
        trunk.AddComponent<TrunkRotateController>();
        // Start goes out only after every component has been added, so each Start can reach its
        // sibling components.
        label.SendMessage("Start");
        trunk.SendMessage("Start");
        return (label.GetComponent<LevelController>(), trunk, swords);
    }

    public static void Hit(GameObject trunk)
    {
        // The collider is created blank with a null gameObject, so the hit carries nothing about
        // which dart struck.
        trunk.SendMessage("OnTriggerEnter2D", new Collider2D());
    }
}
