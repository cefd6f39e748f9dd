/*
 * Controller contract that maps message names to command types, binds views to command names,
 * dispatches messages, and removes or tests registrations.
 */
namespace LuaFramework {

    public interface IController {
        void RegisterCommand(string messageName, System.Type commandType);         //注册

        void RegisterViewCommand(IView view, string[] commandNames);

        void ExecuteCommand(IMessage message);                                      //执行

        void RemoveCommand(string messageName);

        void RemoveViewCommand(IView view, string[] commandNames);                  //移除

        bool HasCommand(string messageName);
    }
}
