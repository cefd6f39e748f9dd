/*
 * These tests check that the native bridge, ads, in-app purchase and push notifications each reach
 * their Lua receiver. The constructor records every log message, clears IAPManager's static
 * _iapManager so each test starts uninitialized, and runs the Lua manager's OnLoadPreType to the
 * end. It then defines the receiver tables, which all append to the Lua list got through record.
 * Got reads that list back joined by commas, so an empty string means no receiver was called.
 * Dispose closes Lua, turns DevelopMode off and resets the three ad rates to 0.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Game.Tests
{
    /// <summary>The native bridge, ads, in-app purchase and push, each reaching its Lua receiver.</summary>
    public class SdkTests : EngineTest
    {
        readonly List<string> log = new List<string>();
        readonly LuaManager luaMgr;
        readonly LuaState lua;

        public SdkTests()
        {
            // Every message is kept whatever its type, and the ad and native assertions search it
            // by substring.
            Application.logMessageReceived += (text, stack, type) => log.Add(text);
            // The field is static, so without this reset an IAP init from an earlier test would
            // carry into the next.
            typeof(IAPManager).GetField("_iapManager", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            luaMgr = AppFacade.Instance.AddManager<LuaManager>("LuaManager");
            IEnumerator load = luaMgr.OnLoadPreType();
            while (load.MoveNext()) { }
            lua = LuaManager.GetLuaState();
            // record turns its arguments to strings and joins them with ':'. For example,
            // record('paid', 'gems') stores "paid:gems".
            lua.DoString(@"got = {}
                function record(...) local t = {} for i, v in ipairs({...}) do t[i] = tostring(v) end got[#got + 1] = table.concat(t, ':') end
                UIMain = { UIParentCenterOpen = function() record('open') end }
                PayIAP = { OnInitialized = function() record('init') end,
                           PurchaseFailed = function(reason) record('failed', reason) end,
                           PurchaseSuccess = function(id) record('paid', id) end }
                PushMessage = { HandleMessage = function(path, data) record('push', path) pushData = data end }", "receivers");
        }

        public override void Dispose()
        {
            base.Dispose();
            luaMgr.Close();
            AppConst.DevelopMode = false;
            ADStrategy.BannerProNum = ADStrategy.interstitialProNum = ADStrategy.videoProNum = 0;
        }

        string Got() { return lua.DoString<string>("return table.concat(got, ',')", "got"); }

        [Fact]
        public void NativeCallsGetEmptyRepliesOffDeviceAndANativeEventReachesTheLuaCallback()
        {
            lua.DoString("NativeUser = { New = function(behaviour) return { OnNative = function(self, data) record('native', data) end } end }", "user");
            GameObject go = new GameObject("Share");
            // Awake and OnEnable do not run on an inactive object, so the Lua component is added
            // and its callback name set before activation.
            go.SetActive(false);
            MyNativeCall.AddLuaComponent(go, "NativeUser", (LuaTable)null);
            MyNativeCall call = go.GetComponent<MyNativeCall>();
            call.luaCbFunName = "OnNative";
            go.SetActive(true);

            // Off device both calls reply "{}". The async call logs the request JSON with this
            // node's path and NativeCallback as the reply function.
            Assert.Equal("{}", MyNativeCall.SendSynEventToNative("share", ""));
            Assert.Equal("{}", call.SendAsynEventToNative("login", ""));
            Assert.Contains("{\"nodePath\":\"/Share\",\"funName\":\"NativeCallback\"}", log);
            // The caller's funName "x" is replaced by NativeCallback, and nodePath is appended
            // after the caller's fields.
            call.SendAsynEventToNative("pay", "{\"item\":\"gold\",\"funName\":\"x\"}");
            Assert.Contains("{\"item\":\"gold\",\"funName\":\"NativeCallback\",\"nodePath\":\"/Share\"}", log);

            // After Init, a message sent through MyNativeEvent reaches the OnNative function in
            // this component's Lua table.
            MyNativeEvent.Init(call);
            MyNativeEvent.SendMessage("{\"ok\":1}");
            Assert.Equal("native:{\"ok\":1}", Got());

            // A native reply goes to its node, and one for a node that is gone is dropped.
            foreach (string native in new[] { "NativeIos", "NativeAndroid", "NativeWindows" })
            {
                // Each platform class has a private static CbFunAsyn. The iOS one takes managed
                // strings, the other two take ANSI string pointers, and the third argument, the
                // platform's name, is the data the Lua callback records.
                MethodInfo reply = typeof(MyNativeCall).Assembly.GetType(native).GetMethod("CbFunAsyn", BindingFlags.NonPublic | BindingFlags.Static);
                foreach (string node in new[] { "/Gone", "/Share" })
                {
                    object[] args = { node, "NativeCallback", native };
                    if (native != "NativeIos") args = System.Array.ConvertAll(args, a => (object)Marshal.StringToHGlobalAnsi((string)a));
                    reply.Invoke(null, args);
                }
            }
            // Each platform adds one entry, from /Share, and the /Gone calls add none.
            Assert.Equal("native:{\"ok\":1},native:NativeIos,native:NativeAndroid,native:NativeWindows", Got());
        }

        [Fact]
        public void ARewardVideoInDevelopModeOpensTheRewardInLuaAtOnce()
        {
            ThridSdkEx.Startup();
            AppConst.DevelopMode = true;
            // Even at a 100% video rate, develop mode skips the native request and records the
            // reward at once.
            ADStrategy.videoProNum = 100;
            ADStrategy.Invoke_ShowRewardVideoAdv();
            Assert.Equal("open", Got());
            Assert.DoesNotContain(log, l => l.Contains("rewardVideo!!"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(100)]
        public void TheRollAt0NeverAsksForAnAdAndAt100AlwaysDoes(int rate)
        {
            ThridSdkEx.Startup();
            // All three rates are set to the same value. At 0 no request is logged, and at 100
            // each one is.
            ADStrategy.BannerProNum = ADStrategy.interstitialProNum = ADStrategy.videoProNum = rate;
            GameObject banner = new GameObject("Banner");
            banner.AddComponent<BannerAdv>();
            new GameObject("Popup").AddComponent<InterstitialAdv>();
            ADStrategy.Invoke_ShowRewardVideoAdv();
            // Deactivating the banner logs its close request in both cases.
            banner.SetActive(false);

            bool asked = rate == 100;
            Assert.Equal(asked, log.Exists(l => l.Contains("---------banner!!")));
            Assert.Equal(asked, log.Exists(l => l.Contains("---------interstitial!!")));
            Assert.Equal(asked, log.Exists(l => l.Contains("---------rewardVideo!!")));
            Assert.Contains(log, l => l.Contains("---------closeBannerAdv!!"));
            // A failed roll grants the reward at once; an asked video waits for the native reply.
            Assert.Equal(asked ? "" : "open", Got());
            if (asked)
            {
                // A "closed" result grants nothing, and only "success" records the single "open".
                GameObject.Find("ADStrategy").SendMessage("VideoAdvPlayResult", "closed");
                GameObject.Find("ADStrategy").SendMessage("VideoAdvPlayResult", "success");
                Assert.Equal("open", Got());
            }
        }

        [Fact]
        public void IAPInitializesThroughItsWrapAndAPaidPurchaseReachesLua()
        {
            // Products are a semicolon-separated list. Got shows a single init, and gems still
            // pays after the second Init call from C#.
            lua.DoString("IAPManager.Init('gold;gems')", "init");
            IAPManager.Init("other");
            // The paid purchase reports Complete and records "paid:gems" in Lua.
            Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.TestOnlyPay("gems"));
            Assert.Equal("init,paid:gems", Got());
        }

        [Fact]
        public void APurchaseIsAnsweredUnpaidAndNothingIsBoughtBeforeInit()
        {
            // Before Init, Buy produces no Lua callback at all. After Init, a Buy is reported as
            // failed with reason PaymentDeclined.
            lua.DoString("IAPManager.Buy('gold')", "early");
            Assert.Equal("", Got());
            IAPManager.Init("gold");
            lua.DoString("IAPManager.Buy('gold')", "buy");
            Assert.Equal("init,failed:PaymentDeclined", Got());
        }

        [Fact]
        public void AnOpenedNotificationSendsItsPathAndNumberedExtrasToLua()
        {
            ThridSdkEx.Startup();
            // With count "3", only extras 1 and 2 reach pushData and key 3 is left out, while path
            // goes to HandleMessage as its first argument.
            lua.DoString(@"JPushCom.Init()
                JPushCom.instance:OnOpenNotification([[{""title"":""t"",""extras"":{""path"":""UIShop"",""count"":""3"",""1"":""a"",""2"":""b"",""3"":""c""}}]])", "push");
            // The Init call made from Lua leaves exactly one JPushCom, on an object named
            // JPushObject.
            Assert.Single(Object.FindObjectsOfType<JPushCom>());
            Assert.Equal("JPushObject", JPushCom.instance.name);
            Assert.Equal("push:UIShop", Got());
            Assert.Equal(new Dictionary<string, string> { { "1", "a" }, { "2", "b" } }, lua["pushData"]);
        }

        [Theory]
        [InlineData("{\"extras\":{\"count\":\"2\",\"1\":\"a\"}}", "")]
        [InlineData("{\"title\":\"no extras\"}", "")]
        [InlineData("{\"extras\":{\"path\":\"UIShop\",\"count\":\"two\",\"1\":\"a\"}}", "push:UIShop")]
        [InlineData("{\"extras\":{\"path\":\"UIShop\",\"count\":2,\"1\":\"a\"}}", "push:UIShop")]
        public void APushWithoutAPathIsDroppedAndACountThatIsNoNumberStringSendsNoExtras(string notification, string got)
        {
            // Rows 1 and 2 lack a path and call nothing. Rows 3 and 4 have a path but a count that
            // is not a numeric string, "two" or the number 2, so pushData arrives empty.
            JPushCom.Init();
            JPushCom.instance.OnOpenNotification(notification);
            Assert.Equal(got, Got());
            if (got != "") Assert.Empty((Dictionary<string, string>)lua["pushData"]);
        }
    }
}
