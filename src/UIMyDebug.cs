/*
 * A debug panel that is opened and closed through the panel manager by its resource path. Start
 * finds its buttons by fixed child paths and wires them up. The buttons close the panel, load the
 * scene chosen in a dropdown and close all Lua UI, call the Lua helpers for min or max game, and
 * delete all PlayerPrefs. Each Lua function is looked up by name when its button is clicked.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LuaFramework;

public class UIMyDebug : MonoBehaviour
{

    private Button closeBtn;
    private Button gotoBtn;
    private Button minBtn;
    private Button maxBtn;
    private Button cleanBtn;
    static string uiDebugPath = "MyDebug/UIMyDebug";

    public static void OpenUI()
    {
        LuaHelper.GetPanelManager().CreatePanel(uiDebugPath);
    }

    
    public static void CloseUI()
    {
        LuaHelper.GetPanelManager().ClosePanel(uiDebugPath);
    }

    
    void Awake()
    {
        
    }

 
    public string GainFileContent(string FilePath)
    {
        // Reads using the platform default encoding rather than UTF-8.
        return File.ReadAllText(FilePath, System.Text.Encoding.Default);
    }

    void Start()
    {
        // These paths must match the prefab hierarchy exactly. If a child is renamed, Find returns
        // null and GetComponent throws NullReferenceException.
        closeBtn = transform.Find("Panel/CloseBtn").GetComponent<Button>();
        gotoBtn = transform.Find("Panel/LeftPanel/ScenePanel/GotoBtn").GetComponent<Button>();
        minBtn = transform.Find("Panel/LeftPanel/GamePanel/MinBtn").GetComponent<Button>();
        maxBtn = transform.Find("Panel/LeftPanel/GamePanel/MaxBtn").GetComponent<Button>();
        cleanBtn = transform.Find("Panel/LeftPanel/SettingPanel/CleanBtn").GetComponent<Button>();
        MySoundManager.PlaySound("Sounds/CaoZuo/PiPei");
        closeBtn.onClick.AddListener(() => {
            CloseUI();
        });
        gotoBtn.onClick.AddListener(() => {
            Dropdown scenes = transform.Find("Panel/LeftPanel/ScenePanel/Dropdown").GetComponent<Dropdown>();
            string gotoName = string.Empty;
            // The dropdown's option text picks the scene path. Any other text leaves gotoName
            // empty, and the empty name is still passed to LoadSceneAsync.
            switch (scenes.options[scenes.value].text)
            {
                case "Start":
                    gotoName = "_Resources/Scenes/Start/Start";
                    break;
                case "Main":
                    gotoName = "_Resources/Scenes/Main/Main";
                    break;
                case "SiWeiWorld":
                    gotoName = "_Resources/Scenes/Levels/Levels/SiWeiWorld";
                    break;
                default:
                    break;
            }

            LuaHelper.GetResManager().LoadSceneAsync(gotoName, UnityEngine.SceneManagement.LoadSceneMode.Single);
            // After the scene load is requested, every Lua-managed panel is closed through
            // UI.CloseAll.
            LuaInterface.LuaFunction func = LuaHelper.GetLuaManager().GetFunction("UI.CloseAll");
            func.Call();
        });
        minBtn.onClick.AddListener(() => {
            LuaInterface.LuaFunction func = LuaHelper.GetLuaManager().GetFunction("MyUtilEx.AddAllMinGame");
            func.Call();
        });
        maxBtn.onClick.AddListener(() => {
            LuaInterface.LuaFunction func = LuaHelper.GetLuaManager().GetFunction("MyUtilEx.AddAllMaxGame");
            func.Call();
        });
        cleanBtn.onClick.AddListener(() => {
            // Deletes every PlayerPrefs key the app has stored, not only debug settings.
            PlayerPrefs.DeleteAll();
        });
    }
}
