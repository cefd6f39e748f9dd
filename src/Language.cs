/*
 * Loads the ExcelData/Language text asset once, in the static constructor, into a map from each
 * row's langId to a dictionary of language code to text. GetLangData looks up text by langId and
 * language code. curLang holds the selected code, starts as zhcn, and is changed through
 * SetCurLang.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LuaFramework;
using LitJson;

/// <summary>
/// 多语言接口
/// </summary>
public static class Language
{
    // 当前使用的语言
    public static string curLang = zhcn;

    #region 语言类型定义
    public const string zhcn = "zhcn";          // 简体中文
    public const string zhtw = "zhtw";          // 繁体中文版
    #endregion

    public static Dictionary<string, Dictionary<string, string>> languageData 
         = new Dictionary<string, Dictionary<string, string>>();
    

    static Language()
    {
        TextAsset langAsset = null;
        // The asset is taken inside the callback, so this relies on the callback running before
        // LoadAssetSync returns. Otherwise langAsset is still null on the next line.
        LuaHelper.GetResManager().LoadAssetSync(new string[] { "ExcelData/Language" }, new System.Type[] { typeof(TextAsset) }, (resObjArr) =>
        {
            langAsset = (TextAsset)resObjArr[0];
        });
        string content = Encoding.UTF8.GetString(langAsset.bytes);
        JsonData mainJson = JsonMapper.ToObject(content);
        // Each array element is one row. Its langId field becomes the outer key, and every other
        // field maps a language code to its text. A row without langId is stored under an empty
        // string, and a repeated langId makes Add throw, which fails the whole static constructor.
        for (int i = 0; i < mainJson.Count; i++)
        {
            string langId = string.Empty;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            JsonData elementJson = mainJson[i];
            
            foreach (string key in elementJson.Keys)
            {
                string value = (string)elementJson[key];
                if (key == "langId")
                {
                    langId = value;
                }
                else
                {
                    dic.Add(key, value);
                }
            }
            languageData.Add(langId, dic);
        }
    }

    public static string GetLangData(string langId, string lang)
    {
        Dictionary<string, string> dic = null;
        if (languageData.TryGetValue(langId, out dic))
        {
            string value = string.Empty;
            if (dic.TryGetValue(lang, out value))
            {
                return value;
            }
        }
        // An unknown id or language gives an empty string, never null.
        return string.Empty;
    }


    public static string GetCurLang()
    {
        return curLang;
    }

    public static void SetCurLang(string lang)
    {
        curLang = lang;
    }

}
