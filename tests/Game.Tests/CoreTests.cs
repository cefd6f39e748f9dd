/*
 * Tests for the config stores, the error log, file reading and several small components, each run
 * on the fresh engine and Assets copy that EngineTest gives. The config tests check what lasts:
 * Config keeps SetConfig values only until the next Init, while DbgConfig writes them to a file
 * that its next Init reads again. The component tests build their objects in code, add the
 * component under test, drive it with Engine.Step or Engine.RunFor, then read back its fields or
 * its object's transform.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests : EngineTest
    {
        [Fact]
        public void ConfigReadsTheShippedJsonAndKeepsSetValuesInMemory()
        {
            // Init loads the values shipped in the Assets copy, where ChannelId must read
            // "Release" and VersionBuild 1; a key that is absent returns the default passed in,
            // whether a number or a string.
            Config.Init();
            Assert.Equal("Release", Config.GetConfig(Config.ChannelId, "none"));
            Assert.Equal(1, Config.GetConfig(Config.VersionBuild, 0));
            Assert.Equal(7, Config.GetConfig("absent", 7));
            Assert.Equal("def", Config.GetConfig("absent", "def"));
            // SetConfig changes the value at once, but the second Init brings back "Release", so
            // the change is held only in memory.
            Config.SetConfig(Config.ChannelId, "CeShi");
            Assert.Equal("CeShi", Config.GetConfig(Config.ChannelId, "none"));
            Config.Init();
            Assert.Equal("Release", Config.GetConfig(Config.ChannelId, "none"));
        }

        [Fact]
        public void DbgConfigWritesItsFileAndANewInitReadsItBack()
        {
            // The file's path is a private static field, read by reflection; its folder is made
            // and the file deleted so that the first Init starts with no file and gives the
            // default "none".
            string path = (string)typeof(DbgConfig).GetField("cfgPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Delete(path);
            DbgConfig.Init();
            Assert.Equal("none", DbgConfig.GetConfig(DbgConfig.DebugIP, "none"));
            DbgConfig.SetConfig(DbgConfig.DebugIP, "127.0.0.1");
            DbgConfig.SetConfig("port", 8080);
            // The JSON text read here shows that SetConfig has already written the file, and the
            // second Init reads both values back, the port as the number 8080.
            Assert.Contains("\"DebugIP\":\"127.0.0.1\"", File.ReadAllText(path));
            DbgConfig.Init();
            Assert.Equal("127.0.0.1", DbgConfig.GetConfig(DbgConfig.DebugIP, "none"));
            Assert.Equal(8080, DbgConfig.GetConfig("port", 0));
            File.Delete(path);
        }

        [Fact]
        public void ExceptionHandlerAppendsErrorsToTheDaysLogButNotPlainLogs()
        {
            // Between Init and Uninit, errors, exceptions and failed asserts are appended to a
            // file named by today's date, yyyy_MM_dd.log under MyDebug/ErrorLog in the persistent
            // path; plain logs are not, and nothing logged after Uninit is.
            ExceptionHandler handler = new ExceptionHandler();
            handler.Init();
            Debug.Log("plain line");
            Debug.LogError("broken thing");
            Debug.LogException(new InvalidOperationException("thrown thing"));
            Debug.Assert(false, "asserted thing");
            handler.Uninit();
            Debug.LogError("after uninit");
            string log = File.ReadAllText(Path.Combine(PersistentPath, "MyDebug/ErrorLog", DateTime.Now.ToString("yyyy_MM_dd") + ".log"));
            Assert.Contains("[exception message]:broken thing", log);
            Assert.Contains("thrown thing", log);
            Assert.Contains("[type]:Assert", log);
            Assert.DoesNotContain("plain line", log);
            Assert.DoesNotContain("after uninit", log);
        }

        [Fact]
        public void MyIOToolReadsAFileAndGivesEmptyForAMissingOne()
        {
            string file = Path.Combine(Root, "a.txt");
            File.WriteAllText(file, "text");
            Assert.Equal("text", MyIOTool.ReadStringByFile(file));
            // A missing file gives an empty string rather than an exception.
            Assert.Equal(string.Empty, MyIOTool.ReadStringByFile(Path.Combine(Root, "missing.txt")));
        }
    }

    public class ComponentTests : EngineTest
    {
        [Fact]
        public void ItemsJitterShakesWhileShakeCountsDownThenRests()
        {
            GameObject go = new GameObject("item");
            go.transform.localPosition = new Vector3(1, 2, 3);
            ItemsJitter jitter = go.AddComponent<ItemsJitter>();
            // shake counts down with time: the first frame moves the object away from (1, 2, 3)
            // and lowers shake; after 0.6 s more, past the 0.5 s set, shake rests at 0 and the
            // object is back at its starting local position.
            jitter.shake = 0.5f;
            Engine.Step();
            Assert.NotEqual(new Vector3(1, 2, 3), go.transform.localPosition);
            Assert.True(jitter.shake < 0.5f);
            Engine.RunFor(0.6f);
            Assert.Equal(0f, jitter.shake);
            Assert.Equal(new Vector3(1, 2, 3), go.transform.localPosition);
        }

        [Theory]
        [InlineData(1024, 768, 0f)]
        [InlineData(2400, 1080, 1f)]
        public void ScreenAdaptationMatchesWidthOnANarrowerScreenElseHeight(int width, int height, float match)
        {
            // The choice compares aspect ratios with the 1920 x 1080 reference, 1.78: 1024 x 768
            // is 1.33, narrower, so width is matched (0); 2400 x 1080 is 2.22, wider, so height is
            // matched (1). Either way the scaler is set to scale with screen size.
            Screen.SetResolution(width, height, true);
            GameObject go = new GameObject("Canvas");
            go.AddComponent<CanvasScaler>().referenceResolution = new Vector2(1920, 1080);
            go.AddComponent<ScreenAdaptation>();
            Engine.Step();
            Assert.Equal(match, go.GetComponent<CanvasScaler>().matchWidthOrHeight);
            Assert.Equal(CanvasScaler.ScaleMode.ScaleWithScreenSize, go.GetComponent<CanvasScaler>().uiScaleMode);
        }

        [Fact]
        public void UIProgressWritesEachTextToItsOwnLabel()
        {
            GameObject go = new GameObject("Progress");
            // The object stays inactive while the slider and labels are assigned, so whatever runs
            // on activation finds them set; activating it then clears the hint's old text to
            // empty.
            go.SetActive(false);
            UIProgress progress = go.AddComponent<UIProgress>();
            progress.slider = go.AddComponent<Slider>();
            progress.slider.maxValue = 100;
            progress.textHint = new GameObject("Hint").AddComponent<Text>();
            progress.textProgress = new GameObject("Percent").AddComponent<Text>();
            progress.textHint.text = "old";
            go.SetActive(true);
            Assert.Equal(string.Empty, progress.textHint.text);
            // Each setter touches only its own part: the slider's value, the percent label or the
            // hint label.
            progress.SetProgress(40);
            progress.SetTextProgress("40%");
            progress.SetTextHint("Extracting");
            Assert.Equal(40f, progress.slider.value);
            Assert.Equal("40%", progress.textProgress.text);
            Assert.Equal("Extracting", progress.textHint.text);
        }

        [Fact]
        public void LuaKVDataAndMapReturnTheFirstMatchOrTheDefault()
        {
            LuaKVData data = ScriptableObject.CreateInstance<LuaKVData>();
            // Two pairs share the key "a": GetValue returns the first, "1", and an absent key
            // returns the default. Afterwards SetValue makes "a" read "3" and makes the new key
            // "b" readable.
            data.kvList.Add(new KVPair { key = "a", value = "1" });
            data.kvList.Add(new KVPair { key = "a", value = "2" });
            Assert.Equal("1", data.GetValue("a", "d"));
            Assert.Equal("d", data.GetValue("b", "d"));
            data.SetValue("a", "3");
            data.SetValue("b", "4");
            Assert.Equal("3", data.GetValue("a", "d"));
            Assert.Equal("4", data.GetValue("b", "d"));

            LuaKVDataMap map = new GameObject("map").AddComponent<LuaKVDataMap>();
            LuaKVData other = ScriptableObject.CreateInstance<LuaKVData>();
            // The map keeps the same first-match rule with duplicate keys, but a missing key gives
            // null instead of a default.
            map.kvList.Add(new LuaKVDataMap.KVPair { key = "x", value = data });
            map.kvList.Add(new LuaKVDataMap.KVPair { key = "x", value = other });
            Assert.Same(data, map.GetValue("x"));
            Assert.Null(map.GetValue("y"));
        }
    }
}
