// SOSTITUTO LOCALE di un sound server: un server UDP che risponde a Discover con Bonjour
// (nome, client collegati, tempo di attività, versioni, dispositivi "a|b") dal proprio stato
// reale e conta i client su Connect e Disconnect. Non suona nulla.
// Avvio: mono sound-server.exe [porta, 7802] [nome]. Vedi README.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SoundServer
{
    public class SoundServer
    {
        // Intestazioni del protocollo: un byte, poi il corpo UTF-8 "chiave=valore;"
        private const byte DISCOVER = 0xFA, BONJOUR = 0xFB, CONNECT = 0xFD, DISCONNECT = 0xFE;

        private readonly UdpClient socket;
        private readonly string name;
        private readonly string[] devices = { "Uscita principale", "Cuffie" };
        private readonly HashSet<IPEndPoint> clients = new HashSet<IPEndPoint>();
        private readonly Stopwatch uptime = Stopwatch.StartNew();

        public SoundServer(int port, string name)
        {
            this.name = name;
            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        }

        public static void Main(string[] args)
        {
            SoundServer server = new SoundServer(args.Length > 0 ? int.Parse(args[0]) : 7802, args.Length > 1 ? args[1] : "stanza");
            server.Start();
            Console.WriteLine("Sound server in ascolto; Invio per terminare.");
            Console.ReadLine();
            server.Stop();
        }

        public int Clients
        {
            get { lock (clients) return clients.Count; }
        }

        public void Start()
        {
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            socket.Close();
        }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] message;
                try { message = socket.Receive(ref sender); }
                catch { return; }
                if (message.Length == 0)
                    continue;
                switch (message[0])
                {
                    case DISCOVER:
                        string body = "HostName=" + name + ";ServerClients=" + Clients + ";ServerTime=" + (long)uptime.Elapsed.TotalSeconds +
                            "s;ServerVersion=1.0;FmodVersion=0.4.40;Devices=" + string.Join("|", devices) + ";";
                        byte[] answer = new byte[Encoding.UTF8.GetByteCount(body) + 1];
                        answer[0] = BONJOUR;
                        Encoding.UTF8.GetBytes(body, 0, body.Length, answer, 1);
                        socket.Send(answer, answer.Length, sender);
                        break;
                    case CONNECT:
                        lock (clients) clients.Add(sender);
                        break;
                    case DISCONNECT:
                        lock (clients) clients.Remove(sender);
                        break;
                }
            }
        }
    }
}
