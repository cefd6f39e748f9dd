-- The extraction view's script: it starts copying StreamingAssets to persistent storage, reports
-- each file, and ends the extraction when the last report comes.
ExtractResource = {}

function ExtractResource:Awake(transform)
    self.view = transform:GetComponent(typeof(ExtractView))
end

function ExtractResource:Start()
    self.view:StartExtract()
end

function ExtractResource:OnExtract(file, index, count)
    print(string.format("extract: %s (%d/%d)", file, index, count))
    if index == count then
        self.view:SetExtractResult(true)
    end
end

return "ExtractResource"
