-- The panels: the debug panel's Goto button calls UI.CloseAll once the scene load has started.
UI = {}

function UI.CloseAll()
    LuaFramework.LuaHelper.GetPanelManager():CloseAllPanel()
end
