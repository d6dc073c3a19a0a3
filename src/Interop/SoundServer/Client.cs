/*
 * Discovers sound servers over UDP and exchanges Message packets with them. Start runs Listen on
 * its own thread, which sends a Discover to the address and port in the settings every two
 * seconds, or every twenty once a server is selected, then waits at most that long for a reply. A
 * first Bonjour from a host name is stored with its sender endpoint and a measured response time
 * and raised through NewServerFound, while every other parsed reply goes to MessageReceived. Both
 * tables are keyed by host name, the same name SelectedServer must hold for Send to reach a
 * server.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;

using Zalvozo.MusicPlayer.SoundServer.Protocol;

namespace Zalvozo.MusicPlayer.Interop.SoundServer
{
  class Client
  {
    private const int DISCOVER_INTERVAL_MS = 2000;
    private const int DISCOVER_LATE_FACTOR = 10;

    public event NewServerFoundEvent NewServerFound;
    public event MessageReceivedEvent MessageReceived;

    private UdpClient connector;
    private Thread listener;
    private bool enabled;
    private Dictionary<string, IPEndPoint> serverEndPoints;
    private Dictionary<string, Message> servers;
    private string selectedServer;
    private DateTime lastDiscover;

    public Client()
    {
      this.connector = new UdpClient(); 
      // Receive gives up after a discover interval, so the listener can send the next Discover
      // even when no server answers.
      this.connector.Client.ReceiveTimeout = DISCOVER_INTERVAL_MS;
      this.listener = null;
      this.enabled = false;
      this.serverEndPoints = new Dictionary<string, IPEndPoint>();
      this.servers = new Dictionary<string, Message>();
      // An empty name means no server is selected, which Listen and Send both check.
      this.selectedServer = "";
      // A date far in the past makes the first pass of Listen send a Discover at once.
      this.lastDiscover = new DateTime(1900, 1, 1);
    }

    public string[] Servers
    {
      get
      {
        List<String> srvs = new List<string>();
        foreach (string srv in servers.Keys)
          srvs.Add(srv);
        return srvs.ToArray();
      }
    }

    public string SelectedServer
    {
      get
      {
        return selectedServer;
      }
      set
      {
        selectedServer = value;
      }
    }

    /// <summary>
    /// Reads the stored Bonjour, including the ResponseTime that HandleMessage added; a name never
    /// discovered throws from the dictionary lookup.
    /// </summary>
    public string GetServerDescription(string server)
    {
      Message msg = servers[server];
      string descr = msg["HostName"].ToUpper() + " (" + serverEndPoints[server].ToString() + ")\n";
      descr += "Connected clients: " + msg["ServerClients"] + "\n";
      descr += "Running time: " + msg["ServerTime"] + "\n";
      descr += "Server version: " + msg["ServerVersion"] + "\n";
      descr += "Engine version: " + msg["FmodVersion"] + "\n";
      descr += "Responsiveness: " + msg["ResponseTime"] + "ms";
      return descr;
    }

    public Message GetServerBonjour(string server)
    {
      return servers[server];
    }

    public void Start()
    {
      // A second Start while running does nothing, so only one listener exists.
      if (enabled)
        return;
      enabled = true;
      listener = new Thread(Listen);
      listener.Start();
    }

    public void Stop()
    {
      enabled = false;

      if (listener != null)
      {
        // Interrupt does not end a receive, which gives up within its timeout: the listener is
        // awaited until then, so a new Start never runs beside it.
        listener.Interrupt();
        listener.Join();
        listener = null;
      }
    }

    private void Listen()
    {
      while (enabled)
      {
        try
        {
          if ((DateTime.Now - lastDiscover).TotalMilliseconds > DISCOVER_INTERVAL_MS * (selectedServer != "" ? DISCOVER_LATE_FACTOR : 1))
            SendDiscover();

          IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
          // When the receive times out, its exception is swallowed below and the loop goes round
          // to check enabled and the discover timer again.
          byte[] byteMessage = connector.Receive(ref remoteEP);

          Message message = Message.Parse(byteMessage, byteMessage.Length);
          if (!HandleMessage(message, remoteEP) && MessageReceived != null)
            MessageReceived(remoteEP, message);

        }
        catch (System.Threading.ThreadInterruptedException)
        {
          break;
        }
        catch { }
      }
    }

    private bool HandleMessage(Message message, IPEndPoint remoteEP)
    {
      // Only the first Bonjour per host name is recorded; later ones from the same name return
      // false and reach MessageReceived. ResponseTime is milliseconds since the last Discover, so
      // a reply 35 ms after it is stored as "35".
      if (message.Header == ProtocolHeader.Bonjour && !servers.ContainsKey(message["HostName"]))
      {// Handle server signing
        message["ResponseTime"] = (DateTime.Now - lastDiscover).TotalMilliseconds.ToString("0");
        serverEndPoints.Add(message["HostName"], remoteEP);
        servers.Add(message["HostName"], message);
        if (NewServerFound != null)
          NewServerFound(remoteEP, message["HostName"]);
        return true;
      }
      return false;
    }

    public void Send(Message message, IPEndPoint receiver)
    {
      byte[] byteMessage = message.ToByteArray();
      connector.Send(byteMessage, byteMessage.Length, receiver);
    }

    /// <summary>
    /// With no server selected the message is dropped; a selected name not in the table throws.
    /// </summary>
    public void Send(Message message)
    {
      if (!string.IsNullOrEmpty(selectedServer))
      {
        Send(message, serverEndPoints[selectedServer]);
      }
    }

    private  void SendDiscover()
    {
      lastDiscover = DateTime.Now;
      Send(new Message(ProtocolHeader.Discover), 
        new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.SoundServerAddress), Properties.Settings.Default.SoundServerPort));
    }

    /// <summary>
    /// Splits on colons, dropping empty parts, then reads the first part as an IP address and the
    /// second as a port; extra parts are ignored, and any failure, a null value or a missing port
    /// included, returns null.
    /// </summary>
    public static IPEndPoint StringToEndPoint(string value)
    {
      try
      {
        string[] endPoint = value.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        return new IPEndPoint(
         IPAddress.Parse(endPoint[0]),
         Convert.ToInt32(endPoint[1])
        );
      }
      catch { return null; }
    }
  }
}
