using System;
using System.IO;
using UnityEngine;

namespace Game.Tests
{
    /// <summary>Each test runs over a fresh copy of the game's Assets folder, with the engine reset.</summary>
    public abstract class EngineTest : IDisposable
    {
        protected readonly string Root;
        protected readonly string DataPath;

        protected EngineTest()
        {
            Root = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            DataPath = Path.Combine(Root, "Assets");
            Copy(Path.Combine(RepoRoot, "Assets"), DataPath);
            Engine.Reset(DataPath);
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
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
