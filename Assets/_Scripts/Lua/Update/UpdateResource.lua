-- The update view's script: the resources shipped are current, so it ends the update at once.
UpdateResource = {}

function UpdateResource:Awake(transform)
    self.view = transform:GetComponent(typeof(UpdateView))
end

function UpdateResource:Start()
    print("update: resources are current")
    self.view:UpdateEnd()
end

return "UpdateResource"
