namespace LuaFramework {
    /// <summary>
    /// 所有定时驱动对象都要继承这个接口
    /// 定时管理器会驱动每个继承该接口的对象
    /// </summary>
    public interface ITimerBehaviour {
        /// <summary>
        /// Runs on the timer manager's schedule rather than from Unity's Update.
        /// </summary>
        void TimerUpdate();
    }
}
