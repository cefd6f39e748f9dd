/*
 * Tests the game's start sequence. Each test begins with StartGame or RestartGame from the shared
 * base and then checks the persistent folder, the captured Log and Errors. Together they cover
 * extraction into the persistent path and how a later start resumes it, the update check, and the
 * intro video's timing against extraction. They also cover a view script with few hooks, teardown
 * when the GameManager object is destroyed, and socket events reaching Lua.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start, Main to Main.lua, as the host runs it.</summary>
    public class StartTests : EngineTest
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheStartExtractsUpdatesRunsMainLuaAndEndsOnDestroy(bool develop)
        {
            // Runs once with develop false and once with true; both must extract all five files,
            // find resources current and log no error.
            LuaState lua = StartGame(develop);
            Assert.True(File.Exists(Path.Combine(PersistentPath, "extract.txt")));
            Assert.True(File.Exists(Path.Combine(PersistentPath, "AssetBundles/resources_lua.ab")));
            Assert.Contains("extract: extract.txt (5/5)", Log);
            Assert.Contains("update: resources are current", Log);
            Assert.Empty(Errors);

            // Every child of the GameManager goes while Lua is still open.
            lua.DoString("Child = { New = function() return { OnDestroy = function() print('child gone') end } end }", "child");
            for (int i = 0; i < 2; i++)
            {
                GameObject child = new GameObject("child");
                child.transform.SetParent(GameObject.Find("GameManager").transform);
                LuaBehaviour.AddLuaComponent(child, "Child");
            }
            // Destroying the GameManager takes both children with it. After the Step, both hooks
            // have printed, Main.lua has logged its end, and LuaManager returns no state.
            Object.Destroy(GameObject.Find("GameManager"));
            Engine.Step();
            Assert.Equal(2, Log.FindAll(line => line == "child gone").Count);
            Assert.Contains("Main.lua: game over", Log);
            Assert.Null(LuaManager.GetLuaState());
        }

        [Fact]
        public void ALaterStartKeepsAFinishedExtractionAndExtractsOneCutShort()
        {
            StartGame();
            string mine = Path.Combine(PersistentPath, "mine.txt");
            // A file of the test's own in the persistent folder shows whether a restart wipes the
            // folder.
            File.WriteAllText(mine, "kept");
            // With extract.txt present the restart skips extraction entirely, so no extract line
            // appears and mine.txt stays.
            RestartGame();
            Assert.DoesNotContain(Log, line => line.StartsWith("extract:"));
            Assert.True(File.Exists(mine));
            Debug.LogError("an error of the second start");
            // Errors go to a log file under MyDebug/ErrorLog in the persistent path, named by
            // today's date as yyyy_MM_dd.log.
            string errorLog = Path.Combine(PersistentPath, "MyDebug/ErrorLog", System.DateTime.Now.ToString("yyyy_MM_dd") + ".log");
            Assert.Contains("an error of the second start", File.ReadAllText(errorLog));

            // Without extract.txt the next start extracts again and clears the folder, taking
            // mine.txt with it.
            File.Delete(Path.Combine(PersistentPath, "extract.txt"));
            RestartGame();
            Assert.Contains("extract: extract.txt (5/5)", Log);
            Assert.False(File.Exists(mine));
        }

        [Fact]
        public void TheIntroPlaysItsClipAndTheStartWaitsForItsEnd()
        {
            float ended = 0f;
            // Records the engine time at which the intro reports completion.
            Application.logMessageReceived += (text, stack, type) => { if (text == "unity StartVideo complete") ended = Time.time; };
            StartGame();
            VideoPlayer player = GameObject.Find("StartVideo").GetComponentInChildren<VideoPlayer>();
            // The video renders into a target texture that the RawImage shows. The intro must end
            // no earlier than 1.5 s and after ExtractView has completed.
            Assert.Equal(45UL, player.frameCount);
            Assert.Same(player.targetTexture, player.GetComponent<RawImage>().texture);
            Assert.True(ended >= 1.5f && Log.IndexOf("unity ExtractView complete") < Log.IndexOf("unity StartVideo complete"), "ended at " + ended);

            // A downloaded bundle of the scene comes first.
            using (ZipArchive bundle = ZipFile.Open(Path.Combine(PersistentPath, "AssetBundles/resources_scenes_start.ab"), ZipArchiveMode.Create))
            {
                string start = Path.Combine(DataPath, "Resources/Scenes/Start");
                // The bundle is a zip whose entries are named by their asset path under
                // Assets/Resources.
                bundle.CreateEntryFromFile(Path.Combine(start, "Video.y4m"), "Assets/Resources/Scenes/Start/Video.y4m");
                bundle.CreateEntryFromFile(Path.Combine(start, "VideoTexture.renderTexture"), "Assets/Resources/Scenes/Start/VideoTexture.renderTexture");
            }
            // With the loose video deleted, the 45 frames after the restart can only come from the
            // bundle.
            File.Delete(Path.Combine(DataPath, "Resources/Scenes/Start/Video.y4m"));
            RestartGame();
            Assert.Equal(45UL, GameObject.Find("StartVideo").GetComponentInChildren<VideoPlayer>().frameCount);
        }

        [Fact]
        public void AViewScriptWithoutMostHooksStillStarts()
        {
            // Replaces the extraction view script with one that defines only Awake and Start.
            // Start reports a successful extraction so the start continues, and the missing hooks
            // must log no error.
            File.WriteAllText(Path.Combine(DataPath, "_Scripts/Lua/Extract/ExtractResource.lua"), @"
                Bare = {}
                function Bare:Awake(transform) self.view = transform:GetComponent(typeof(ExtractView)) end
                function Bare:Start() self.view:SetExtractResult(true) end
                return 'Bare'");
            StartGame(true);
            Assert.True(Errors.Count == 0, string.Join("\n", Errors));
        }

        [Fact]
        public void SocketMessagesReachLuaThroughTheirCommand()
        {
            StartGame();
            // Network.OnSocket is the Lua handler; it stores the event id in the global got.
            LuaManager.GetLuaState().DoString("Network = { OnSocket = function(id, buffer) got = id end }", "net");
            // AddEvent by itself does not call Lua; the following Step delivers the event.
            NetworkManager.AddEvent(101, new ByteBuffer(new byte[] { 1 }));
            Engine.Step();
            // The Lua number is read back as a long.
            Assert.Equal(101L, LuaManager.GetLuaState().DoString<long>("return got", "got"));
        }
    }
}
