using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Each test runs over a fresh copy of the game's Assets folder, with the engine reset.</summary>
    public abstract class EngineTest : IDisposable
    {
        protected readonly string Root;
        protected readonly string DataPath;
        /// <summary>The lines logged in the test, and the errors and exceptions among them (but the off-device Java ones).</summary>
        protected readonly List<string> Log = new List<string>();
        protected readonly List<string> Errors = new List<string>();

        protected EngineTest()
        {
            Root = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            DataPath = Path.Combine(Root, "Assets");
            Copy(Path.Combine(RepoRoot, "Assets"), DataPath);
            Engine.Reset(DataPath);
            Application.logMessageReceived += (text, stack, type) =>
            {
                Log.Add(text);
                if (type == LogType.Exception || (type == LogType.Error && !text.Contains("Java"))) Errors.Add(text + stack);
            };
        }

        /// <summary>Starts the game as the host does, from its start scene, and runs it until Main.lua has run.</summary>
        protected LuaState StartGame(bool develop = false)
        {
            typeof(ExtractView).GetField("_extractEnd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            typeof(UpdateView).GetField("_updateEnd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            AppConst.DevelopMode = develop;
            StartScene.Load();
            Assert.True(Engine.RunUntil(() => Log.Contains("Main.lua: the game has started"), 10f), string.Join("\n", Log));
            return LuaManager.GetLuaState();
        }

        /// <summary>Quits and starts the game again over the same storage, as a new launch does.</summary>
        protected void RestartGame()
        {
            Engine.Reset(DataPath);
            Log.Clear();
            Application.logMessageReceived += (text, stack, type) => Log.Add(text);
            StartGame();
        }

        public static string RepoRoot
        {
            get
            {
                string dir = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Game.csproj"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        protected string PersistentPath { get { return Path.GetFullPath(Path.Combine(DataPath, "..", "PersistentDataPath")); } }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public virtual void Dispose()
        {
            Engine.Reset(DataPath);
            AppConst.DevelopMode = false;
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
