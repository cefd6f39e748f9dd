/*
 * Command contract: Execute receives one IMessage to act on.
 */
namespace LuaFramework {
    public interface ICommand {
        void Execute(IMessage message);
    }
}
