// Stand-in for the native TSDK library that TSDKService talks to, with the game server behind it
// (TsdkServer), in process. A request is the bytes of a marshalled U2T* struct; the server reads
// it at once and queues its answers, which TSDKService takes on its next Update, as the native
// SDK's callbacks would arrive.
using System.Collections.Concurrent;

namespace Tsdk
{
    public static class TsdkNative
    {
        struct Answer
        {
            public int id;
            public byte[] data;
        }

        static readonly ConcurrentQueue<Answer> s_answers = new ConcurrentQueue<Answer>();

        public static void Send(byte[] request)
        {
            TsdkServer.OnRequest(request);
        }

        public static void SendPB(int messageId, byte[] message)
        {
            TsdkServer.OnPBRequest(messageId, message);
        }

        public static bool Receive(out int id, out byte[] data)
        {
            Answer answer;
            if (s_answers.TryDequeue(out answer))
            {
                id = answer.id;
                data = answer.data;
                return true;
            }
            id = 0;
            data = null;
            return false;
        }

        // id: the TSDKMessageEvnet or TSDKToUnity value that the answer goes out as.
        internal static void Queue(int id, byte[] data)
        {
            s_answers.Enqueue(new Answer { id = id, data = data });
        }
    }
}
