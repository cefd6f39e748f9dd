-- The extraction view's script: when persistent storage already holds a finished extraction (the
-- extract.txt that ExtractView writes last), it ends the extraction at once; else it starts copying
-- StreamingAssets to persistent storage, reports each file, and ends the extraction when the last
-- report comes.
ExtractResource = {}

function ExtractResource:Awake(transform)
    self.view = transform:GetComponent(typeof(ExtractView))
end

function ExtractResource:Start()
    if MyUtil.FileExists(LuaFramework.AppConst.PersistentDataPath .. "/" .. ExtractView.ExtractFile) then
        self.view:SetExtractResult(true)
    else
        self.view:StartExtract()
    end
end

function ExtractResource:OnExtract(file, index, count)
    print(string.format("extract: %s (%d/%d)", file, index, count))
    if index == count then
        self.view:SetExtractResult(true)
    end
end

return "ExtractResource"
