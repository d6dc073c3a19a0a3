using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Text;
using System.Threading;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Threading;
using Zalvozo.MusicPlayer.Interop;
using Zalvozo.MusicPlayer.Interop.Controllers;

namespace Zalvozo.MusicPlayer
{
  class Program : IDisposable
  {
    private List<IController> controllers;
    private PrivateFontCollection fontCollection;
    private static FormPlayer mainForm;
    private static Program mainIstance;
    private List<IPlayable> playables;
    private List<IPlayer> players;
    private List<Process> services;
    private Thread initializeThread;
    private SongList songList;
    private Interop.SoundServer.Client soundServer;

    [STAThread]
    static void Main(string[] args)
    {
      // I comandi della jump list vanno alla copia del programma già in esecuzione
      int command = Array.IndexOf(new string[] { "/play", "/next", "/previous" }, args.Length > 0 ? args[0] : "");
      if (command >= 0)
      {
        Interop.WindowsMessaging.SendMessage(0x64 + command);
        return;
      }
      Start();
      // Tutti i file vanno in lista con un solo riempimento, e il primo parte
      if (args.Length > 0)
        Istance.Enqueue(args, true);
      Run();
    }

    public static void Start()
    {
      // Senza stili visuali la lista a riquadri (Tile) si dispone come a icone grandi
      Application.EnableVisualStyles();
      mainIstance = new Program();
      mainForm.Initialize();
    }

    public static void Run()
    {
      Application.Run(mainForm);
    }

    public static void Terminate()
    {
      Core.Database.Destroy();
      AsynchronousQueuedWorker.Destroy();
      mainIstance.Dispose();
      Environment.Exit(0);
    }

    protected Program()
    {
      InitializePlayer();
      InitializePlayables();
      initializeThread = new Thread(AsyncInitialize);
      initializeThread.Priority = ThreadPriority.BelowNormal;
      initializeThread.Start();
    }

    private void AsyncInitialize()
    {
      InitializeFonts();
      InitializeControllers();
      InitializeServices();
    }

    private void InitializePlayer()
    {
      songList = new SongList();
      songList.CurrentChanged += NotifyCurrentSongChanged;
      players = new List<IPlayer>();
      playables = new List<IPlayable>();
      IPlayer main = new FmodPlayer();
      main.StreamEnded += NotifyStreamEnded;
      playables.Add((IPlayable)main);
      players.Add(main);
      if (Properties.Settings.Default.MultipleDevice)
      {
        List<string> devices = new List<string>(FmodPlayer.Devices);
        devices.Remove(main.Device);
        foreach (string d in devices) 
        {
          if (!d.ToUpper().Contains("SPD"))
          {
            IPlayer p = new FmodPlayer(d);
            playables.Add((IPlayable)p);
            players.Add(p);
          }
        }
      }
    }

    private void InitializePlayables()
    {
      mainForm = new FormPlayer();
      mainForm.PlayPause += NotifyPlayPause;
      mainForm.SkipNext += NotifySkipNext;
      mainForm.SkipPrevious += NotifySkipPrevious;
      mainForm.VolumeChanged += NotifyVolumeChanged;
      mainForm.BalanceChanged += NotifyBalanceChanged;
      mainForm.FormClosed += NotifyFormClosed;
      playables.Add(mainForm);
      if (Properties.Settings.Default.MessengerDisplay)
        playables.Add(new MessengerDisplayer());
    }

    private void InitializeControllers()
    {
      controllers = new List<IController>();
      controllers.Add(mainForm);
      if (Properties.Settings.Default.ControlEnabled)
      {
        RemoteUdpController remoteCntrl = new RemoteUdpController();
        remoteCntrl.PlayPause += NotifyPlayPause;
        remoteCntrl.SkipNext += NotifySkipNext;
        remoteCntrl.SkipPrevious += NotifySkipPrevious;
        remoteCntrl.VolumeChanged += NotifyVolumeChanged;
        remoteCntrl.BalanceChanged += NotifyBalanceChanged;
        remoteCntrl.CurrentSongRequested += NotifyCurrentSongRequested;
        controllers.Add(remoteCntrl);
        playables.Add(remoteCntrl);
      }
    }

    private void InitializeServices()
    {
      services = new List<Process>();
      if (Properties.Settings.Default.ControlEnabled)
      {
        Process rcb = new Process();
        rcb.StartInfo.WorkingDirectory = GetProgramFolder();
        rcb.StartInfo.FileName = "java";
        rcb.StartInfo.Arguments = "-jar services/RemoteControllerBridge.jar";
        rcb.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        // Senza java il ponte non parte, e i sound server si cercano lo stesso
        try
        {
          rcb.Start();
          services.Add(rcb);
        }
        catch { }
      }
      if (Properties.Settings.Default.SoundServerEnabled)
      {
        try
        {
          soundServer = new Interop.SoundServer.Client();
          soundServer.NewServerFound += mainForm.SoundServerDiscovered;
          soundServer.Start();
        }
        catch { }
      }
    }

    private void InitializeFonts()
    {
      fontCollection = new PrivateFontCollection();
      string[] fonts = Directory.GetFiles(GetProgramFolder() + @"resources\fonts", "*.ttf");
      foreach (string font in fonts)
      {
        fontCollection.AddFontFile(font);
      }
    }

    public static Program Istance
    {
      get
      {
        return mainIstance;
      }
    }

    public Core.SongList Songlist
    {
      get
      {
        return songList;
      }
    }

    public List<IPlayer> Players
    {
      get
      {
        return players;
      }
    }

    public List<IFmodPlayer> NativePlayers
    {
      get
      {
        List<IFmodPlayer> nplayers = new List<IFmodPlayer>();
        foreach (IPlayable p in playables)
          if (p.GetType().Equals(typeof(FmodPlayer)))
            nplayers.Add((IFmodPlayer)p);
        return nplayers;
      }
    }

    public List<IPlayable> Playables
    {
      get
      {
        return playables;
      }
    }

    public List<IController> Controllers
    {
      get
      {
        return controllers;
      }
    }

    public List<Process> Services
    {
      get
      {
        return services;
      }
    }

    public System.Drawing.Text.PrivateFontCollection FontCollection
    {
      get
      {
        return fontCollection;
      }
    }

    public Interop.SoundServer.Client SoundServer
    {
      get
      {
        return soundServer;
      }
    }

    public void Dispose()
    {
      // Controlli e servizi esistono solo quando l'avvio in background è finito
      initializeThread.Join();
      if (mainForm.Location.X > 0 && mainForm.Location.Y > 0)
      {
        Properties.Settings.Default.FormPosition = mainForm.Location;
        Properties.Settings.Default.FormSize = mainForm.Size;
      }
      Properties.Settings.Default.FormSeparation = mainForm.SeparationDistance;
      Properties.Settings.Default.PlayerVolume = players[0].Volume;
      Properties.Settings.Default.Save();
      foreach (IDisposable disposer in controllers)
        try { disposer.Dispose(); }
        catch { }
      foreach (Process service in services)
        try { service.Kill(); }
        catch { }
    }

    public void Enqueue(string[] filter, bool forceStart)
    {
      Core.Extractors.Extractor extractor = new Core.Extractors.FileSystemExtractor(songList);
      if (forceStart)
        songList.SetWaitAndPlay();
      extractor.StartFill(filter);
    }

    private void NotifyBalanceChanged(object sender, double value)
    {
      foreach (IPlayer player in players)
        player.Balance = (float)value;
      if (sender != mainForm)
        mainForm.SetBalance(value);
    }

    private void NotifyCurrentSongChanged(object sender, SongListIndexEventArgs e)
    {
      // Una canzone che non si può suonare lo dice alla lista, che la mostra in rosso
      try
      {
        foreach (IPlayable playable in playables)
          if (playable != null)
            playable.Play(e.Song);
      }
      catch (Exception ex)
      {
        if (e.Song == null)
          throw;
        e.Song.NotifyError(ex);
      }
    }

    private void NotifyCurrentSongRequested(object asker, out Song current)
    {
      current = songList.Current;
    }

    private void NotifyFormClosed(object sender, FormClosedEventArgs e)
    {
      Terminate();
    }

    private void NotifyPlayPause(object sender)
    {
      foreach (IPlayable playable in playables)
        playable.Play();
    }

    private void NotifySkipNext(object sender)
    {
      songList.SkipNext();
    }

    private void NotifySkipPrevious(object sender)
    {
      songList.SkipPrevious();
    }

    private void NotifyStreamEnded(object sender)
    {
      Song playing = songList.Current;
      songList.SkipNext();
      if (playing.GetBinder() != null && 
         playing.GetBinder().GetType().Equals(typeof(Core.DataBinders.MusicDatabaseBinder)))
      {
        ((Core.DataBinders.MusicDatabaseBinder)playing.GetBinder()).UpdateListenCount(playing);
      }
    }

    private void NotifyVolumeChanged(object sender, double value)
    {
      foreach (IPlayer player in players)
        player.Volume = (float)value;
      if (sender != mainForm)
        mainForm.SetVolume(value);
    }

    public static string GetProgramFolder()
    {
      return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + Path.DirectorySeparatorChar;
    }
  }
}
