using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UDP_11C_1
{
    class Program
    {
        UdpClient udpClient;
        IPEndPoint iPEndPoint;
        Program()
        {
            this.udpClient = new UdpClient();
            //UDP Client-nek megadjuk az IP-címét és a portot
            this.iPEndPoint = new IPEndPoint(IPAddress.Parse(Environment.GetEnvironmentVariable("UDP_HOST") ?? "172.16.16.2"), 666);
            byte[] bajtok = Encoding.ASCII.GetBytes("java.lang.NullPointerException");
            // The loop ends when standard input ends (ReadLine gives null); until then the tool
            // keeps reading.
            while(true)
            {
                try
                {
                    // An empty line makes Substring throw; the catch below swallows it, so nothing
                    // is sent for that line.
                    string sor = Console.ReadLine();
                    if (sor == null) break;
                    string s = sor.Substring(0, 1);
                    // ASCII turns a non-ASCII character into '?', so each datagram is exactly one
                    // byte.
                    bajtok = Encoding.ASCII.GetBytes(s);
                    //Elküldjük a bajtokat a megadott címre
                    udpClient.Send(bajtok, bajtok.Length, iPEndPoint);
                }
                catch(Exception)
                {
                }
            }
        }
        static void Main(string[] args)
        {
            new Program();
            Console.WriteLine("Nyomj egy gombot a kilépéshez...");
            if (!Console.IsInputRedirected)
                Console.ReadKey();
        }
    }
}
