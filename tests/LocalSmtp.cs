using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace Evvizo.Tests
{
    /// <summary>
    /// Debian's python3-aiosmtpd on 127.0.0.1:8026, the port of the tests' settings: runs the
    /// action while it listens and returns what it received.
    /// </summary>
    internal static class LocalSmtp
    {
        public static string Receive(Action send)
        {
            Process servidor = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:8026")
                { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                for (int i = 0; i < 50; i++)
                    try { new TcpClient("127.0.0.1", 8026).Close(); break; }
                    catch (SocketException) { Thread.Sleep(100); }
                send();
            }
            finally
            {
                Thread.Sleep(500);
                servidor.Kill();
            }
            return servidor.StandardOutput.ReadToEnd();
        }
    }
}
