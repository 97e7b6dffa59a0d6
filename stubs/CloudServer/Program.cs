// Stand-in for the cloud platform (see CloudServer.cs); it is not the platform.
using System;
using System.Threading;

namespace CloudServer
{
    public class Program
    {
        /// <summary>
        /// CloudServer.exe prefix accessId secret, e.g. http://127.0.0.1:8090/ id secret; runs until stopped.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("用法：CloudServer.exe <prefix> <accessId> <secret>");
                return 1;
            }

            CloudServer server = new CloudServer(args[0], args[1], args[2]);
            server.Start();
            Console.WriteLine("CloudServer 已启动：" + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
