/*
 * Contract for handing Action delegates to a queue through Enqueue.
 */
using System;

namespace CI.HttpClient.Core
{
    public interface IDispatcher
    {
        void Enqueue(Action action);
    }
}
