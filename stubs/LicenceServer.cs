// Stand-in for the licence server, which is not rebuilt (README, "Stand-ins"). It listens on
// 127.0.0.1 and refuses every request with "403 Forbidden". The registration request reaches it
// when its Address is the web proxy (Options' proxy setting, or WebRequest.DefaultWebProxy in a test);
// the tests also read the body it was sent.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class LicenceServerStandIn : IDisposable
{
    private readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
    private int m_Requests;
    private string m_LastBody = "";

    public LicenceServerStandIn()
    {
        m_Listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public Uri Address
    {
        get { return new Uri("http://127.0.0.1:" + ((IPEndPoint)m_Listener.LocalEndpoint).Port + "/"); }
    }

    public int Requests
    {
        get { return m_Requests; }
    }

    /// <summary>
    /// The body of the last request it refused.
    /// </summary>
    public string LastBody
    {
        get { return m_LastBody; }
    }

    private void Serve()
    {
        try
        {
            while (true)
            {
                using (TcpClient client = m_Listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // Reads the request head and its body, then refuses it.
                    int length = 0;
                    string line;
                    while ((line = ReadLine(stream)).Length > 0)
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            length = int.Parse(line.Substring(15).Trim());
                        }
                    }
                    byte[] body = new byte[length];
                    int read = 0;
                    for (int n = 1; read < length && n > 0; read += n)
                    {
                        n = stream.Read(body, read, length - read);
                    }
                    m_LastBody = Encoding.UTF8.GetString(body, 0, read);
                    Interlocked.Increment(ref m_Requests);
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 403 Forbidden\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                }
            }
        }
        catch (SocketException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private static string ReadLine(Stream stream)
    {
        StringBuilder line = new StringBuilder();
        int c;
        while ((c = stream.ReadByte()) >= 0 && c != '\n')
        {
            if (c != '\r')
            {
                line.Append((char)c);
            }
        }
        return line.ToString();
    }

    public void Dispose()
    {
        m_Listener.Stop();
    }
}
