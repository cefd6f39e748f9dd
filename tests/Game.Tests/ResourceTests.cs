/*
 * These tests cover ResourceManager loading assets from zip-built test bundles and PanelManager
 * opening prefabs under the UI root. The constructor creates the bundle folder, sets the private
 * BundleRefInfo.OverTime to 2 seconds by reflection, and writes the base bundle resources_ui.ab.
 * Each test may write more bundles with Bundle and must then call Init, which writes abres.bytes
 * listing every config gathered so far and starts the manager on it. Held probes whether the
 * manager still keeps a bundle loaded, which is how unloading and bundle GC are observed. Dispose
 * restores OverTime to 60 and turns DevelopMode off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>ResourceManager and its loaders over test bundles, and PanelManager under the UI root.</summary>
    public class ResourceTests : EngineTest
    {
        /// <summary>
        /// Configs are keyed by bundle name, so writing a bundle twice replaces its entry, and Init
        /// serializes whatever is present when it runs.
        /// </summary>
        readonly Dictionary<string, object> configs = new Dictionary<string, object>();
        readonly List<string> errors = new List<string>();
        /// <summary>
        /// OverTime is a non-public static field on a nested type, so it can only be changed
        /// through reflection.
        /// </summary>
        readonly FieldInfo overTime = typeof(BundleResLoad).GetNestedType("BundleRefInfo", BindingFlags.NonPublic).GetField("OverTime");
        readonly ResourceManager res;

        public ResourceTests()
        {
            Directory.CreateDirectory(BundleDir);
            Config.Init();
            res = AppFacade.Instance.AddManager<ResourceManager>("ResourceManager");
            // Held loads bundles that the manager may already hold, and the engine's complaint
            // about that mentions another AssetBundle. Those lines are skipped so that
            // Assert.Empty(errors) only sees other errors, and warnings are never recorded.
            Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Error && !text.Contains("another AssetBundle")) errors.Add(text); };
            // Two seconds keeps the GC tests short. They step 1.5, 1, 2.1 or 2.5 seconds around
            // this limit.
            overTime.SetValue(null, 2f);
            // The base bundle holds a text asset "A" and a prefab whose JSON names it "b".
            Bundle("resources_ui.ab", "", new string[0], "Assets/Resources/ui/a.txt", "A", "Assets/Resources/ui/b.prefab", "{\"name\":\"b\"}");
        }

        public override void Dispose()
        {
            overTime.SetValue(null, 60f);
            AppConst.DevelopMode = false;
            base.Dispose();
        }

        string BundleDir { get { return Path.Combine(PersistentPath, "AssetBundles"); } }

        /// <summary>Writes a bundle (a zip of entry/text pairs, AES-encrypted when key is set) and its config.</summary>
        void Bundle(string name, string key, string[] deps, params string[] entries)
        {
            // entries alternate path, text, path, text, so the even indexes are the paths. For
            // example, ("p1", "t1", "p2", "t2") lists files p1 and p2.
            string[] files = entries.Where((e, i) => i % 2 == 0).ToArray();
            // The config's encrypt field carries the same key used to encrypt the file below, and
            // depArr lists the bundles this one depends on.
            configs[name] = new { path = name, md5 = "", encrypt = key, cache = false, must = true, fileArr = files, depArr = deps };
            MemoryStream zip = new MemoryStream();
            // The archive leaves the stream open and is disposed before ToArray, so the archive is
            // finished before its bytes are read.
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                for (int i = 0; i < entries.Length; i += 2)
                    using (StreamWriter w = new StreamWriter(archive.CreateEntry(entries[i]).Open())) w.Write(entries[i + 1]);
            byte[] bytes = zip.ToArray();
            // An empty key writes the plain zip. Otherwise the AES key is the 32-byte SHA-256 of
            // the key's UTF-8 bytes, and the file is the random IV followed by the CBC ciphertext
            // of the zip.
            if (key.Length > 0)
                using (Aes aes = Aes.Create())
                {
                    aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                    bytes = aes.IV.Concat(aes.EncryptCbc(bytes, aes.IV)).ToArray();
                }
            File.WriteAllBytes(Path.Combine(BundleDir, name), bytes);
        }

        void Init()
        {
            // Only bundles written before this call appear in the list, so every Bundle call in a
            // test comes before Init.
            File.WriteAllText(Path.Combine(BundleDir, "abres.bytes"), JsonSerializer.Serialize(new { resVer = "1.0.1", bdCfgList = configs.Values }));
            res.InitBundle(null);
        }

        /// <summary>True while the manager holds the bundle: the engine refuses to load a bundle file twice.</summary>
        bool Held(string name)
        {
            // A null result means the engine refused a second load, so the manager still holds the
            // file. Otherwise the probe's own copy is unloaded at once.
            AssetBundle again = AssetBundle.LoadFromFile(Path.Combine(BundleDir, name));
            if (again == null) return true;
            again.Unload(true);
            return false;
        }

        string Text(params string[] paths)
        {
            // Each result becomes "null" when absent, a TextAsset's text, or otherwise the
            // object's name. For example, ("ui/a", "Config") gives "A,null" in a later test.
            return string.Join(",", res.LoadAssetSync(paths).Select(o => o == null ? "null" : o is TextAsset t ? t.text : o.name));
        }

        [Fact]
        public void EachResourceCallLoadsFromTheBundleInTheOrderAsked()
        {
            Init();
            // Paths drop the Assets/Resources/ prefix and may drop the extension, and results come
            // back in the order asked.
            UnityEngine.Object[] sync = res.LoadAssetSync(new[] { "ui/b.prefab", "ui/a" });
            Assert.Equal("b", ((GameObject)sync[0]).name);
            Assert.Equal("A", ((TextAsset)sync[1]).text);
            Assert.IsType<TextAsset>(res.LoadAssetSync(new[] { "ui/a.txt" }, new[] { typeof(TextAsset) })[0]);
            UnityEngine.Object[] got = null, gotAsync = null;
            // The sync overload with a callback has already called it when it returns, so got is
            // read below without stepping the engine.
            res.LoadAssetSync(new[] { "ui/a" }, new Type[] { null }, objs => got = objs);
            res.LoadAssetAsync(new[] { "ui/a", "ui/b" }, new Type[] { null, typeof(GameObject) }, objs => gotAsync = objs);
            Assert.Equal("A", ((TextAsset)got[0]).text);
            // The async result needs engine steps, so it waits up to one simulated second.
            Assert.True(Engine.RunUntil(() => gotAsync != null, 1f));
            Assert.Equal(new[] { "a", "b" }, gotAsync.Select(o => o.name));

            Assert.True(Held("resources_ui.ab"));
            // Unloading without the second argument frees the bundle but leaves assets already
            // loaded from it alive, as sync[1] shows. Passing true destroys them, as sync[0] shows
            // after it is reloaded.
            res.UnloadAssetBundle("resources_ui.ab");
            Assert.False(Held("resources_ui.ab"));
            Assert.True(sync[1]);
            sync = res.LoadAssetSync(new[] { "ui/a" });
            res.UnloadAssetBundle("resources_ui.ab", true);
            Assert.False(sync[0]);
            Assert.Empty(errors);
        }

        [Fact]
        public void LoadSceneAsyncGoesThroughTheScenesBundleElseByName()
        {
            Bundle("_resources_scenes_main.ab", "", new string[0], "Assets/_Resources/Scenes/Main.unity", "scene");
            Init();
            AsyncOperation op = res.LoadSceneAsync("Assets/_Resources/Scenes/Main.unity");
            // The scene bundle is held as soon as the call returns, before the operation finishes.
            Assert.True(Held("_resources_scenes_main.ab"));
            Assert.True(Engine.RunUntil(() => op.isDone, 1f));
            Assert.Equal("Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // "Battle" has no bundle, so it loads by name, and the additive mode leaves two scenes
            // open.
            op = res.LoadSceneAsync("Battle", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            Assert.True(Engine.RunUntil(() => op.isDone, 1f));
            Assert.Equal(2, UnityEngine.SceneManagement.SceneManager.sceneCount);
        }

        [Fact]
        public void ALuaScriptLoadsThroughLuaHelperWithACallback()
        {
            Init();
            using (LuaState lua = new LuaState())
            {
                // Binding and the delegate factory let the script reach LuaHelper and pass a Lua
                // function as the load callback.
                LuaBinder.Bind(lua);
                DelegateFactory.Init();
                lua.DoString(@"
                    local res = LuaFramework.LuaHelper.GetResManager()
                    sync = res:LoadAssetSync({'ui/a'})
                    res:UnloadAssetBundle('resources_ui.ab', true)
                    res:LoadAssetAsync({'ui/b.prefab', 'ui/a'}, function(objs) got = objs end)", "res");
                Assert.True(Engine.RunUntil(() => lua["got"] != null, 1f));
                UnityEngine.Object[] got = (UnityEngine.Object[])lua["got"];
                Assert.Equal("b", got[0].name);
                Assert.Equal("A", ((TextAsset)got[1]).text);
                // The Lua-side sync result was destroyed by the unload with true.
                Assert.False(((UnityEngine.Object[])lua["sync"])[0]);
            }
        }

        [Fact]
        public void GcBundleUnloadsOnlyUnreferencedBundlesOverTimeAfterTheirLastUse()
        {
            Init();
            // Timeline with OverTime 2: the load at t0 is followed by a GC that keeps the bundle.
            // A second load at 1.5 restarts the count, so the GC at 2.5, one second after last
            // use, still keeps it.
            Engine.Step();
            Text("ui/a");
            res.GcBundle();
            Assert.True(Held("resources_ui.ab"));
            Engine.RunFor(1.5f);
            Text("ui/a");
            Engine.RunFor(1f);
            res.GcBundle();
            Assert.True(Held("resources_ui.ab"));

            // By now the last use was 2.5 s ago, past OverTime. The bundle survives this GC only
            // because the async request started just before is still pending.
            Engine.RunFor(1.5f);
            UnityEngine.Object[] got = null;
            res.LoadAssetAsync(new[] { "ui/a", "ui/b" }, new Type[2], objs => got = objs);
            Engine.Step();
            res.GcBundle();
            Assert.True(Held("resources_ui.ab"));
            Assert.True(Engine.RunUntil(() => got != null, 1f));
            // 2.1 s after the async load finishes, nothing refers to the bundle, so this GC
            // unloads it.
            Engine.RunFor(2.1f);
            res.GcBundle();
            Assert.False(Held("resources_ui.ab"));
        }

        [Fact]
        public void ACachedBundleStaysUntilUncachedEvenWhenCachedBeforeLoading()
        {
            Init();
            // The bundle is cached before it is first loaded, and it then outlives 3 s without
            // use.
            res.AddCacheBundle("resources_ui.ab");
            Text("ui/a");
            Engine.RunFor(3f);
            res.GcBundle();
            Assert.True(Held("resources_ui.ab"));
            res.RemoveCacheBundle("resources_ui.ab");
            // Its last use was already more than OverTime ago, so once uncached the very next GC
            // unloads it.
            res.GcBundle();
            Assert.False(Held("resources_ui.ab"));
        }

        [Fact]
        public void DependenciesLoadFirstAndAMissingBundleLogsAndCallsNoCallback()
        {
            // resources_d depends on dep_b, which depends on dep_c. resources_x depends on dep_y,
            // which depends on dep_z, and those three files are deleted below, so their configs
            // list files that do not exist.
            Bundle("resources_d.ab", "", new[] { "dep_b.ab" }, "Assets/Resources/d/one.txt", "one");
            Bundle("dep_b.ab", "", new[] { "dep_c.ab" }, "b.txt", "b");
            Bundle("dep_c.ab", "", new string[0], "c.txt", "c");
            Bundle("resources_x.ab", "", new[] { "dep_y.ab" }, "Assets/Resources/x/one.txt", "x");
            // A bundle with no entries is an empty zip.
            Bundle("dep_y.ab", "", new[] { "dep_z.ab" });
            Bundle("dep_z.ab", "", new string[0]);
            foreach (string name in new[] { "resources_x.ab", "dep_y.ab", "dep_z.ab" }) File.Delete(Path.Combine(BundleDir, name));
            Init();
            Assert.Equal("one", Text("d/one"));
            // Loading from resources_d also loads both dependencies in its chain.
            Assert.True(Held("dep_b.ab") && Held("dep_c.ab"));
            // Earlier messages are dropped so that only the failing load's errors are read below.
            errors.Clear();

            bool called = false;
            res.LoadAssetSync(new[] { "x/one" }, new Type[1], objs => called = true);
            Assert.False(called);
            // Each failure line starts with six asterisks and ends with the bundle's name. The
            // expected order z, y, x shows the deepest dependency is tried first, and the callback
            // never runs.
            string[] failed = errors.Where(e => e.StartsWith("******")).Select(e => e.Substring(e.LastIndexOf(' ') + 1)).ToArray();
            Assert.Equal(new[] { "dep_z.ab", "dep_y.ab", "resources_x.ab" }, failed);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ABundleLoadedOverALoadedDependencyCountsItsDependenciesTooSyncOrWhileTheirOwnRequestIsPending(bool async)
        {
            Bundle("resources_d.ab", "", new[] { "dep_c.ab" }, "Assets/Resources/d/one.txt", "one");
            Bundle("dep_c.ab", "", new string[0], "c.txt", "c");
            // resources_e depends on resources_d, which is itself a bundle with dependency dep_c.
            // Async mode asks for e while d's own request is still pending.
            Bundle("resources_e.ab", "", new[] { "resources_d.ab" }, "Assets/Resources/e/one.txt", "e");
            Init();
            Engine.Step();
            if (async)
            {
                int answered = 0;
                res.LoadAssetAsync(new[] { "d/one" }, new Type[1], objs => answered++);
                res.LoadAssetAsync(new[] { "e/one" }, new Type[1], objs => answered++);
                Assert.True(Engine.RunUntil(() => answered == 2, 1f));
            }
            else
            {
                Assert.Equal("one", Text("d/one"));
                Assert.Equal("e", Text("e/one"));
            }
            // Past OverTime, a bundle held again keeps its dependency through a GC.
            Engine.RunFor(2.5f);
            bool kept = false;
            // The GC runs inside the callback, while this new load holds resources_d. The async
            // case checks resources_d itself, and the sync case checks its dependency dep_c.
            res.LoadAssetSync(new[] { "d/one" }, new Type[1], objs => { res.GcBundle(); kept = Held(async ? "resources_d.ab" : "dep_c.ab"); });
            Assert.True(kept);
        }

        [Fact]
        public void AnEncryptedBundleIsDecryptedAndLoadedFromMemory()
        {
            // The non-empty key makes Bundle write the encrypted layout, and the config's encrypt
            // field passes the same key to the manager.
            Bundle("resources_secret.ab", "key text", new string[0], "Assets/Resources/s/note.txt", "hidden");
            Init();
            Assert.Equal("hidden", Text("s/note"));
            Assert.Empty(errors);
        }

        [Fact]
        public void ResourcesServeWhatNoBundleHoldsAndEverythingInDevelopMode()
        {
            // ui/a also exists under Resources, as text "R", while the bundle holds "A".
            Directory.CreateDirectory(Path.Combine(DataPath, "Resources", "ui"));
            File.WriteAllText(Path.Combine(DataPath, "Resources", "ui", "a.txt"), "R");
            Init();
            // Both calls ask for the same two paths in opposite order. With ui/a first, ui/a comes
            // from the bundle as "A" and Config as null. With Config first, both come from
            // Resources, so ui/a reads "R".
            Assert.Equal("A,null", Text("ui/a", "Config"));
            UnityEngine.Object[] objs = res.LoadAssetSync(new[] { "Config", "ui/a" });
            Assert.Equal("Config", objs[0].name);
            Assert.Equal("R", ((TextAsset)objs[1]).text);
            Assert.Equal("null", Text("ui/missing"));
            // In develop mode even a path the bundle holds is served from Resources.
            AppConst.DevelopMode = true;
            Assert.Equal("R", Text("ui/a"));
        }

        [Fact]
        public void AsyncRequestsAreServedInTheOrderAsked()
        {
            Init();
            List<string> order = new List<string>();
            // The duplicate ui/a is kept, so the first callback receives three objects.
            res.LoadAssetAsync(new[] { "ui/a", "ui/b", "ui/a" }, new Type[3], objs => order.Add("first " + objs.Length));
            res.LoadAssetAsync(new[] { "ui/b" }, new Type[1], objs => order.Add("second"));
            res.LoadAssetAsync(new[] { "Config", "ui/b" }, new Type[2], objs => order.Add("res " + objs[0].name));
            res.LoadAssetAsync(new[] { "Config" }, new Type[1], objs => order.Add("res2"));
            Assert.True(Engine.RunUntil(() => order.Count == 4, 1f));
            // Order is checked separately among bundle-served requests and among Resources-served
            // ones, not across the two groups.
            Assert.Equal(new[] { "first 3", "second" }, order.Where(o => !o.StartsWith("res")));
            Assert.Equal(new[] { "res Config", "res2" }, order.Where(o => o.StartsWith("res")));
        }

        [Fact]
        public void PanelsOpenOnceUnderTheUIRootAndClose()
        {
            Directory.CreateDirectory(Path.Combine(DataPath, "Resources", "UI"));
            File.WriteAllText(Path.Combine(DataPath, "Resources", "UI", "LoginPanel.prefab"), "{\"name\":\"LoginPanel\",\"components\":[{\"type\":\"Canvas\"}]}");
            File.WriteAllText(Path.Combine(DataPath, "Resources", "UI", "Tips.prefab"), "{\"name\":\"Tips\"}");
            Init();
            PanelManager panels = AppFacade.Instance.AddManager<PanelManager>("PanelManager");
            List<string> loaded = new List<string>();
            // The handler records every load attempt, "path:name", or ":null" when nothing loaded.
            panels.SetPanelHandler((path, obj) => loaded.Add(path + ":" + (obj == null ? "null" : obj.name)));

            // The panel is parented under the object at /UIRoot, and its Canvas takes that root's
            // Camera.
            GameObject login = panels.CreatePanel("UI/LoginPanel");
            Transform root = GameObject.Find("/UIRoot").transform;
            Assert.Same(root, login.transform.parent);
            Assert.Same(root.GetComponent<Camera>(), login.GetComponent<Canvas>().worldCamera);
            // With false, an already open panel is returned as is and the handler is not called
            // again. With true, a second copy opens 100 sorting orders above the first.
            Assert.Same(login, panels.CreatePanel("UI/LoginPanel", false));
            GameObject second = panels.CreatePanel("UI/LoginPanel", true);
            Assert.NotSame(login, second);
            Assert.Equal(login.GetComponent<Canvas>().sortingOrder + 100, second.GetComponent<Canvas>().sortingOrder);
            // A missing prefab returns null, but the handler still gets a null entry.
            Assert.Null(panels.CreatePanel("UI/Missing"));
            Assert.Equal(new[] { "UI/LoginPanel:LoginPanel", "UI/LoginPanel:LoginPanel", "UI/Missing:null" }, loaded);

            // A panel created from a loaded prefab is tracked by its Resources path, so it can be
            // found and closed as "UI/Tips".
            panels.CreatePanel(Resources.Load<GameObject>("UI/Tips"));
            Assert.NotNull(panels.IsOpenPanel("UI/Tips"));
            panels.ClosePanel("UI/Tips");
            Assert.Null(panels.IsOpenPanel("UI/Tips"));
            // Closing all leaves no children under the root.
            panels.CloseAllPanel();
            Assert.Equal(0, root.childCount);
            Assert.Null(panels.IsOpenPanel("UI/LoginPanel"));
        }
    }
}
