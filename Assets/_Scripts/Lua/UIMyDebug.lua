-- The debug panel: MyDebug calls UIMyDebug.Open on the six-finger gesture (channel "CeShi").
-- UIMyDebug is the C# panel's class; Open is added to it here.
function UIMyDebug.Open()
    UIMyDebug.OpenUI()
end
