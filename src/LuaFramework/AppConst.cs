/*
 * Holds global settings shared across the framework: mode flags, a debug server address, a timer
 * interval, the target frame rate and the persistent data folder.
 */
using LuaInterface;
using UnityEngine;


namespace LuaFramework
{
    public static class AppConst
    {
        public static bool DevelopMode = false;                          //是否是开发模式
        [NoToLuaAttribute]
        public static bool EditorUseLuaFile = false;  // 是否在编辑器内走lua的源文件路径下直接读取
        public static string DebugServerIP = string.Empty;                //调试模式-IP地址
        public static int TimerInterval = 1;
        public static int GameFrameRate = 30;                            //游戏帧频

        /// <summary>
        /// Runs when AppConst is first used, turning on Lua socket and debugger support.
        /// </summary>
        static AppConst()
        {

             LuaConst.openLuaSocket = true;
             LuaConst.openLuaDebugger = true;
        }
        
        public static string PersistentDataPath
        {
            get
            {
                if (Application.isMobilePlatform)
                {
                    return Application.persistentDataPath;
                }

                // Off mobile platforms, points to a PersistentDataPath folder in the parent of
                // Application.dataPath.
                return Application.dataPath + "/../PersistentDataPath";
            }
        }

    }
}
