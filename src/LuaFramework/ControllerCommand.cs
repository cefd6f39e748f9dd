/*
 * Base command whose Execute does nothing unless overridden.
 */
namespace LuaFramework {
    public class ControllerCommand : ICommand {
        public ControllerCommand() {

        }
        
        public virtual void Execute(IMessage message) {
        }
    }
}
