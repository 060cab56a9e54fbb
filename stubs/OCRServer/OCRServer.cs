// Stand-in for a remote OCR server (the recognition engine is not available here). It serves
// OCRNET.IOCRDispatcher over .NET Remoting (HTTP) on 127.0.0.1 and returns each job's data as its
// result. Usage: OCRServer <port> [pool size] [number of first jobs to turn away as busy]
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Threading;
using OCRNET;

namespace OCRServer
{
    public class OCRDispatcher : MarshalByRefObject, IOCRDispatcher
    {
        readonly int pool;
        int busy, toReject;

        public OCRDispatcher(int pool, int toReject)
        {
            this.pool = pool;
            this.toReject = toReject;
        }

        public ServerStatus GetStatus()
        {
            return new ServerStatus { TotalPool = pool, TotalBusy = busy, QueueLength = new int[3] };
        }

        public byte[] ProcessJob(Priority priority, byte[] data)
        {
            lock (this)
            {
                if (toReject-- > 0 || busy >= pool)
                    throw new RemotingException("Too busy");
                busy++;
            }
            try
            {
                return (byte[])data.Clone();
            }
            finally
            {
                lock (this)
                    busy--;
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            int pool = args.Length > 1 ? int.Parse(args[1]) : 1;
            int reject = args.Length > 2 ? int.Parse(args[2]) : 0;
            IDictionary props = new Hashtable { { "port", port }, { "bindTo", "127.0.0.1" }, { "name", "ocr" } };
            ChannelServices.RegisterChannel(new HttpChannel(props, null, null), false);
            RemotingServices.Marshal(new OCRDispatcher(pool, reject), "OCRDispatcher");
            Console.WriteLine("OCR stand-in listening on http://127.0.0.1:" + port + "/OCRDispatcher");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
