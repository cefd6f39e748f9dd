using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LuaInterface;
using Debugger = LuaInterface.Debugger;

namespace LuaFramework
{
    public class LuaLoader : LuaFileUtils
    {
        ResourceManager m_resMgr;

        /// <summary>
        /// 构造
        /// </summary>
        public LuaLoader()
        {
            instance = this;

            if (AppConst.DevelopMode)
            {
                beZip = false;
            }
            else
            {
#if UNITY_EDITOR
                beZip = false;
#else
                beZip = true;
#endif
            }
        }
        ResourceManager resMgr
        {
            get
            {
                if (m_resMgr == null)
                {
                    m_resMgr = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
                }
                return m_resMgr;
            }
        }

        /// <summary>
        /// 当Lua代码加载器加载代码时,若本地无此脚本文件,则执行此方法
        /// </summary>
        public override byte[] ReadFile(string fileName)
        {
            byte[] ret = null;

            bool readFileFromUnityEditorPath = false;
            if (AppConst.DevelopMode)
            {
                readFileFromUnityEditorPath = true;
            }

            if (readFileFromUnityEditorPath)
            {
                string filePath = FindFile(fileName);

                ret = File.ReadAllBytes(filePath);
            }
            else
            {
                ret = ReadZipFile(fileName);
            }

            return ret;
        }

        /// <summary>
        /// 读取虚拟路径或 
        /// </summary>
        private byte[] ReadZipFile(string fileName)
        {
            if (!fileName.EndsWith(".lua"))
            {
                fileName += ".lua";
            }

            byte[] bytes = null;

            string[] searchPaths = {"Assets/_LuaFramework/Lua/", "Assets/_LuaFramework/ToLua/Lua/", "Assets/_Scripts/Lua/"};
            for (int i = 0; i < searchPaths.Length; i++)
            {
                string filePath = searchPaths[i] + fileName;
                bytes = resMgr.bundleResLoad.GetLuaCodeByFilePath(filePath);
                if(bytes != null)
                    break;
            }
            
            return bytes;
        }

        /// <summary>
        /// 重写调试路径
        ///
        /// 并不是所有路径都会被调用到，不可随意更改～进行unity调试设断点
        ///
        /// </summary>
        public override string GetDebugPath(string fileName)
        {
            bool readFileFromUnityEditorPath = false;
            if (AppConst.DevelopMode)
            {
                readFileFromUnityEditorPath = true;
            }
            string filePath = fileName;
            if (readFileFromUnityEditorPath)
            {
                filePath = FindFile(fileName);

                int idx = filePath.IndexOf("/Assets/");
                int idx2 = idx + "/Assets/".Length;

                filePath = filePath.Remove(0, idx2);
            }
            else
            {
                if (!fileName.EndsWith(".lua"))
                {
                    fileName += ".lua";
                }

                string[] searchPaths = {"Assets/_LuaFramework/Lua/", "Assets/_LuaFramework/ToLua/Lua/", "Assets/_Scripts/Lua/"};
                for (int i = 0; i < searchPaths.Length; i++)
                {
                    string tmppath = searchPaths[i] + fileName;
                    bool result = resMgr.bundleResLoad.IsRealFilePath(tmppath);
                    if (result)
                    {
                        filePath = tmppath;
                        filePath = filePath.Replace("Assets/", string.Empty);
                        break;
                    }
                }
            }

            return filePath;
        }
    }
}
