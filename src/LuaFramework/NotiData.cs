/*
 * A plain notification record that pairs an event name with one parameter object, both set by the
 * constructor.
 */
namespace LuaFramework
{
    /// <summary>
    /// 
    /// 通知
    /// 
    /// 
    /// </summary>
    public class NotiData
    {
        public string evName; // 事件名
        public object evParam; // 事件参数

        public NotiData(string name, object param)
        {
            evName = name;
            evParam = param;
        }
    }
}
