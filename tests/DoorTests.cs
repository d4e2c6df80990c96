/*
 * Replays event transcripts through Program.Run and checks that the door's printed sounds and
 * animations come exactly where each transcript expects them.
 */
using System;
using System.IO;
using Xunit;

public class DoorTests
{
    // Feeds the "> " lines of a transcript to the start as events and checks that it prints the whole transcript.
    private static void Check(params string[] transcript)
    {
        // Prompt lines become input without their prefix; since Run echoes them back with it, the
        // output must equal the whole transcript.
        string input = "";
        foreach (string line in transcript)
        {
            if (line.StartsWith("> "))
                input += line.Substring(2) + "\n";
        }
        // A \n newline makes each WriteLine match the join below.
        StringWriter output = new StringWriter { NewLine = "\n" };
        Console.SetOut(output);
        Program.Run(new StringReader(input));
        Assert.Equal(string.Join("\n", transcript) + "\n", output.ToString());
    }

    [Fact]
    public void OnlyThePlayerEnteringOpensTheDoor()
    {
        Check("> enter Crate", "> wait 1", "> enter Player", "sound door_open", "animation dooropen");
    }

    [Fact]
    public void ShutDoorReopensForThePlayerInside()
    {
        Check("> enter Player", "sound door_open", "animation dooropen", "> exit Player", "> wait 1", "> enter Player", "> wait 5",
            "> enter Player", "> exit Player", "> wait 3.1", "sound door_close", "animation doorclose", "animation dooridle",
            "sound door_open", "animation dooropen");
    }

    [Fact]
    public void DoorShutsTimeOpenAfterThePlayerLeaves()
    {
        // After leaving, 2.9 s must pass silently and 0.2 s more must bring the close, bracketing
        // the timeOpen of 3.
        Check("> enter Player", "sound door_open", "animation dooropen", "> wait 5", "> exit Player", "> wait 2.9",
            "> wait 0.2", "sound door_close", "animation doorclose", "animation dooridle");
    }
}
