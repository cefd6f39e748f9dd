// The start, doing Unity's part: it loads the start scene (StartScene.cs: the intro video and "Main"
// with the Main component) over the game's Assets folder and runs the frame loop in real time until
// it is stopped (Ctrl+C) or, with --seconds N, for N seconds of game time; then it destroys the
// scene's objects as Unity does on quit. --develop runs in develop mode (Lua and views read from
// Assets/).
//   dotnet run --project play -- [--seconds N] [--develop] [--assets DIR]
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        float seconds = float.PositiveInfinity;
        string assets = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--seconds") seconds = float.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
            else if (args[i] == "--assets") assets = args[++i];
            else if (args[i] == "--develop") LuaFramework.AppConst.DevelopMode = true;
            else { Console.Error.WriteLine("usage: play [--seconds N] [--develop] [--assets DIR]"); return 2; }
        }
        if (assets == null)
        {
            string dir = AppContext.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Game.csproj"))) dir = Path.GetDirectoryName(dir);
            assets = Path.Combine(dir ?? Directory.GetCurrentDirectory(), "Assets");
        }

        bool stop = false;
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop = true; };

        Engine.Reset(assets);
        StartScene.Load();
        Stopwatch clock = Stopwatch.StartNew();
        double next = 0;
        while (!stop && !Application.quitRequested && Time.time < seconds - 1e-4f)
        {
            Engine.Step();
            next += Time.unscaledDeltaTime;
            int wait = (int)((next - clock.Elapsed.TotalSeconds) * 1000);
            if (wait > 0) Thread.Sleep(wait);
        }
        Engine.Reset(assets);
        return 0;
    }
}
