/*
 * Exposes the UniWebView MonoBehaviour to Lua through ToLua. Register binds each Lua-visible name,
 * between BeginClass and EndClass, to a static callback, a getter/setter pair or a delegate
 * factory. Each callback reads its arguments from the Lua stack, where slot 1 is the receiver for
 * instance members. It converts them with ToLua/LuaDLL checks, calls the matching UniWebView
 * member, pushes any result and returns how many values it pushed. Overloads are chosen purely by
 * stack count. Events take two steps: a getter hands Lua an EventObject marker, and the matching
 * setter applies that marker's Add or Sub op to the real event.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no fields. Every member is static and works only on the LuaState or IntPtr it is given, so
/// the same callbacks serve every UniWebView instance.
/// </summary>
public class UniWebViewWrap
{
	/// <summary>
	/// The name strings passed here are what Lua code sees. Renaming one breaks Lua callers even
	/// though the C# side still compiles, since the lookup happens by string at run time.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declaring MonoBehaviour as the base lets names that are not registered here resolve
		// through the base type's binding, so inherited members need no entries in this list.
		L.BeginClass(typeof(UniWebView), typeof(UnityEngine.MonoBehaviour));
		// Each RegFunction maps a Lua name to one static callback below. The Lua name and the
		// callback name need not match, as the __eq entry and the delegate factories show.
		L.RegFunction("UpdateFrame", UpdateFrame);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadHTMLString", LoadHTMLString);
		L.RegFunction("Reload", Reload);
		L.RegFunction("Stop", Stop);
		L.RegFunction("GoBack", GoBack);
		L.RegFunction("GoForward", GoForward);
		L.RegFunction("SetOpenLinksInExternalBrowser", SetOpenLinksInExternalBrowser);
		L.RegFunction("Show", Show);
		L.RegFunction("Hide", Hide);
		L.RegFunction("AnimateTo", AnimateTo);
		L.RegFunction("AddJavaScript", AddJavaScript);
		L.RegFunction("EvaluateJavaScript", EvaluateJavaScript);
		L.RegFunction("AddUrlScheme", AddUrlScheme);
		L.RegFunction("RemoveUrlScheme", RemoveUrlScheme);
		L.RegFunction("AddSslExceptionDomain", AddSslExceptionDomain);
		L.RegFunction("RemoveSslExceptionDomain", RemoveSslExceptionDomain);
		L.RegFunction("SetHeaderField", SetHeaderField);
		L.RegFunction("SetUserAgent", SetUserAgent);
		L.RegFunction("GetUserAgent", GetUserAgent);
		L.RegFunction("SetAllowAutoPlay", SetAllowAutoPlay);
		L.RegFunction("SetAllowInlinePlay", SetAllowInlinePlay);
		L.RegFunction("SetJavaScriptEnabled", SetJavaScriptEnabled);
		L.RegFunction("SetAllowJavaScriptOpenWindow", SetAllowJavaScriptOpenWindow);
		L.RegFunction("CleanCache", CleanCache);
		L.RegFunction("ClearCookies", ClearCookies);
		L.RegFunction("SetCookie", SetCookie);
		L.RegFunction("GetCookie", GetCookie);
		L.RegFunction("ClearHttpAuthUsernamePassword", ClearHttpAuthUsernamePassword);
		L.RegFunction("SetShowSpinnerWhileLoading", SetShowSpinnerWhileLoading);
		L.RegFunction("SetSpinnerText", SetSpinnerText);
		L.RegFunction("SetHorizontalScrollBarEnabled", SetHorizontalScrollBarEnabled);
		L.RegFunction("SetVerticalScrollBarEnabled", SetVerticalScrollBarEnabled);
		L.RegFunction("SetBouncesEnabled", SetBouncesEnabled);
		L.RegFunction("SetZoomEnabled", SetZoomEnabled);
		L.RegFunction("AddPermissionTrustDomain", AddPermissionTrustDomain);
		L.RegFunction("RemovePermissionTrustDomain", RemovePermissionTrustDomain);
		L.RegFunction("SetBackButtonEnabled", SetBackButtonEnabled);
		L.RegFunction("SetUseWideViewPort", SetUseWideViewPort);
		L.RegFunction("SetLoadWithOverviewMode", SetLoadWithOverviewMode);
		L.RegFunction("SetImmersiveModeEnabled", SetImmersiveModeEnabled);
		L.RegFunction("SetShowToolbar", SetShowToolbar);
		L.RegFunction("SetToolbarDoneButtonText", SetToolbarDoneButtonText);
		L.RegFunction("SetWebContentsDebuggingEnabled", SetWebContentsDebuggingEnabled);
		L.RegFunction("SetWindowUserResizeEnabled", SetWindowUserResizeEnabled);
		L.RegFunction("GetHTMLContent", GetHTMLContent);
		L.RegFunction("SetAllowFileAccessFromFileURLs", SetAllowFileAccessFromFileURLs);
		L.RegFunction("Print", Print);
		// __eq and __tostring are Lua metamethods. __eq backs Lua's == between wrapped objects,
		// and __tostring is served by ToLua's shared op_ToString rather than by a method in this
		// class.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and setter for property-style access such as view.Frame. Passing
		// null as the setter, as for Url, CanGoBack and CanGoForward, leaves that name read-only
		// from Lua.
		L.RegVar("Frame", get_Frame, set_Frame);
		L.RegVar("ReferenceRectTransform", get_ReferenceRectTransform, set_ReferenceRectTransform);
		L.RegVar("Url", get_Url, null);
		L.RegVar("CanGoBack", get_CanGoBack, null);
		L.RegVar("CanGoForward", get_CanGoForward, null);
		L.RegVar("BackgroundColor", get_BackgroundColor, set_BackgroundColor);
		L.RegVar("Alpha", get_Alpha, set_Alpha);
		// Events are registered as variables, not functions. Reading one yields an EventObject
		// marker, and assigning an EventObject that carries an Add or Sub op attaches or detaches
		// a handler through the setter.
		L.RegVar("OnPageStarted", get_OnPageStarted, set_OnPageStarted);
		L.RegVar("OnPageFinished", get_OnPageFinished, set_OnPageFinished);
		L.RegVar("OnPageErrorReceived", get_OnPageErrorReceived, set_OnPageErrorReceived);
		L.RegVar("OnMessageReceived", get_OnMessageReceived, set_OnMessageReceived);
		L.RegVar("OnShouldClose", get_OnShouldClose, set_OnShouldClose);
		L.RegVar("OnKeyCodeReceived", get_OnKeyCodeReceived, set_OnKeyCodeReceived);
		L.RegVar("OnOrientationChanged", get_OnOrientationChanged, set_OnOrientationChanged);
		L.RegVar("OnWebContentProcessTerminated", get_OnWebContentProcessTerminated, set_OnWebContentProcessTerminated);
		// The factory names are the delegate type names without the UniWebView_ prefix the
		// callbacks carry. Calling one from Lua wraps a Lua function in the C# delegate type that
		// the matching event setter casts to.
		L.RegFunction("OnWebContentProcessTerminatedDelegate", UniWebView_OnWebContentProcessTerminatedDelegate);
		L.RegFunction("OrientationChangedDelegate", UniWebView_OrientationChangedDelegate);
		L.RegFunction("KeyCodeReceivedDelegate", UniWebView_KeyCodeReceivedDelegate);
		L.RegFunction("ShouldCloseDelegate", UniWebView_ShouldCloseDelegate);
		L.RegFunction("MessageReceivedDelegate", UniWebView_MessageReceivedDelegate);
		L.RegFunction("PageErrorReceivedDelegate", UniWebView_PageErrorReceivedDelegate);
		L.RegFunction("PageFinishedDelegate", UniWebView_PageFinishedDelegate);
		L.RegFunction("PageStartedDelegate", UniWebView_PageStartedDelegate);
		// Every RegFunction and RegVar above must come before this call, since it ends the class
		// that BeginClass opened.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method under ahead-of-time compilation.
	/// Every callback in this class carries it and has the LuaCSFunction shape: it takes the Lua
	/// state and returns the number of pushed results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateFrame(IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects any stack size other than 1. So view:UpdateFrame() works,
			// while view.UpdateFrame() with no receiver, or a call with an extra argument, raises
			// a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a UniWebView before the cast. A wrong type
			// raises an exception, which the catch below turns into a Lua error before UpdateFrame
			// is reached.
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.UpdateFrame();
			// Returning 0 tells Lua that no results were pushed, matching the void C# method.
			return 0;
		}
		catch (Exception e)
		{
			// Turns any managed exception, including a failed argument check, into a Lua error, so
			// it does not unwind through the native Lua call frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// lua_gettop counts the receiver plus the arguments. view:Load(url) gives 2 and
			// view:Load(url, flag) gives 3; any other count falls through to the throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.Load(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				// Slot 3 must be a Lua boolean, and it is forwarded as the second parameter of the
				// two-parameter Load overload.
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.Load(arg0, arg1);
				return 0;
			}
			// Reached for counts other than 2 or 3, for example a bare view:Load() with count 1.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Load");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadHTMLString(IntPtr L)
	{
		try
		{
			// Counts 3 and 4 select the two- and three-parameter overloads. The string slots are
			// checked in stack order, so a bad value in slot 2 fails before slot 3 is read.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				obj.LoadHTMLString(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				// The optional fourth slot must be a Lua boolean and becomes the third C#
				// parameter.
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.LoadHTMLString(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.LoadHTMLString");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reload(IntPtr L)
	{
		try
		{
			// Same single-slot shape as UpdateFrame: only the receiver is read and nothing is
			// pushed.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.Reload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			// Takes only the receiver, and the call returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GoBack(IntPtr L)
	{
		try
		{
			// This wrapper forwards the call without consulting CanGoBack. A Lua caller that wants
			// that guard must read the CanGoBack property itself.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.GoBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GoForward(IntPtr L)
	{
		try
		{
			// Like GoBack, this forwards the call without checking the CanGoForward property
			// first.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.GoForward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOpenLinksInExternalBrowser(IntPtr L)
	{
		try
		{
			// Exactly two slots are accepted: the receiver and a Lua boolean. A value of another
			// type in slot 2 is rejected by luaL_checkboolean rather than coerced.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetOpenLinksInExternalBrowser(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			// Five overloads are chosen by count: 1 calls Show(), and counts 2, 3, 4 and 5 add a
			// boolean, an edge, a float and an Action in turn. For view:Show(true, edge, 0.4) the
			// count is 4, so Show(bool, edge, float) runs.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean o = obj.Show();
				// The boolean result of Show is pushed, and returning 1 makes it the single Lua
				// return value.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean o = obj.Show(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// The edge enum is read with the non-generic CheckObject and the enum type, then
				// unboxed by the cast.
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Boolean o = obj.Show(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				// Lua numbers are doubles, and this cast narrows them to float, so 0.4 arrives as
				// the nearest float value.
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean o = obj.Show(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate turns the Lua value in slot 5 into a System.Action, so Show
				// receives a C# delegate, not the raw Lua value.
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				System.Boolean o = obj.Show(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Counts of 0 or above 5 end here with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Show");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		try
		{
			// Mirrors Show slot for slot: the same count-to-overload table applies, with the same
			// boolean, edge, float and Action types in the same positions.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean o = obj.Hide();
				// Hide's boolean result becomes the single Lua return value.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean o = obj.Hide(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Boolean o = obj.Hide(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean o = obj.Hide(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The completion callback arrives as a System.Action converted from slot 5.
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				System.Boolean o = obj.Hide(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Reached for counts 0 or above 5.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Hide");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimateTo(IntPtr L)
	{
		try
		{
			// The smallest accepted count is 3 (receiver, Rect, float), so there is no
			// receiver-only form. Counts 4 and 5 add a second float and then an Action.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				// StackTraits<Rect>.Check reads slot 2 as a UnityEngine.Rect value, the same
				// reader that set_Frame uses.
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Boolean o = obj.AnimateTo(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				// The second number is also narrowed from double to float before reaching the
				// three-parameter overload.
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean o = obj.AnimateTo(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				System.Boolean o = obj.AnimateTo(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.AnimateTo");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddJavaScript(IntPtr L)
	{
		try
		{
			// Count 2 sends the script string alone. Count 3 also passes a callback taking
			// UniWebViewNativeResultPayload, converted from the Lua value by CheckDelegate.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.AddJavaScript(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				// The cast after CheckDelegate only restates the type. A Lua value that cannot
				// become this delegate makes CheckDelegate raise, which is reported by the catch.
				System.Action<UniWebViewNativeResultPayload> arg1 = (System.Action<UniWebViewNativeResultPayload>)ToLua.CheckDelegate<System.Action<UniWebViewNativeResultPayload>>(L, 3);
				obj.AddJavaScript(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.AddJavaScript");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EvaluateJavaScript(IntPtr L)
	{
		try
		{
			// Same two shapes as AddJavaScript. This wrapper returns no values in either form, so
			// a Lua caller gets nothing back from the call itself.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.EvaluateJavaScript(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.Action<UniWebViewNativeResultPayload> arg1 = (System.Action<UniWebViewNativeResultPayload>)ToLua.CheckDelegate<System.Action<UniWebViewNativeResultPayload>>(L, 3);
				obj.EvaluateJavaScript(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.EvaluateJavaScript");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUrlScheme(IntPtr L)
	{
		try
		{
			// Two slots: the receiver and the scheme string, which is forwarded unchanged with no
			// trimming or validation here.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddUrlScheme(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveUrlScheme(IntPtr L)
	{
		try
		{
			// Counterpart of AddUrlScheme with the same two-slot shape.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.RemoveUrlScheme(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSslExceptionDomain(IntPtr L)
	{
		try
		{
			// The domain string in slot 2 is passed through exactly as Lua supplied it.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddSslExceptionDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSslExceptionDomain(IntPtr L)
	{
		try
		{
			// Same receiver-plus-string shape as AddSslExceptionDomain.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.RemoveSslExceptionDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeaderField(IntPtr L)
	{
		try
		{
			// Exactly three slots: the receiver, then two strings forwarded in stack order as the
			// first and second parameters. Swapping them in Lua swaps them in C#.
			ToLua.CheckArgsCount(L, 3);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.SetHeaderField(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUserAgent(IntPtr L)
	{
		try
		{
			// Receiver plus one string. Nothing is pushed back.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetUserAgent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserAgent(IntPtr L)
	{
		try
		{
			// Only the receiver is read. The result string becomes the single Lua return value
			// through lua_pushstring.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String o = obj.GetUserAgent();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllowAutoPlay(IntPtr L)
	{
		try
		{
			// This is a static member, so no receiver is read and slot 1 is the boolean itself.
			// UniWebView.SetAllowAutoPlay(true) gives count 1, while the colon form adds the class
			// as slot 1, makes the count 2 and fails the check.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetAllowAutoPlay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllowInlinePlay(IntPtr L)
	{
		try
		{
			// Static like SetAllowAutoPlay: call it with dot syntax and pass exactly one boolean.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetAllowInlinePlay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJavaScriptEnabled(IntPtr L)
	{
		try
		{
			// Another static setting. It takes no receiver, so the count must be exactly 1.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetJavaScriptEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllowJavaScriptOpenWindow(IntPtr L)
	{
		try
		{
			// Static as well. Slot 1 is the boolean that is forwarded.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetAllowJavaScriptOpenWindow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanCache(IntPtr L)
	{
		try
		{
			// Unlike the cookie helpers below, this is an instance call and needs the receiver in
			// slot 1.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.CleanCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCookies(IntPtr L)
	{
		try
		{
			// Static and takes nothing, so the stack must be empty. UniWebView.ClearCookies()
			// passes, while any argument, including the class table from a colon call, fails the
			// count check.
			ToLua.CheckArgsCount(L, 0);
			UniWebView.ClearCookies();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCookie(IntPtr L)
	{
		try
		{
			// Static, so slots 1 and 2 are the two strings, and count 3 adds a boolean for the
			// three-parameter overload. Without a receiver, each count is one lower than for an
			// instance method of the same shape.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				UniWebView.SetCookie(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				UniWebView.SetCookie(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.SetCookie");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCookie(IntPtr L)
	{
		try
		{
			// Static, with the same count rules as SetCookie: 2 strings, or 2 strings plus a
			// boolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String o = UniWebView.GetCookie(arg0, arg1);
				// The returned string is pushed as the single Lua result.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.String o = UniWebView.GetCookie(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.GetCookie");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearHttpAuthUsernamePassword(IntPtr L)
	{
		try
		{
			// Static with exactly two string slots, forwarded in stack order.
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			UniWebView.ClearHttpAuthUsernamePassword(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShowSpinnerWhileLoading(IntPtr L)
	{
		try
		{
			// Receiver plus one Lua boolean.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetShowSpinnerWhileLoading(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpinnerText(IntPtr L)
	{
		try
		{
			// The text in slot 2 is forwarded as given.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetSpinnerText(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHorizontalScrollBarEnabled(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean, with no result.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHorizontalScrollBarEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticalScrollBarEnabled(IntPtr L)
	{
		try
		{
			// Same shape as the horizontal scroll bar setter.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetVerticalScrollBarEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBouncesEnabled(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBouncesEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetZoomEnabled(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean, forwarded directly.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetZoomEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPermissionTrustDomain(IntPtr L)
	{
		try
		{
			// Receiver plus a domain string, forwarded unchanged.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddPermissionTrustDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePermissionTrustDomain(IntPtr L)
	{
		try
		{
			// Counterpart of AddPermissionTrustDomain with the same two slots.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.RemovePermissionTrustDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBackButtonEnabled(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBackButtonEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUseWideViewPort(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean, with no result pushed.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetUseWideViewPort(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLoadWithOverviewMode(IntPtr L)
	{
		try
		{
			// Same two-slot boolean shape as SetUseWideViewPort.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLoadWithOverviewMode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImmersiveModeEnabled(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetImmersiveModeEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShowToolbar(IntPtr L)
	{
		try
		{
			// The count picks how many of up to four booleans are forwarded.
			// view:SetShowToolbar(true, false) gives count 3 and calls the two-parameter overload,
			// and every slot after the receiver must be a boolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetShowToolbar(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.SetShowToolbar(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SetShowToolbar(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SetShowToolbar(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Counts 0, 1 or above 5 end here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.SetShowToolbar");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetToolbarDoneButtonText(IntPtr L)
	{
		try
		{
			// Receiver plus the button text string.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetToolbarDoneButtonText(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWebContentsDebuggingEnabled(IntPtr L)
	{
		try
		{
			// Static: slot 1 is the boolean, and there is no receiver.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetWebContentsDebuggingEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWindowUserResizeEnabled(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetWindowUserResizeEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHTMLContent(IntPtr L)
	{
		try
		{
			// Exactly two slots: the receiver and a Lua value convertible to Action<string>.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Action<System.String> arg0 = (System.Action<System.String>)ToLua.CheckDelegate<System.Action<System.String>>(L, 2);
			// The HTML text reaches Lua only through the callback built from slot 2. This wrapper
			// pushes nothing and returns 0.
			obj.GetHTMLContent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllowFileAccessFromFileURLs(IntPtr L)
	{
		try
		{
			// Receiver plus one boolean.
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAllowFileAccessFromFileURLs(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Print(IntPtr L)
	{
		try
		{
			// Only the receiver is read.
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.Print();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so either side may be any wrapped value. The casts then
			// require UnityEngine.Object, and a mismatch throws into the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's == overload rather than plain reference comparison, so a
			// destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Frame(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. It stays
		// null when slot 1 held nil, which is the case the nil-index message is written for.
		object o = null;

		try
		{
			// No type check happens here. A non-UniWebView value fails at the cast and lands in
			// the catch.
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.Rect ret = obj.Frame;
			// Rect is a value type, so Lua receives a copy. Changing it in Lua does not move the
			// view; the new Rect must be assigned back to Frame.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Frame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReferenceRectTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.RectTransform ret = obj.ReferenceRectTransform;
			// PushSealed pushes the RectTransform reference itself, so Lua works with the same
			// component, not a copy.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReferenceRectTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Url(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			System.String ret = obj.Url;
			// The current Url string is pushed as the single result.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanGoBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// Read-only from Lua: Register gives this property no setter.
			System.Boolean ret = obj.CanGoBack;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanGoBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanGoForward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// Read-only, like CanGoBack. The boolean is pushed directly.
			System.Boolean ret = obj.CanGoForward;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanGoForward on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BackgroundColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.Color ret = obj.BackgroundColor;
			// Color is a value type, so as with Frame, changes made in Lua only apply after
			// assigning back to BackgroundColor.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BackgroundColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Alpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			System.Single ret = obj.Alpha;
			// The float widens to a Lua double without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Alpha on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPageStarted(IntPtr L)
	{
		// Ignores slot 1 and never reads the event's handlers. It returns a fresh EventObject
		// tagged only with the delegate type, which is the kind of object the matching setter
		// expects.
		ToLua.Push(L, new EventObject(typeof(UniWebView.PageStartedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPageFinished(IntPtr L)
	{
		// Same marker pattern, tagged with PageFinishedDelegate.
		ToLua.Push(L, new EventObject(typeof(UniWebView.PageFinishedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPageErrorReceived(IntPtr L)
	{
		// Marker for the error event, tagged with PageErrorReceivedDelegate.
		ToLua.Push(L, new EventObject(typeof(UniWebView.PageErrorReceivedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMessageReceived(IntPtr L)
	{
		// Marker tagged with MessageReceivedDelegate. Handlers stay unreadable from Lua.
		ToLua.Push(L, new EventObject(typeof(UniWebView.MessageReceivedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnShouldClose(IntPtr L)
	{
		// Marker tagged with ShouldCloseDelegate.
		ToLua.Push(L, new EventObject(typeof(UniWebView.ShouldCloseDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnKeyCodeReceived(IntPtr L)
	{
		// Marker tagged with KeyCodeReceivedDelegate.
		ToLua.Push(L, new EventObject(typeof(UniWebView.KeyCodeReceivedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnOrientationChanged(IntPtr L)
	{
		// Marker tagged with OrientationChangedDelegate.
		ToLua.Push(L, new EventObject(typeof(UniWebView.OrientationChangedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnWebContentProcessTerminated(IntPtr L)
	{
		// Marker tagged with OnWebContentProcessTerminatedDelegate.
		ToLua.Push(L, new EventObject(typeof(UniWebView.OnWebContentProcessTerminatedDelegate)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Frame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// Slot 2 is read as a Rect value, and the assignment replaces the whole frame. There
			// is no partial update of individual fields.
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
			obj.Frame = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Frame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReferenceRectTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// Slot 2 is checked as a RectTransform before it is assigned.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.ReferenceRectTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReferenceRectTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BackgroundColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// ToColor converts the Lua color value in slot 2 into a UnityEngine.Color.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.BackgroundColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BackgroundColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Alpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// Narrowed from double to float. No clamping happens here, so a value outside 0 to 1
			// reaches the Alpha setter as given.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Alpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Alpha on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPageStarted(IntPtr L)
	{
		try
		{
			// Unlike the property setters, this uses CheckObject, so a receiver that is not a
			// UniWebView raises an error before the event is touched.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			// Only userdata is accepted as the assigned value. Assigning a plain Lua function or
			// nil to the event takes the throw path, so handlers can only change through an
			// EventObject.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// A userdata that is not an EventObject fails this cast and is reported by the
				// catch.
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageStarted' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			// Add subscribes and Sub unsubscribes the delegate held in func. An EventObject
			// carrying any other op is accepted and changes nothing.
			if (arg0.op == EventOp.Add)
			{
				// func must already be a PageStartedDelegate, such as one built by the
				// PageStartedDelegate factory. Any other delegate type fails the cast.
				UniWebView.PageStartedDelegate ev = (UniWebView.PageStartedDelegate)arg0.func;
				obj.OnPageStarted += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.PageStartedDelegate ev = (UniWebView.PageStartedDelegate)arg0.func;
				// Removal follows C# delegate rules: it only detaches a handler equal to one
				// previously added, and otherwise leaves the event as it was.
				obj.OnPageStarted -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPageFinished(IntPtr L)
	{
		try
		{
			// Same flow as set_OnPageStarted, with PageFinishedDelegate as the required func type.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageFinished' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.PageFinishedDelegate ev = (UniWebView.PageFinishedDelegate)arg0.func;
				obj.OnPageFinished += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.PageFinishedDelegate ev = (UniWebView.PageFinishedDelegate)arg0.func;
				obj.OnPageFinished -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPageErrorReceived(IntPtr L)
	{
		try
		{
			// Same checks and Add/Sub handling, for the error event.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageErrorReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.PageErrorReceivedDelegate ev = (UniWebView.PageErrorReceivedDelegate)arg0.func;
				obj.OnPageErrorReceived += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.PageErrorReceivedDelegate ev = (UniWebView.PageErrorReceivedDelegate)arg0.func;
				obj.OnPageErrorReceived -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnMessageReceived(IntPtr L)
	{
		try
		{
			// Same flow. func must be a MessageReceivedDelegate.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnMessageReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.MessageReceivedDelegate ev = (UniWebView.MessageReceivedDelegate)arg0.func;
				obj.OnMessageReceived += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.MessageReceivedDelegate ev = (UniWebView.MessageReceivedDelegate)arg0.func;
				obj.OnMessageReceived -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnShouldClose(IntPtr L)
	{
		try
		{
			// Same flow. func must be a ShouldCloseDelegate.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnShouldClose' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.ShouldCloseDelegate ev = (UniWebView.ShouldCloseDelegate)arg0.func;
				obj.OnShouldClose += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.ShouldCloseDelegate ev = (UniWebView.ShouldCloseDelegate)arg0.func;
				obj.OnShouldClose -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnKeyCodeReceived(IntPtr L)
	{
		try
		{
			// Same flow. func must be a KeyCodeReceivedDelegate.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnKeyCodeReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.KeyCodeReceivedDelegate ev = (UniWebView.KeyCodeReceivedDelegate)arg0.func;
				obj.OnKeyCodeReceived += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.KeyCodeReceivedDelegate ev = (UniWebView.KeyCodeReceivedDelegate)arg0.func;
				obj.OnKeyCodeReceived -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnOrientationChanged(IntPtr L)
	{
		try
		{
			// Same flow. func must be an OrientationChangedDelegate.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnOrientationChanged' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.OrientationChangedDelegate ev = (UniWebView.OrientationChangedDelegate)arg0.func;
				obj.OnOrientationChanged += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.OrientationChangedDelegate ev = (UniWebView.OrientationChangedDelegate)arg0.func;
				obj.OnOrientationChanged -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnWebContentProcessTerminated(IntPtr L)
	{
		try
		{
			// Same flow. func must be an OnWebContentProcessTerminatedDelegate.
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnWebContentProcessTerminated' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.OnWebContentProcessTerminatedDelegate ev = (UniWebView.OnWebContentProcessTerminatedDelegate)arg0.func;
				obj.OnWebContentProcessTerminated += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.OnWebContentProcessTerminatedDelegate ev = (UniWebView.OnWebContentProcessTerminatedDelegate)arg0.func;
				obj.OnWebContentProcessTerminated -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The Lua function must be in slot 1 whatever the count. CheckLuaFunction raises if it
			// is missing or of another type, including when the count is 0.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate wraps the function alone. With two or more, slot 2
			// must be a table that is bound into the delegate with the function, and any slots
			// past 2 are ignored.
			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Create(func);
				// The delegate is pushed back as a C# object so Lua can hand it to the matching
				// event setter through an EventObject.
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_OrientationChangedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.OrientationChangedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				// For UniWebView.OrientationChangedDelegate(fn, obj) the count is 2, so obj is
				// checked as a table here and bound with fn.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.OrientationChangedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_KeyCodeReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Same factory shape: the function comes first and an optional table second.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_ShouldCloseDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function in slot 1 is required.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.ShouldCloseDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.ShouldCloseDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_MessageReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Same factory shape, producing a MessageReceivedDelegate.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.MessageReceivedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.MessageReceivedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_PageErrorReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function in slot 1 is required whatever the count.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_PageFinishedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Same factory shape, producing a PageFinishedDelegate.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.PageFinishedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.PageFinishedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UniWebView_PageStartedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function in slot 1 is required. An optional table in slot 2 selects the
			// two-argument Create below.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate ret = DelegateTraits<UniWebView.PageStartedDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateTraits<UniWebView.PageStartedDelegate>.Create(func, self);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
