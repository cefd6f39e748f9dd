using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start, Main to Main.lua, as the host runs it.</summary>
    public class StartTests : EngineTest
    {
        readonly List<string> log = new List<string>();
        readonly List<string> errors = new List<string>();

        public StartTests()
        {
            foreach (string name in new[] { "_extractEnd", "_updateEnd" })
            {
                typeof(ExtractView).GetField(name, BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, false);
                typeof(UpdateView).GetField(name, BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, false);
            }
            StartVideo.playEnd = true;
            Application.logMessageReceived += (text, stack, type) =>
            {
                log.Add(text);
                if (type == LogType.Exception || (type == LogType.Error && !text.Contains("Java"))) errors.Add(text + stack);
            };
        }

        public override void Dispose()
        {
            base.Dispose();
            AppConst.DevelopMode = false;
        }

        void Start(bool develop)
        {
            AppConst.DevelopMode = develop;
            new GameObject("Main").AddComponent<Main>();
            Assert.True(Engine.RunUntil(() => log.Contains("Main.lua: the game has started"), 10f), string.Join("\n", log));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheStartExtractsUpdatesRunsMainLuaAndEndsOnDestroy(bool develop)
        {
            Start(develop);
            Assert.True(File.Exists(Path.Combine(PersistentPath, "extract.txt")));
            Assert.True(File.Exists(Path.Combine(PersistentPath, "AssetBundles/resources_lua.ab")));
            Assert.Contains("extract: extract.txt (5/5)", log);
            Assert.Contains("update: resources are current", log);
            Assert.Empty(errors);

            Object.Destroy(GameObject.Find("GameManager"));
            Engine.Step();
            Assert.Contains("Main.lua: game over", log);
            Assert.Null(LuaManager.GetLuaState());
        }

        [Fact]
        public void AViewScriptWithoutMostHooksStillStarts()
        {
            File.WriteAllText(Path.Combine(DataPath, "_Scripts/Lua/Extract/ExtractResource.lua"), @"
                Bare = {}
                function Bare:Awake(transform) self.view = transform:GetComponent(typeof(ExtractView)) end
                function Bare:Start() self.view:SetExtractResult(true) end
                return 'Bare'");
            Start(true);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        [Fact]
        public void SocketMessagesReachLuaThroughTheirCommand()
        {
            Start(false);
            LuaManager.GetLuaState().DoString("Network = { OnSocket = function(id, buffer) got = id end }", "net");
            NetworkManager.AddEvent(101, new ByteBuffer(new byte[] { 1 }));
            Engine.Step();
            Assert.Equal(101L, LuaManager.GetLuaState().DoString<long>("return got", "got"));
        }
    }
}
