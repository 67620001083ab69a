// Stand-in for the CGI server that 017_part's CgiPost posts its form to, on this machine alone. It takes
// HTTP on 127.0.0.1:8017 (or the port given as argument), where a client reaches it as its proxy
// (http_proxy=http://127.0.0.1:8017), and answers every POST as a CGI script that echoes its form would:
// each posted field as a line name=value, the value URL-encoded, as CgiPost decodes the reply.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

class CgiServer
{
    static void Main(string[] args)
    {
        var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 8017);
        listener.Start();
        Console.WriteLine("CGI stand-in listening on " + listener.LocalEndpoint);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                string request = reader.ReadLine();
                int length = 0;
                for (string line; !string.IsNullOrEmpty(line = reader.ReadLine()); )
                {
                    if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        length = int.Parse(line.Substring(15));
                    if (line.Equals("Expect: 100-continue", StringComparison.OrdinalIgnoreCase))
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                }
                char[] body = new char[length];
                for (int done = 0; done < length; )
                    done += reader.Read(body, done, length - done);
                Console.WriteLine(request);

                var answer = new StringBuilder();
                var form = HttpUtility.ParseQueryString(new string(body));
                foreach (string name in form)
                    answer.Append(name + "=" + HttpUtility.UrlEncode(form[name]) + "\n");
                Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + answer.Length +
                    "\r\nConnection: close\r\n\r\n" + answer);
            }
        }
    }

    static void Write(Stream stream, string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        stream.Write(bytes, 0, bytes.Length);
    }
}
