/*
 * Holds one timer's state: its trigger tick, stop and delete flags, owning object and type name.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    //定时器信息
    public class TimerInfo
    {
        public Int64 tick; // 执行触发时间
        public bool stop; //停止
        public bool delete; //删除
        public UnityEngine.Object target; //从属对象
        public String className; //类型名
        /// <summary>
        /// Sets only the owner, the type name and the delete flag; tick stays 0 and stop stays
        /// false until assigned.
        /// </summary>
        public TimerInfo(String className, UnityEngine.Object target)
        {
            this.className = className;
            this.target = target;
            this.delete = false;
        }
    }
}
