// The start: does the engine's part for one door, fed one event a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        // The helper components share the door script's GameObject, where its GetComponent calls
        // search.
        GameObject door = new GameObject { name = "Door" };
        door.AddComponent<BoxCollider>();
        door.AddComponent<AudioSource>();
        door.AddComponent<Animation>();
        SimpleDoor script = door.AddComponent<SimpleDoor>();
        script.timeOpen = 3;
        script.doorOpenSound = new AudioClip { name = "door_open" };
        script.doorCloseSound = new AudioClip { name = "door_close" };
        // Colliders in the trigger, replayed to OnTriggerStay every frame.
        List<Collider> inside = new List<Collider>();
        // A fixed 0.02 s frame, matching the divisor in wait.
        Time.deltaTime = 0.02f;
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // Echoing each input line makes the output a full transcript.
            Console.WriteLine("> " + line);
            string[] words = line.Split(' ');
            if (words[0] == "enter")
            {
                // A new object per enter, so two enters with one tag leave two colliders inside.
                Collider other = new GameObject { tag = words[1] }.AddComponent<BoxCollider>();
                inside.Add(other);
                script.OnTriggerEnter(other);
            }
            else if (words[0] == "exit")
            {
                // No match gives null, which Remove rejects, so exiting an unknown tag is ignored.
                Collider other = inside.Find(collider => collider.gameObject.tag == words[1]);
                if (inside.Remove(other))
                    script.OnTriggerExit(other);
            }
            else if (words[0] == "wait")
            {
                // Seconds round to whole frames, e.g. wait 3.1 gives 155; each frame reports every
                // collider inside, then updates the door.
                for (double frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / 0.02); frames > 0; frames--)
                {
                    foreach (Collider other in inside)
                        script.OnTriggerStay(other);
                    script.Update();
                }
            }
        }
    }
}
