/*
 * Tests the debug tools and helpers that the game's Lua code reaches, mostly after StartGame has
 * run the game up to Main.lua, many with develop mode on. Each test drives the C# side through Lua
 * strings run in the returned LuaState. It checks the outcome in Lua values and in the scene, the
 * file system or PlayerPrefs. The panel tests count calls by wrapping or replacing Lua functions,
 * and the update test writes its own UpdateResource.lua before the start so the update view runs
 * it.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The debug object and panel, Language, MyUtil, UpdateView's file helpers and the web view's binding.</summary>
    public class DebugToolsTests : EngineTest
    {
        /// <summary>
        /// Sets the touch count, runs one frame, fails on any logged error, and returns the Lua
        /// counter of openings; on the way it checks that the panel exists under /UIRoot exactly
        /// when the count is above zero.
        /// </summary>
        long Opened(LuaState lua, int touches)
        {
            Input.SetTouches(new Touch[touches]);
            Engine.Step();
            Assert.True(Errors.Count == 0, string.Join("\n", Errors));
            long opened = lua.DoString<long>("return opened", "opened");
            Assert.Equal(opened > 0, GameObject.Find("/UIRoot/UIMyDebug") != null);
            return opened;
        }

        [Fact]
        public void SixTouchesOpenTheDebugPanelOnlyOnChannelCeShiAndOnceUntilAllFingersLift()
        {
            // Startup must leave exactly one MyDebug in the scene.
            LuaState lua = StartGame();
            MyDebug.Startup();
            Assert.Single(Object.FindObjectsOfType<MyDebug>());
            // UIMyDebug.Open is wrapped so each call also adds one to the global opened before
            // opening the panel.
            lua.DoString("opened = 0 local open = UIMyDebug.Open function UIMyDebug.Open() opened = opened + 1 open() end", "count");
            // Six touches do nothing until the channel is CeShi; then five are too few, six open
            // the panel once, and holding six, dropping to one or rising to seven opens nothing
            // more. Only after every finger lifts (0 touches) do six touches open it a second
            // time, and that still leaves a single panel.
            Assert.Equal(0, Opened(lua, 6));
            Config.SetConfig(Config.ChannelId, "CeShi");
            Assert.Equal(0, Opened(lua, 5));
            Assert.Equal(1, Opened(lua, 6));
            Assert.Equal(1, Opened(lua, 6));
            Assert.Equal(1, Opened(lua, 1));
            Assert.Equal(1, Opened(lua, 7));
            Assert.Equal(1, Opened(lua, 0));
            Assert.Equal(2, Opened(lua, 6));
            Assert.Single(Object.FindObjectsOfType<UIMyDebug>());
        }

        static void Click(UIMyDebug panel, string path)
        {
            panel.transform.Find("Panel/" + path).GetComponent<Button>().onClick.Invoke();
        }

        [Fact]
        public void TheDebugPanelsButtonsCallTheirLuaFunctionsClearPlayerPrefsCloseAndGoToTheChosenSceneClosingEveryPanel()
        {
            LuaState lua = StartGame(true);
            // MyUtilEx is replaced by two functions that append to calls, so the Min and Max
            // buttons are checked by the order they ran: "min,max,".
            lua.DoString(@"calls = ''
                MyUtilEx = { AddAllMinGame = function() calls = calls .. 'min,' end, AddAllMaxGame = function() calls = calls .. 'max,' end }", "debug");
            PlayerPrefs.SetInt("level", 3);
            UIMyDebug.OpenUI();
            Engine.Step();
            UIMyDebug panel = Object.FindObjectOfType<UIMyDebug>();
            Click(panel, "LeftPanel/GamePanel/MinBtn");
            Click(panel, "LeftPanel/GamePanel/MaxBtn");
            // The Clean button clears PlayerPrefs, so the level key set before the panel opened is
            // gone.
            Click(panel, "LeftPanel/SettingPanel/CleanBtn");
            Assert.False(PlayerPrefs.HasKey("level"));
            // Closing takes effect by the next frame, after which no UIMyDebug remains.
            Click(panel, "CloseBtn");
            Engine.Step();
            Assert.Null(Object.FindObjectOfType<UIMyDebug>());

            UIMyDebug.OpenUI();
            Engine.Step();
            panel = Object.FindObjectOfType<UIMyDebug>();
            Transform root = LuaHelper.GetPanelManager().Parent;
            // An extra panel under the panel manager's parent shows that going to a scene closes
            // every panel, not only the debug one: the parent is already empty right after the
            // click, before the scene changes.
            new GameObject("OtherPanel").transform.SetParent(root);
            // Dropdown entry 2 leads to the SiWeiWorld scene, which must become active within 2
            // seconds of frames.
            panel.transform.Find("Panel/LeftPanel/ScenePanel/Dropdown").GetComponent<Dropdown>().value = 2;
            Click(panel, "LeftPanel/ScenePanel/GotoBtn");
            Assert.Equal(0, root.childCount);
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "SiWeiWorld", 2f));
            Assert.Equal("min,max,", lua.DoString<string>("return calls", "calls"));
        }

        [Fact]
        public void LanguageGivesARowsTextAndAnEmptyStringForAnUnknownIdOrLanguage()
        {
            StartGame(true);
            // Rows are looked up by id and language code; an id with no row, or a language code
            // such as "en" that the data lacks, gives an empty string.
            Assert.Equal("確定", Language.GetLangData("ok", Language.zhtw));
            Assert.Equal("取消", Language.GetLangData("cancel", Language.zhcn));
            Assert.Equal(string.Empty, Language.GetLangData("none", Language.zhcn));
            Assert.Equal(string.Empty, Language.GetLangData("ok", "en"));
        }

        [Fact]
        public void FindTransformFindsNestedAndDontDestroyOnLoadObjectsFromLua()
        {
            LuaState lua = StartGame(true);
            // A path starting with "/" is followed from a root object down through its children; a
            // bare name also finds objects kept by DontDestroyOnLoad, such as GameManager and
            // MyDebug. A missing name, or a path whose first part is missing even though its last
            // part exists elsewhere, gives nil.
            Transform panel = new GameObject("Panel").transform;
            panel.SetParent(new GameObject("UI").transform);
            new GameObject("Button").transform.SetParent(panel);
            string found = lua.DoString<string>(@"
                return MyUtil.GetNodePath(MyUtil.FindTransform('/UI/Panel/Button')) .. ',' ..
                    MyUtil.GetNodePath(MyUtil.FindTransform('GameManager')) .. ',' ..
                    MyUtil.GetNodePath(MyUtil.FindTransform('MyDebug')) .. ',' ..
                    tostring(MyUtil.FindTransform('Nothing')) .. ',' ..
                    tostring(MyUtil.FindTransform('/Nothing/Panel'))", "find");
            Assert.Equal("/UI/Panel/Button,/GameManager,/MyDebug,nil,nil", found);
        }

        [Fact]
        public void GreyMaterialComesFromMaterialsGreyAndResetGivesSpritesDefault()
        {
            LuaState lua = StartGame(true);
            GameObject sprite = new GameObject("Sprite");
            SpriteRenderer renderer = sprite.AddComponent<SpriteRenderer>();
            lua["sprite"] = sprite;
            lua["plain"] = new GameObject("Plain");
            // plain has no SpriteRenderer, and graying it must not raise a Lua error; the sprite
            // gets the Custom/Grey shader, and resetting gives it Sprites/Default.
            lua.DoString("MyUtil.ChangeMaterialGrey(sprite) MyUtil.ChangeMaterialGrey(plain)", "grey");
            Assert.Equal("Custom/Grey", renderer.material.shader.name);
            lua.DoString("MyUtil.ResetMaterialGrey(sprite)", "reset");
            Assert.Equal("Sprites/Default", renderer.material.shader.name);
        }

        [Fact]
        public void ClearFolderEmptiesNestedAndReadOnlyEntriesAndDeleteFolderAndCreateDirLeavesItEmpty()
        {
            LuaState lua = StartGame(true);
            string dir = Path.Combine(Root, "cache");
            Directory.CreateDirectory(Path.Combine(dir, "sub", "deep"));
            File.WriteAllText(Path.Combine(dir, "sub", "deep", "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            // A read-only file and a two-level nested folder check that ClearFolder removes
            // everything inside while keeping the folder itself.
            File.SetAttributes(Path.Combine(dir, "b.txt"), FileAttributes.ReadOnly);
            lua["dir"] = dir;
            lua.DoString("MyUtil.ClearFolder(dir)", "clear");
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            File.WriteAllText(Path.Combine(dir, "c.txt"), "c");
            // FileExists must see c.txt before DeleteFolderAndCreateDir runs; afterwards the
            // folder exists again, empty.
            Assert.True(lua.DoString<bool>("local had = MyUtil.FileExists(dir .. '/c.txt') MyUtil.DeleteFolderAndCreateDir(dir) return had", "recreate"));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void TheUpdateScriptMovesDownloadsOverOldFilesAndRestoresBackups()
        {
            // res holds an old copy of the downloaded file, a half-written b.ab and its whole
            // backup b.ab.bak.
            string download = Path.Combine(Root, "download"), res = Path.Combine(Root, "res");
            Directory.CreateDirectory(Path.Combine(download, "sub"));
            Directory.CreateDirectory(Path.Combine(res, "sub"));
            File.WriteAllText(Path.Combine(download, "sub", "a.ab"), "new");
            File.WriteAllText(Path.Combine(res, "sub", "a.ab"), "old");
            File.WriteAllText(Path.Combine(res, "b.ab"), "half");
            File.WriteAllText(Path.Combine(res, "b.ab.bak"), "whole");
            // This script replaces the update module in the Assets copy so the game's start runs
            // it; the paths sit in Lua long brackets, where backslashes are not escapes. It stores
            // its results in the globals moved and read for the asserts below.
            File.WriteAllText(Path.Combine(DataPath, "_Scripts/Lua/Update/UpdateResource.lua"), @"
                Files = {}
                function Files:Awake(transform) self.view = transform:GetComponent(typeof(UpdateView)) end
                function Files:Start()
                    local v, res = self.view, [[" + res + @"]]
                    v:CheckBackupFile(res)
                    moved = v:CopyFileByDir([[" + download + @"]], res)
                    v:WriteAllBytes(res .. '/c.ab', MyUtil.StringToByteArr('written'))
                    read = v:ReadAllText(res .. '/c.ab') .. ',' .. tostring(v:ReadAllText(res .. '/none'))
                    v:UpdateEnd()
                end
                return 'Files'");
            LuaState lua = StartGame(true);
            Assert.True(lua.DoString<bool>("return moved", "moved"));
            // The download replaced the old file and left the download folder empty, the backup
            // was restored over the half file with no .bak left, and reading a missing file gave
            // nil.
            Assert.Equal("new", File.ReadAllText(Path.Combine(res, "sub", "a.ab")));
            Assert.Equal("whole", File.ReadAllText(Path.Combine(res, "b.ab")));
            Assert.Empty(Directory.GetFiles(res, "*.bak", SearchOption.AllDirectories));
            Assert.Empty(Directory.GetFiles(download, "*", SearchOption.AllDirectories));
            Assert.Equal("written,nil", lua.DoString<string>("return read", "read"));
        }

        [Fact]
        public void AScriptDrivesAWebViewThroughItsWrap()
        {
            LuaState lua = StartGame(true);
            // The globals web and edge hand the component and the enum value to the script.
            lua["web"] = new GameObject("Web").AddComponent<UniWebView>();
            lua["edge"] = UniWebViewTransitionEdge.Top;
            // Events change by adding and removing a wrapped Lua function, while assigning a bare
            // Lua function to OnShouldClose raises an error, so pcall gives false. Load sets Url,
            // and Show runs its completion callback before returning, so shown is already true.
            string seen = lua.DoString<string>(@"
                local started = function(view, url) end
                web.OnPageStarted = web.OnPageStarted + UniWebView.PageStartedDelegate(started)
                web.OnPageStarted = web.OnPageStarted - UniWebView.PageStartedDelegate(started)
                local ok = pcall(function() web.OnShouldClose = function() return true end end)
                web:Load('http://127.0.0.1/page')
                local shown = false
                web:Show(true, edge, 0.2, function() shown = true end)
                return web.Url .. ',' .. tostring(ok) .. ',' .. tostring(shown)", "web");
            Assert.Equal("http://127.0.0.1/page,false,true", seen);
        }
    }
}
