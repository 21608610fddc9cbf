using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BRIROVIA.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: private members by name, and the message loop
    /// pumped while waiting.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o is Type ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, All);
                if (m != null) return m.Invoke(o is Type ? null : o, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Pumps messages until the condition holds; false on time-out.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A server on a free loopback port that gives every request this status line and
        /// headers, and the body; its address.</summary>
        public static string Answering(string head, string body)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() =>
            {
                while (true)
                    using (TcpClient c = l.AcceptTcpClient())
                    using (NetworkStream s = c.GetStream())
                    {
                        s.Read(new byte[65536], 0, 65536);
                        byte[] b = Encoding.UTF8.GetBytes(head + "\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body);
                        s.Write(b, 0, b.Length);
                    }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
        }
    }
}
