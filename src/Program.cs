/*
 * Entry point that wires players, playable outputs, controllers and the song list together. Main
 * either forwards a jump-list command to the running copy and quits, or builds the single Program
 * instance, queues any file arguments and runs the main form. The constructor creates the players
 * and the form on the calling thread, then loads fonts, controllers and helper services on a
 * lower-priority thread, and Dispose joins that thread before touching what it built. Form, remote
 * controller and song-list events arrive in the Notify handlers, which fan commands out to every
 * player or playable. Closing the form calls Terminate, which saves settings, disposes and exits.
 */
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
    private static Program mainInstance;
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
        Instance.Enqueue(args, true);
      Run();
    }

    public static void Start()
    {
      // Senza stili visuali la lista a riquadri (Tile) si dispone come a icone grandi
      Application.EnableVisualStyles();
      mainInstance = new Program();
      // The form is created inside the Program constructor, so Initialize can only run after it.
      mainForm.Initialize();
    }

    public static void Run()
    {
      Application.Run(mainForm);
    }

    /// <summary>
    /// Closes the database and the queued worker before Dispose saves settings and stops
    /// controllers and services; Environment.Exit then ends the process whatever threads are still
    /// running.
    /// </summary>
    public static void Terminate()
    {
      Core.Database.Destroy();
      AsynchronousQueuedWorker.Destroy();
      mainInstance.Dispose();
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
      // Only this first player's StreamEnded is handled, so the list advances once however many
      // devices play; it stays at index 0 of players, whose volume Dispose saves.
      main.StreamEnded += NotifyStreamEnded;
      playables.Add((IPlayable)main);
      players.Add(main);
      if (Properties.Settings.Default.MultipleDevice)
      {
        List<string> devices = new List<string>(FmodPlayer.Devices);
        devices.Remove(main.Device);
        foreach (string device in devices) 
        {
          // Every other listed device also gets a player, except those whose name contains "SPD"
          // in any case.
          if (!device.ToUpper().Contains("SPD"))
          {
            IPlayer player = new FmodPlayer(device);
            playables.Add((IPlayable)player);
            players.Add(player);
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
      // The form is also a playable, so it gets every Play sent to the players.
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
        RemoteUdpController remoteController = new RemoteUdpController();
        remoteController.PlayPause += NotifyPlayPause;
        remoteController.SkipNext += NotifySkipNext;
        remoteController.SkipPrevious += NotifySkipPrevious;
        remoteController.VolumeChanged += NotifyVolumeChanged;
        remoteController.BalanceChanged += NotifyBalanceChanged;
        remoteController.CurrentSongRequested += NotifyCurrentSongRequested;
        controllers.Add(remoteController);
        // The remote controller both sends commands and, as a playable, receives each song played.
        playables.Add(remoteController);
      }
    }

    private void InitializeServices()
    {
      services = new List<Process>();
      if (Properties.Settings.Default.ControlEnabled)
      {
        Process bridge = new Process();
        // The jar path is relative, so the working directory is set to the program folder.
        bridge.StartInfo.WorkingDirectory = GetProgramFolder();
        bridge.StartInfo.FileName = "java";
        bridge.StartInfo.Arguments = "-jar services/RemoteControllerBridge.jar";
        bridge.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        // Senza java il ponte non parte, e i sound server si cercano lo stesso
        try
        {
          bridge.Start();
          services.Add(bridge);
        }
        catch { }
      }
      if (Properties.Settings.Default.SoundServerEnabled)
      {
        try
        {
          // A failure in the constructor leaves soundServer null, and the SoundServer property
          // then returns null.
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
      // GetProgramFolder ends with a separator, so the subfolder name is appended directly.
      string[] fonts = Directory.GetFiles(GetProgramFolder() + @"resources\fonts", "*.ttf");
      foreach (string font in fonts)
      {
        fontCollection.AddFontFile(font);
      }
    }

    public static Program Instance
    {
      get
      {
        return mainInstance;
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
        // Matches the exact FmodPlayer type, so the form, the messenger display and the remote
        // controller are left out.
        List<IFmodPlayer> nativePlayers = new List<IFmodPlayer>();
        foreach (IPlayable playable in playables)
          if (playable.GetType().Equals(typeof(FmodPlayer)))
            nativePlayers.Add((IFmodPlayer)playable);
        return nativePlayers;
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
      // The position is kept only when both coordinates are positive, so a window at X 0 or above
      // the screen's top edge leaves the saved one unchanged.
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
      // Each call fills through a new extractor on its own thread; with forceStart, SetWaitAndPlay
      // is called on the list before the fill starts, so it is in place when songs arrive.
      Core.Extractors.Extractor extractor = new Core.Extractors.FileSystemExtractor(songList);
      if (forceStart)
        songList.SetWaitAndPlay();
      extractor.StartFill(filter);
    }

    private void NotifyBalanceChanged(object sender, double value)
    {
      foreach (IPlayer player in players)
        player.Balance = (float)value;
      // The form already shows a change it made, so only changes from other senders are pushed
      // back to it.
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
        // Without a song there is nothing to mark, so the error goes on to the caller.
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
      // The current song is read before SkipNext so the listen count goes to the song that just
      // finished, and only when its binder is exactly MusicDatabaseBinder.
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
      // Folder of the first module of the running assembly, with a trailing separator so callers
      // append names straight on.
      return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + Path.DirectorySeparatorChar;
    }
  }
}
