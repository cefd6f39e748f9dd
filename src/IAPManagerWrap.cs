#region auto generate code
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_EDITOR
using UnityEngine;
using System;
using LuaInterface;
/// <summary>
/// auto generate code
/// </summary>
public class IAPManagerWrap
{
	public static void Register( LuaState L)
	{
		L.BeginClass(typeof( IAPManager), typeof(System.Object)); 
		L.RegFunction("Init", Init);
		L.RegFunction("Buy", Buy);
		L.RegFunction("OnInitializeFailed", OnInitializeFailed);
		L.RegFunction("ProcessPurchase", ProcessPurchase);
		L.RegFunction("OnPurchaseFailed", OnPurchaseFailed);
		L.RegFunction("OnInitialized", OnInitialized);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int Init(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);

			 System.String arg0 = ToLua.CheckString(L, 1);
			IAPManager.Init(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int Buy(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);

			 System.String arg0 = ToLua.CheckString(L, 1);
			IAPManager.Buy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int OnInitializeFailed(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 IAPManager obj = (IAPManager)ToLua.CheckObject<IAPManager>(L, 1);
			 UnityEngine.Purchasing.InitializationFailureReason arg0 = (UnityEngine.Purchasing.InitializationFailureReason)ToLua.CheckObject(L, 2, typeof(UnityEngine.Purchasing.InitializationFailureReason));
			obj.OnInitializeFailed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int ProcessPurchase(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);

			 IAPManager obj = (IAPManager)ToLua.CheckObject<IAPManager>(L, 1);
			 UnityEngine.Purchasing.PurchaseEventArgs arg0 = (UnityEngine.Purchasing.PurchaseEventArgs)ToLua.CheckObject<UnityEngine.Purchasing.PurchaseEventArgs>(L, 2);
			UnityEngine.Purchasing.PurchaseProcessingResult o = obj.ProcessPurchase(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int OnPurchaseFailed(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);

			 IAPManager obj = (IAPManager)ToLua.CheckObject<IAPManager>(L, 1);
			 UnityEngine.Purchasing.Product arg0 = (UnityEngine.Purchasing.Product)ToLua.CheckObject<UnityEngine.Purchasing.Product>(L, 2);
			 UnityEngine.Purchasing.PurchaseFailureReason arg1 = (UnityEngine.Purchasing.PurchaseFailureReason)ToLua.CheckObject(L, 3, typeof(UnityEngine.Purchasing.PurchaseFailureReason));
			obj.OnPurchaseFailed(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute( typeof( LuaCSFunction ) )]
	static int OnInitialized(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);

			 IAPManager obj = (IAPManager)ToLua.CheckObject<IAPManager>(L, 1);
			 UnityEngine.Purchasing.IStoreController arg0 = (UnityEngine.Purchasing.IStoreController)ToLua.CheckObject<UnityEngine.Purchasing.IStoreController>(L, 2);
			 UnityEngine.Purchasing.IExtensionProvider arg1 = (UnityEngine.Purchasing.IExtensionProvider)ToLua.CheckObject<UnityEngine.Purchasing.IExtensionProvider>(L, 3);
			obj.OnInitialized(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
#endif
#endregion
