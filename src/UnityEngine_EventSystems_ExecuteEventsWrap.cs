/*
 * Exposes Unity's ExecuteEvents to Lua through a tolua-style binding. Register builds a static
 * table named ExecuteEvents with seventeen read-only variables and seventeen factory functions.
 * Each variable getter pushes one of the built-in EventFunction delegates that ExecuteEvents keeps
 * for each handler interface, so Lua can hold and pass the stock dispatchers. Each factory turns a
 * Lua function, optionally paired with a table, into a new EventFunction delegate of the matching
 * interface type and pushes it back. Every callback keeps the Lua C-function contract: it reads
 * arguments from the stack, pushes its results, returns how many it pushed, and turns a C#
 * exception into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and no fields, so nothing carries over between calls; each value Lua
/// receives comes straight from ExecuteEvents or from the arguments of that one call.
/// </summary>
public class UnityEngine_EventSystems_ExecuteEventsWrap
{
	/// <summary>
	/// Must run on a LuaState before any script touches ExecuteEvents. The Begin and End calls
	/// bracket the registrations, so every RegVar and RegFunction between them lands in the same
	/// static table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the ExecuteEvents static table; an entry registered before this call or after
		// EndStaticLibs would not be placed in it.
		L.BeginStaticLibs("ExecuteEvents");
		// Passing null as the setter registers a getter only, so scripts can read
		// pointerEnterHandler through get_pointerEnterHandler but there is no setter callback to
		// change it.
		L.RegVar("pointerEnterHandler", get_pointerEnterHandler, null);
		L.RegVar("pointerExitHandler", get_pointerExitHandler, null);
		L.RegVar("pointerDownHandler", get_pointerDownHandler, null);
		L.RegVar("pointerUpHandler", get_pointerUpHandler, null);
		L.RegVar("pointerClickHandler", get_pointerClickHandler, null);
		// The Lua name matches the C# member exactly, so this one has no Handler suffix, unlike
		// the other sixteen variables.
		L.RegVar("initializePotentialDrag", get_initializePotentialDrag, null);
		L.RegVar("beginDragHandler", get_beginDragHandler, null);
		L.RegVar("dragHandler", get_dragHandler, null);
		L.RegVar("endDragHandler", get_endDragHandler, null);
		L.RegVar("dropHandler", get_dropHandler, null);
		L.RegVar("scrollHandler", get_scrollHandler, null);
		L.RegVar("updateSelectedHandler", get_updateSelectedHandler, null);
		L.RegVar("selectHandler", get_selectHandler, null);
		L.RegVar("deselectHandler", get_deselectHandler, null);
		L.RegVar("moveHandler", get_moveHandler, null);
		L.RegVar("submitHandler", get_submitHandler, null);
		L.RegVar("cancelHandler", get_cancelHandler, null);
		// The factory names spell out the generic argument because Lua has no syntax for generic
		// types; a script calls
		// ExecuteEvents.EventFunction_UnityEngine_EventSystems_ICancelHandler(fn) to get an
		// EventFunction<ICancelHandler>.
		L.RegFunction("EventFunction_UnityEngine_EventSystems_ICancelHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_ISubmitHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IMoveHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IDeselectHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_ISelectHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IScrollHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IDropHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IEndDragHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IDragHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IBeginDragHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IPointerClickHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IPointerUpHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IPointerDownHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IPointerExitHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler);
		L.RegFunction("EventFunction_UnityEngine_EventSystems_IPointerEnterHandler", UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler);
		// Closes the table opened above. Lookups in a Lua table don't depend on insertion order,
		// so the factories can be listed in the reverse order of the variables.
		L.EndStaticLibs();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback with the LuaCSFunction signature,
	/// which ahead-of-time compiled platforms need before a static method can be handed to the Lua
	/// runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pointerEnterHandler(IntPtr L)
	{
		try
		{
			// Pushes the delegate Unity uses to call OnPointerEnter on a target; ToLua.Push only
			// wraps the delegate for Lua and does not invoke it.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.pointerEnterHandler);
			// Returning 1 tells Lua that exactly one value, the delegate just pushed, is the
			// result of the read.
			return 1;
		}
		catch (Exception e)
		{
			// Hands the exception to toluaL_exception so it surfaces as a Lua error rather than
			// escaping the native callback, and returns whatever count that call produces.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pointerExitHandler(IntPtr L)
	{
		try
		{
			// The member is read on every access rather than cached here, so Lua sees whatever
			// ExecuteEvents.pointerExitHandler holds at that moment.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.pointerExitHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pointerDownHandler(IntPtr L)
	{
		try
		{
			// Same getter shape as above: one push, one result, and the catch block turns any
			// failure into a Lua error.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pointerUpHandler(IntPtr L)
	{
		try
		{
			// Pushes the pointer-up dispatcher, the delegate that calls OnPointerUp on a handler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pointerClickHandler(IntPtr L)
	{
		try
		{
			// Pushes the click dispatcher; from Lua it is an ordinary value that can be stored or
			// passed back to C#.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_initializePotentialDrag(IntPtr L)
	{
		try
		{
			// Reads initializePotentialDrag, the dispatcher for IInitializePotentialDragHandler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.initializePotentialDrag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beginDragHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnBeginDrag on an IBeginDragHandler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.beginDragHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dragHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher for OnDrag, the per-move step between begin-drag and end-drag.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.dragHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endDragHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnEndDrag.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.endDragHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dropHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnDrop on an IDropHandler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.dropHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnScroll on an IScrollHandler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.scrollHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateSelectedHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher for OnUpdateSelected on an IUpdateSelectedHandler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.updateSelectedHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_selectHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnSelect.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.selectHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_deselectHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnDeselect, the counterpart of selectHandler above.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.deselectHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moveHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnMove on an IMoveHandler.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.moveHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_submitHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnSubmit.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.submitHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cancelHandler(IntPtr L)
	{
		try
		{
			// Pushes the dispatcher that runs OnCancel; it is the last of the seventeen read-only
			// variables.
			ToLua.Push(L, UnityEngine.EventSystems.ExecuteEvents.cancelHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ICancelHandler(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed; that count alone decides below
			// whether a self table is expected.
			int count = LuaDLL.lua_gettop(L);
			// Argument 1 is checked to be a Lua function; a value of another type fails the check,
			// and the error reaches the catch block.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			// With exactly one argument the delegate wraps the function alone. Any other count,
			// three or more included, takes the else branch, where only argument 2 is read and
			// later ones are ignored.
			if (count == 1)
			{
				// DelegateTraits builds a C# EventFunction<ICancelHandler> tied to arg0, so Unity
				// code that expects that delegate type can run the Lua function.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				// Called as (f, t), count is 2 and t must be a table; the check rejects any other
				// value in position 2.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Create(arg0, self) binds the table together with the function, so the resulting
				// delegate carries its own object in Lua method style.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			// Both branches push exactly one delegate, so one result is reported whichever branch
			// ran.
			return 1;
		}
		catch (Exception e)
		{
			// A failed argument check or a failure inside Create ends here, so no delegate is
			// pushed and the count comes from toluaL_exception.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISubmitHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			// Same dispatch as the ICancelHandler factory. For example, (onSubmit) gives count 1
			// and the first branch, while (onSubmit, panel) gives count 2 and needs panel to be a
			// table.
			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>>.Create(arg0, self);
				// The pushed delegate is an EventFunction<ISubmitHandler>, the same delegate type
				// as ExecuteEvents.submitHandler.
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IMoveHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>>.Create(arg0);
				// Pushes an EventFunction<IMoveHandler> built from the single function argument.
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// The table form for IMoveHandler; position 2 must be a table even when more
				// arguments follow.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDeselectHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>>.Create(arg0);
				// Only the generic type argument, IDeselectHandler, differs from the factories
				// above; the argument rules are the same.
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_ISelectHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Produces an EventFunction<ISelectHandler> bound to the given table.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IUpdateSelectedHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Wraps the function as an EventFunction<IUpdateSelectedHandler>.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IScrollHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Wraps the function as an EventFunction<IScrollHandler> with no bound table.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDropHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Binds the function and table into an EventFunction<IDropHandler>.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IEndDragHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Produces an EventFunction<IEndDragHandler>, the same type as endDragHandler
				// above.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IDragHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Produces an EventFunction<IDragHandler> from the lone function argument.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IBeginDragHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Binds the function and table into an EventFunction<IBeginDragHandler>.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IInitializePotentialDragHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// The generic argument here is IInitializePotentialDragHandler, the full interface
				// name, although the matching variable is registered as initializePotentialDrag.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerClickHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Binds the function and table into an EventFunction<IPointerClickHandler>.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerUpHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Wraps the function as an EventFunction<IPointerUpHandler>.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerDownHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Binds the function and table into an EventFunction<IPointerDownHandler>.
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerExitHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Wraps the function as an EventFunction<IPointerExitHandler>.
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_EventSystems_ExecuteEvents_EventFunction_UnityEngine_EventSystems_IPointerEnterHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			// The last factory keeps the same rule: exactly one argument means no self table, and
			// any other count checks position 2 as a table.
			if (count == 1)
			{
				Delegate o = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d = DelegateTraits<UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>>.Create(arg0, self);
				ToLua.Push(L, d);
			}

			// Always one result, the new EventFunction<IPointerEnterHandler>, unless the catch
			// path below runs instead.
			return 1;
		}
		catch (Exception e)
		{
			// Any failure while building the pointer-enter delegate is reported here as a Lua
			// error, and nothing is pushed.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
