/*
 * Base view whose OnMessage ignores messages unless overridden.
 */
namespace LuaFramework {
    /// <summary>
    /// 视图层基类
    /// </summary>
    public class View : Base, IView {
        public View() {

        }

        public virtual void OnMessage(IMessage message) {
        }
    }
}
