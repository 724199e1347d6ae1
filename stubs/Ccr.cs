// Stand-in for the message-passing runtime that the proxy imports (Microsoft.Ccr.Core):
// ports are plain in-memory queues, with no dispatcher behind them.
namespace Microsoft.Ccr.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// A queue of messages
    /// </summary>
    public class Port<T>
    {
        private readonly Queue<T> _messages = new Queue<T>();

        /// <summary>
        /// Adds a message to the queue
        /// </summary>
        public void Post(T item)
        {
            _messages.Enqueue(item);
        }

        /// <summary>
        /// Takes the oldest message; false when there is none
        /// </summary>
        public bool Test(out T item)
        {
            return _messages.TryDequeue(out item);
        }
    }

    /// <summary>
    /// One port for each of two message types
    /// </summary>
    public class PortSet<T0, T1>
    {
        public Port<T0> P0 { get; } = new Port<T0>();
        public Port<T1> P1 { get; } = new Port<T1>();

        public void Post(T0 item) { P0.Post(item); }
        public void Post(T1 item) { P1.Post(item); }
    }

    /// <summary>
    /// One port for each of four message types
    /// </summary>
    public class PortSet<T0, T1, T2, T3>
    {
        public Port<T0> P0 { get; } = new Port<T0>();
        public Port<T1> P1 { get; } = new Port<T1>();
        public Port<T2> P2 { get; } = new Port<T2>();
        public Port<T3> P3 { get; } = new Port<T3>();

        public void Post(T0 item) { P0.Post(item); }
        public void Post(T1 item) { P1.Post(item); }
        public void Post(T2 item) { P2.Post(item); }
        public void Post(T3 item) { P3.Post(item); }
    }
}
