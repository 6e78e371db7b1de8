using System;
using System.IO;
using Xunit;

// PlayerPrefs and the scripts' instence fields are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Make
{
    // What the engine's stand-in prints while the action runs.
    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Trim();
    }
}
