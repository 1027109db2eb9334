// Stand-in for the tool's update site, which this machine cannot reach: a small HTTP server on
// 127.0.0.1 that the start command names as the proxy (http_proxy), so that it receives the tool's
// requests with their whole address. It answers Version.txt with the version that it is given and
// the setup program with a placeholder file. It writes its port on the first line of its output.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class UpdateSite
{
    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: mono UpdateSite.exe <version>");
            return 2;
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Console.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string request = reader.ReadLine() ?? "";
                while (!String.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                Console.Error.WriteLine("update site: " + request);
                string[] words = request.Split(' ');
                string address = words.Length > 1 ? words[1] : "";
                string status = "200 OK";
                string body;
                if (address.EndsWith("/Version.txt"))
                {
                    body = args[0];
                }
                else if (address.EndsWith("/QuickBooksConversionToolSetup.exe"))
                {
                    body = "placeholder of the tool's setup program";
                }
                else
                {
                    status = "404 Not Found";
                    body = "";
                }
                byte[] content = Encoding.ASCII.GetBytes(body);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + content.Length
                    + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }
    }
}
