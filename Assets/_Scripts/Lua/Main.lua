-- The game's entry script: GameManager runs it once the bundles are ready.
require "UI"
require "UIMyDebug"
print("Main.lua: the game has started")

-- GameManager calls this while it is destroyed, before Lua closes.
function GameOverFun()
    print("Main.lua: game over")
end
