using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using SLua;
using UnityEngine;

/// <summary>
/// The console of a game running as a server: while consoleDebug is on, each line typed on the
/// standard input reaches onInput(line) from the frame loop.
/// </summary>
[CustomLuaClass]
public class ServerConsole : MonoBehaviour
{
    public static bool consoleDebug;
    public static LuaFunction onInput;

    ConcurrentQueue<string> lines;

    void Update()
    {
        if (!consoleDebug)
            return;
        if (lines == null)
        {
            // Reading blocks, so a worker thread waits for the lines.
            var queue = new ConcurrentQueue<string>();
            TextReader input = Console.In;
            new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                    queue.Enqueue(line);
            }) { IsBackground = true }.Start();
            lines = queue;
        }
        string command;
        while (lines.TryDequeue(out command))
        {
            if (onInput != null)
                onInput.call(command);
        }
    }
}
