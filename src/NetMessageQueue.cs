/*
 * A first-in, first-out queue of NetMessage objects whose push, pop and clear each lock on the
 * instance, so producers and consumers on different threads share it.
 */
using System.Collections.Generic;

public class NetMessageQueue
{
    protected Queue<NetMessage> _queue = new Queue<NetMessage>();

	public NetMessageQueue()
	{
		
	}

    public void push(NetMessage message)
    {
        lock (this)
        {
            _queue.Enqueue(message);
        }
    }
    /// <summary>
    /// Returns false and sets message to null when the queue is empty, instead of letting Dequeue
    /// throw.
    /// </summary>
    public bool pop(out NetMessage message)
    {
        lock (this)
        {
            message = null;

            if (_queue.Count == 0)
            {
                return false;
            }            

            message = _queue.Dequeue();
            return true;
        }
    }

    public void clear()
    {
        lock (this)
        {
            _queue.Clear();
        }
    }

    public bool empty()
    {
        return _queue.Count == 0;
    }
}
