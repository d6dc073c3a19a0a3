/*
 * Runs the main player window: it shows playback state as an IPlayable and turns buttons, knobs,
 * menus and window messages into IController events rather than driving playback itself.
 * Initialize must run before the window is shown, because it takes the shared song list and first
 * player from Program.Instance, builds the viewers and binders, and hooks Shown, where the taskbar
 * jump list is set up. The section buttons swap the extractor binder that fills
 * imageComboCollection, and the view binder draws the song list into either the list view or the
 * tree view. Long jobs such as copy, sync and file checks go through a queue in batches: only the
 * head runs, the status strip stays visible while work remains, and the progress events are
 * marshalled back to the form's thread. Discovered sound servers become menu items whose devices
 * add or remove RemotePlayer instances in Program.Instance.Players and Playables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;

using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Forms.Components;
using Zalvozo.MusicPlayer.Forms.Viewers;
using Zalvozo.MusicPlayer.Forms.ViewBinders;
using Zalvozo.MusicPlayer.Library;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Properties;
using Zalvozo.MusicPlayer.Threading;

using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace Zalvozo.MusicPlayer.Forms
{
    public partial class FormPlayer : Form, IPlayable, Interop.Controllers.IController
    {
        #region Constructor & Variables area

        /// <summary>
        /// Queue of batch jobs. Index 0 is the job that is running or about to start, and the
        /// others wait behind it. The list is created in Initialize, so no batch method works
        /// before Initialize has run.
        /// </summary>
        private List<AsynchronousProgressAction> batches;
        /// <summary>
        /// Maps each checked device menu item to the RemotePlayer it created, so unchecking the
        /// item finds the same instance to dispose and remove from the program's lists.
        /// </summary>
        private Dictionary<ToolStripMenuItem, RemotePlayer> remotePlayers = new Dictionary<ToolStripMenuItem, RemotePlayer>();

        public FormPlayer()
        {
            // This is a static setting for the process and is set before any control is created.
            // It turns off WinForms' check for controls used from other threads, for every control
            // and not just this form's.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }

        #endregion      

        #region Form events handler

        #region Menus & Buttons

        /// <summary>
        /// The form does not change playback itself: the three transport handlers only raise their
        /// controller event, with this form as the source. Nothing happens when no one subscribes.
        /// The tray menu and WndProc also reach these handlers.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (SkipNext != null) SkipNext(this);
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (PlayPause != null) PlayPause(this);
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            if (SkipPrevious != null) SkipPrevious(this);
        }

        private void buttonSection_Click(object sender, EventArgs e)
        {
            // The designer gives the three section buttons the Tags "0", "1" and "2". The Tag is
            // converted to an int and cast to ExtractorBinders. A value that matches no case makes
            // SetComboBinder return without rebinding.
            ToolStripButton button = (ToolStripButton)sender;
            int filterIndex = Convert.ToInt32(button.Tag);
            SetComboBinder((ViewBinders.ExtractorBinders)filterIndex);
        }

        /// <summary>
        /// Each of the three context menus asks photoViewer to refresh the photo area when it
        /// closes.
        /// </summary>
        private void contextMenuApp_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            photoViewer.Refresh();
        }

        private void contextMenuPhoto_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            photoViewer.Refresh();
        }

        private void contextMenuView_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            photoViewer.Refresh();
        }

        /// <summary>
        /// Builds the caption of the default-copy entry from the last folder name of
        /// DefaultSaveFolder. "D:\Music\Copy\" loses its trailing backslash, and because it is
        /// still longer than 3 characters, only "Copy" is kept, giving "Copia su 'Copy'". A drive
        /// root such as "E:\" becomes "E:", which is kept whole.
        /// </summary>
        private void contextMenuView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string s = Properties.Settings.Default.DefaultSaveFolder;
            if (s[s.Length - 1] == '\\') s = s.Substring(0, s.Length - 1);
            if (s.Length > 3) s = s.Substring(s.LastIndexOf('\\') + 1);
            menuViewCopyDefault.Text = "Copia su '" + s + "'";
        }

        /// <summary>
        /// The status strip's visibility serves as the busy flag. A hidden strip means no batch is
        /// running, so the new job starts at once. Otherwise it waits, and the end or cancel
        /// handler of the running job starts it later.
        /// </summary>
        private void EnqueueBatch(AsynchronousProgressAction progressAction)
        {
            batches.Add(progressAction);

            if (!statusPanel.Visible)
                StartNextBatch();
        }

        private void formPlayer_Resize(object sender, EventArgs e)
        {
            // The splitter fills the client area and leaves room for the status strip only while
            // the strip is visible. With the designer sizes, 431 minus the strip's 23 gives the
            // splitter's 408.
            splitterPanel.Size = new Size(DisplayRectangle.Width, DisplayRectangle.Height - (statusPanel.Visible ? statusPanel.Height : 0));
        }

        private void FormShown(object sender, EventArgs e)
        {
            // Mono places the split panels' windows only when the splitter moves after showing.
            SeparationDistance += 1;
            SeparationDistance -= 1;
            // The taskbar manager and jump list are created only after the window is shown. The
            // application id is the executing assembly's full name.
            windowsTaskbar = Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance;
            windowsTaskbar.ApplicationId = Assembly.GetExecutingAssembly().FullName;
            jumpList = Microsoft.WindowsAPICodePack.Taskbar.JumpList.CreateJumpList();
            // Each of the three user tasks relaunches the entry assembly with /play, /next or
            // /previous and takes its icon from resources\icons under the program folder.
            jumpList.AddUserTasks(new Microsoft.WindowsAPICodePack.Taskbar.IJumpListTask [] {
                new Microsoft.WindowsAPICodePack.Taskbar.JumpListLink(Assembly.GetEntryAssembly().Location, "Play") {
                    IconReference = new Microsoft.WindowsAPICodePack.Shell.IconReference(Program.GetProgramFolder() + @"resources\icons\play.ico", 0), Arguments="/play" 
                }
            });
            jumpList.AddUserTasks(new Microsoft.WindowsAPICodePack.Taskbar.IJumpListTask[] {
                new Microsoft.WindowsAPICodePack.Taskbar.JumpListLink(Assembly.GetEntryAssembly().Location, "Successiva") {
                    IconReference = new Microsoft.WindowsAPICodePack.Shell.IconReference(Program.GetProgramFolder() + @"resources\icons\next.ico", 0), Arguments="/next"
                }
            });
            jumpList.AddUserTasks(new Microsoft.WindowsAPICodePack.Taskbar.IJumpListTask[] {
                new Microsoft.WindowsAPICodePack.Taskbar.JumpListLink(Assembly.GetEntryAssembly().Location, "Precedente") {
                    IconReference = new Microsoft.WindowsAPICodePack.Shell.IconReference(Program.GetProgramFolder() + @"resources\icons\previous.ico", 0),Arguments="/previous"
                }
            });
            // The tasks added above reach the taskbar only when the jump list is refreshed.
            jumpList.Refresh();
        }

        /// <summary>
        /// Clears the preferred album first. Only an album of the Album section, not its "Nuovo
        /// album..." entry or a separator, sets it again. Data[1] holds
        /// the album text; everything from the first "(" on is dropped and the trailing spaces are
        /// trimmed. For example, "Blue (12)" gives "Blue". Data[0] is passed as the second value.
        /// </summary>
        private void imageComboCollection_SelectedIndexChanged(object sender, EventArgs e)
        {
            photoViewer.SetPreferredAlbum("","");
            // The binder test compares exact types. A separator or any non-tile entry in the combo
            // fails the second test and leaves the preferred album cleared.
            if ((extractorBinder.GetType() == typeof(ViewBinders.AlbumExtractorBinder)) && (imageComboCollection.SelectedItem is Zalvozo.MusicPlayer.Forms.Components.ImageComboTileItem))
            {
                string s = ((Zalvozo.MusicPlayer.Forms.Components.ImageComboTileItem)imageComboCollection.SelectedItem).Data[1];
                // A text with no "(" splits into one element, so values[0] is then the whole text.
                string[] values = s.Split('(');
                photoViewer.SetPreferredAlbum(values[0].TrimEnd(), ((Zalvozo.MusicPlayer.Forms.Components.ImageComboTileItem)imageComboCollection.SelectedItem).Data[0]);
            }
        }

        #endregion

        #region Application main events

        public void Initialize()
        {
            // songlist and player must be set before InitializeGraphics, which binds both the
            // combo and the list view to songlist.
            songlist = Program.Instance.Songlist;
            player = Program.Instance.Players[0];
            // Track-bar and position updates come from this subscription to Players[0].
            player.StreamPositionChanged += new StreamPositionChangedEvent(player_StreamPositionChanged);
            batches = new List<AsynchronousProgressAction>();
            InitializeGraphics();
            // FormShown is attached only here, so the taskbar setup runs only for a form that was
            // initialized before it was shown.
            this.Shown += new EventHandler(FormShown);
        }

        private void InitializeGraphics()
        {
            // Restores the window position, size and splitter distance from settings.
            this.Location = Properties.Settings.Default.FormPosition;
            this.Size = Properties.Settings.Default.FormSize;
            this.SeparationDistance = Properties.Settings.Default.FormSeparation;
            // The Trasparence setting is a percentage of transparency, so it is inverted: 30 gives
            // an opacity of 0.7.
            this.Opacity = (100 - Properties.Settings.Default.Trasparence) / 100.0;

            // The strip starts hidden, which marks the batch queue as idle for EnqueueBatch.
            statusPanel.Visible = false;
			// photoViewer must exist before SetComboBinder runs below, because that method clears
			// the preferred album through it. quoteViewer draws on the same picture box and is
			// given photoViewer.
			photoViewer = new PhotoViewer(picturePhoto);
            quoteViewer = new QuoteViewer(picturePhoto,photoViewer);
            // The cast requires the first player to be an FmodPlayer, or it throws.
            spectrumViewer = new SpectrumViewer((FmodPlayer)Program.Instance.Players[0], pictureSpectrum);
            // Registering the viewers as Playables puts them among the objects that other code
            // iterates. The file check, for example, stops each one.
            Program.Instance.Playables.Add(photoViewer);
            Program.Instance.Playables.Add(quoteViewer);
            Program.Instance.Playables.Add(spectrumViewer);
            // The window opens on the Search section, with the flat list view.
            SetComboBinder(ViewBinders.ExtractorBinders.Search);
            SetViewBinder(ViewBinders.ViewBinder.Create(songlist, listViewSongs, ViewBinders.ViewMode.Ungrouped));
            // PlayerVolume is a fraction that the knob shows as a percentage, so 0.75 gives 75.
            knobVolume.Value = (int)(Properties.Settings.Default.PlayerVolume * 100f);
        }

        /// <summary>
        /// Lays out the left panel from its bottom edge upward. With the panel at 306×408, the
        /// track bar goes to y 344, the play button to x 153−17=136, the previous button to
        /// 136−32−4=100, and the balance knob to 100/2−19=31. The volume knob mirrors it at
        /// 306−31−38=237.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            // The photo height is taken from the form's height, not the panel's: a display height
            // of 431 gives 323.
            picturePhoto.Size = new Size(splitterPanel.Panel1.Width - 4, (int)(DisplayRectangle.Height * 3.0f / 4.0f));
            trackPlayer.Width = splitterPanel.Panel1.Width - 2;
            trackPlayer.Location = new Point(2, splitterPanel.Panel1.Height - 64);
            labelPlayerPosition.Location = new Point(6, trackPlayer.Location.Y + 16);
            labelPlayerDuration.Location = new Point(splitterPanel.Panel1.Width - labelPlayerDuration.Width - 2, trackPlayer.Location.Y + 16);
            buttonPlay.Location = new Point(splitterPanel.Panel1.Width / 2 - buttonPlay.Width / 2, splitterPanel.Panel1.Height - 43);
            buttonNext.Location = new Point(buttonPlay.Location.X + buttonPlay.Width + 4, splitterPanel.Panel1.Height - 39);
            buttonPrevious.Location = new Point(buttonPlay.Location.X - buttonPrevious.Width - 4, splitterPanel.Panel1.Height - 39);
            knobBalance.Location = new Point(buttonPrevious.Location.X / 2 - knobBalance.Width / 2, splitterPanel.Panel1.Height - 47);
            labelBalance.Location = new Point(knobBalance.Location.X + 1, knobBalance.Location.Y + knobBalance.Height - 3);
            knobVolume.Location = new Point(splitterPanel.Panel1.Width - knobBalance.Location.X - knobVolume.Width, splitterPanel.Panel1.Height - 47);
            labelVolume.Location = new Point(knobVolume.Location.X + 1, knobVolume.Location.Y + knobVolume.Height - 3);
            // The spectrum fills the gap between the bottom of the photo and the track bar. With
            // the numbers above, its height is 344−2−323−4=15.
            pictureSpectrum.Size = new Size(splitterPanel.Panel1.Width - 20, trackPlayer.Location.Y - picturePhoto.Location.Y - picturePhoto.Size.Height - 4);
            pictureSpectrum.Location = new Point(11, trackPlayer.Location.Y - pictureSpectrum.Height);
            picturePhoto.Invalidate();
            pictureSpectrum.Invalidate();
        }

        private void panelRight_Resize(object sender, EventArgs e)
        {
            // The three section buttons split the strip's width minus 25. With a 201-wide panel,
            // the strip is 195 and each button is (195−25)/3=56.
            toolStripSections.Width = splitterPanel.Panel2.Width - 6;
            buttonPlaylist.Width = (toolStripSections.Width - 25) / 3;
            buttonSearch.Width = (toolStripSections.Width - 25) / 3;
            buttonAlbum.Width = (toolStripSections.Width - 25) / 3;
            imageComboCollection.Width = splitterPanel.Panel2.Width - 6;
            // The 95 pixels taken off the height leave room for the section strip and combo above
            // the list and for the count labels below it.
            listViewSongs.Size = new Size(splitterPanel.Panel2.Width - 6, splitterPanel.Panel2.Height - 95);
            // The tree takes the list's bounds, so switching between the two views keeps the songs
            // in the same place.
            treeViewSongs.Bounds = listViewSongs.Bounds;
            // Tiles span the visible list width, so each song takes one full row of the configured
            // height. Mono's split container passes through a zero-wide panel while it lays out,
            // and a tile needs a positive width.
            listViewSongs.TileSize = new Size(Math.Max(1, listViewSongs.DisplayRectangle.Width), Zalvozo.MusicPlayer.Properties.Settings.Default.UIListRowHeight);
            labelSonglistCount.Location = new Point(labelSonglistCount.Location.X,  listViewSongs.Location.Y + listViewSongs.Height + 1);
            labelSonglistDuration.Location = new Point(splitterPanel.Panel2.Width - labelSonglistDuration.Width - 4,  listViewSongs.Location.Y + listViewSongs.Height + 1);
        }

        private void SetComboBinder(ViewBinders.ExtractorBinders binder)
        {
            // The previous extractor binder is disposed before a new one is chosen.
            if (extractorBinder != null)
                extractorBinder.Dispose();
            // Only an album of the Album section sets the preferred album: leaving it clears it.
            photoViewer.SetPreferredAlbum("", "");

            Core.Extractors.DatabaseExtractor extractor = null;
            switch (binder)
            {
                case ViewBinders.ExtractorBinders.Playlist:
                    extractor = new Core.Extractors.PlaylistExtractor(songlist);
                    extractorBinder = new ViewBinders.PlaylistExtractorBinder();
                    break;
                case ViewBinders.ExtractorBinders.Search:
                    extractor = new Core.Extractors.SearchExtractor(songlist);
                    extractorBinder = new ViewBinders.SearchExtractorBinder();
                    break;
                case ViewBinders.ExtractorBinders.Album:
                    extractor = new Core.Extractors.AlbumExtractor(songlist);
                    extractorBinder = new ViewBinders.AlbumExtractorBinder();
                    break;
                // An unknown section returns here, so songlist is left untouched and no new binder
                // is bound.
                default:
                    return;
            }

            // The list is emptied before binding, so the new section starts with no songs from the
            // previous one.
            songlist.Clear();
            extractorBinder.Bind(extractor, imageComboCollection);
        }


        /// <summary>
        /// Only unsubscribes the old binder; it does not dispose it. menuListViewMode_Click
        /// disposes it before calling here.
        /// </summary>
        private void SetViewBinder(ViewBinders.IViewBinder binder)
        {
            if (viewBinder != null)
                viewBinder.ViewBinderStateChanged -= viewBinder_ViewBinderStateChanged;
            viewBinder = binder;
            // The handler is attached before Bind, so state changes raised while binding already
            // update the labels.
            viewBinder.ViewBinderStateChanged += viewBinder_ViewBinderStateChanged;
            viewBinder.Bind();
        }

        void viewBinder_ViewBinderStateChanged(object sender)
        {
            // Songs and duration are recounted on every binder state change. An empty list shows
            // "0 Songs" and "00:00:00".
            labelSonglistCount.Text = songlist.Count + " Songs";
            TimeSpan songlistDuration = TimeSpan.FromMilliseconds(songlist.TotalDuration);
            // TotalHours is fractional and is truncated, so 1 h 40 min shows as "01:40:00".
            labelSonglistDuration.Text = Math.Truncate(songlistDuration.TotalHours).ToString("00") + ":" + songlistDuration.Minutes.ToString("00") + ":" + songlistDuration.Seconds.ToString("00");
        }

        /// <summary>
        /// Grows or shrinks the window by the strip's height and moves its top the opposite way, so
        /// the bottom edge stays put. Height 470 and top 200 become 493 and 177. Callers show the
        /// strip only while it is hidden, because two calls would grow the window twice.
        /// </summary>
        private void ShowStatus(bool visibility)
        {
            statusPanel.Visible = visibility;
            this.Height = this.Height + ((visibility ? 1 : -1) * statusPanel.Height);
            this.Top = this.Top + ((visibility ? -1 : 1) * statusPanel.Height);
        }

        #endregion

        #region Track management

        /// <summary>
        /// Set from the first Scroll until MouseUp. While it is set, player position updates are
        /// ignored, so the thumb stays where the user drags it.
        /// </summary>
        private bool trackScrolling = false;

        /// <summary>
        /// Passes straight through to the splitter. InitializeGraphics restores it from the
        /// FormSeparation setting.
        /// </summary>
        public Int32 SeparationDistance
        {
            get { return splitterPanel.SplitterDistance; }
            set { splitterPanel.SplitterDistance = value; }
        }

        private void trackPlayer_Scroll(object sender, EventArgs e)
        {
            trackScrolling = true;
        }


        /// <summary>
        /// Track-bar units are 100 ms, so a value of 1234 seeks to 123400 ms. Every player is
        /// moved, including remote ones.
        /// </summary>
        private void trackPlayer_MouseUp(object sender, MouseEventArgs e)
        {
            trackScrolling = false;
            foreach (Players.IPlayer player in Program.Instance.Players)
                player.Position = trackPlayer.Value * 100;
            toolTip.Hide(this);
        }

        private void trackPlayer_MouseMove(object sender, MouseEventArgs e)
        {

            if (trackScrolling)
            {
                // Because the value moves in 100 ms steps, Milliseconds is always a multiple of
                // 100 and its first digit is the tenths. A value of 755 gives 75500 ms, shown as
                // "01:15.5".
                TimeSpan position = TimeSpan.FromMilliseconds(trackPlayer.Value * 100);
                string tooltiptext = Math.Truncate(position.TotalMinutes).ToString("00") + ":" + position.Seconds.ToString("00") + "." + position.Milliseconds.ToString().Substring(0, 1);

                toolTip.Show(tooltiptext, this, new Point(e.X, trackPlayer.Location.Y + 10), 10000);
            }
        }

        #endregion

        #region Application Menus

        private void menuAppSettings_Click(object sender, EventArgs e)
        {
            // Settings, statistics, editors and About all open as non-modal windows that are not
            // tracked, so each click opens another.
            new Forms.FormConfig().Show();
        }

        private void menuAppEqualizer_Click(object sender, EventArgs e)
        {
            // The equalizer opens only when native players exist, and it is given their list.
            if (Program.Instance.NativePlayers.Count > 0)
                new FormEqualizer(Program.Instance.NativePlayers).Show();
        }

        /// <summary>
        /// The two combos are rebuilt from the database every time the submenu opens, so playlists
        /// and albums created since then appear. Selecting index 0 again raises
        /// SelectedIndexChanged, which ignores the placeholder, so rebuilding never adds songs.
        /// </summary>
        private void menuViewAdd_DropDownOpening(object sender, EventArgs e)
        {
            menuViewComboPlaylist.Items.Clear();
            menuViewComboPlaylist.Items.Add("A Playlist...");
            menuViewComboPlaylist.Items.AddRange(Core.Extractors.PlaylistExtractor.GetDatabasePlaylists());
            menuViewComboPlaylist.SelectedIndex = 0;

            menuViewComboAlbum.Items.Clear();
            menuViewComboAlbum.Items.Add("A Album...");
            menuViewComboAlbum.Items.AddRange(Core.Extractors.AlbumExtractor.GetDatabaseAlbums());
            menuViewComboAlbum.SelectedIndex = 0;
        }

        private void menuViewComboPlaylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "A Playlist..." placeholder. Any other entry adds every selected song
            // to the chosen playlist and closes the menu.
            if (menuViewComboPlaylist.SelectedIndex != 0)
            {
                string playlist = (string)menuViewComboPlaylist.SelectedItem;
                foreach (Core.Song song in viewBinder.Selecteds)
                    Core.Database.AddToPlaylist(playlist, song);
                
                contextMenuView.Close();
            }
        }

        private void menuViewAttributes_Click(object sender, EventArgs e)
        {
            // Opens one info window for each selected song.
            foreach (Zalvozo.MusicPlayer.Core.Song song in viewBinder.Selecteds)
            {
                new Forms.FormSongInfo(song).Show();
            }
        }

        private void menuViewComboAlbum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the playlist combo: the "A Album..." placeholder at index 0 does nothing.
            if (menuViewComboAlbum.SelectedIndex != 0)
            {
                string album = (string)menuViewComboAlbum.SelectedItem;
                foreach (Core.Song song in viewBinder.Selecteds)
                    Core.Database.AddToAlbum(album,song);

                contextMenuView.Close();
            }
        }

        private void menuViewPreference_Click(object sender, EventArgs e)
        {
            string itemName = ((ToolStripMenuItem)sender).Name;
            // The star level is the last character of the item's name: menuViewPreference3 gives
            // 3.
            byte preference = Convert.ToByte(itemName.Substring(itemName.Length - 1));
            foreach (Core.Song song in viewBinder.Selecteds)
            {
                song.Preference = preference;
                // Only songs whose binder is exactly MusicDatabaseBinder have the new preference
                // written through it. For other songs, only the in-memory value changes.
                if (song.GetBinder() != null && song.GetBinder().GetType() == typeof(Core.DataBinders.MusicDatabaseBinder))
                    ((Core.DataBinders.MusicDatabaseBinder)song.GetBinder()).UpdatePreferences(song);
            }
        }

        private void menuViewCopyDefault_Click(object sender, EventArgs e)
        {
            // The copy is built without a target path, unlike the folder-browser variant below.
            AsynchronousProgressAction progressAction = new AsynchronousCopyAction(viewBinder.Selecteds);
            EnqueueBatch(progressAction);
        }

        private void menuViewCopyOn_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Cartella di destinazione per la copia di canzoni";
            // Cancelling the folder dialog queues nothing.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                AsynchronousProgressAction progressAction = new AsynchronousCopyAction(viewBinder.Selecteds, folderBrowser.SelectedPath);
                EnqueueBatch(progressAction);
            }
        }

        private void menuListClear_Click(object sender, EventArgs e)
        {
            // Clearing the list runs no confirmation and leaves the files on disk.
            songlist.Clear();
        }

        private void menuListSelectAll_Click(object sender, EventArgs e)
        {
            // Selects only list-view items. The tree view is not touched.
            foreach (ListViewItem item in listViewSongs.Items)
                item.Selected = true;
        }

        private void menuListPlayMode_Click(object sender, EventArgs e)
        {
            // Continua maps to SequentialLoop and Casuale to Random. Any other sender, which means
            // Sequenziale, maps to Sequential. The check marks are then derived from the resulting
            // mode, so exactly one of them is set.
            songlist.PlayMode = (sender == continuaToolStripMenuItem ? PlayMode.SequentialLoop : (sender == casualeToolStripMenuItem ? PlayMode.Random : PlayMode.Sequential));
            sequenzialeToolStripMenuItem.Checked = (songlist.PlayMode == PlayMode.Sequential);
            continuaToolStripMenuItem.Checked = (songlist.PlayMode == PlayMode.SequentialLoop);
            casualeToolStripMenuItem.Checked = (songlist.PlayMode == PlayMode.Random);
        }

        /// <summary>
        /// "Lista" shows the list view; the tree items show the tree grouped their way. The old
        /// binder is disposed before the new one binds.
        /// </summary>
        private void menuListViewMode_Click(object sender, EventArgs e)
        {
            ViewBinders.ViewMode mode = (sender == perArtistaToolStripMenuItem ? ViewBinders.ViewMode.GroupedByArtist :
                (sender == perArtistaEAlbumToolStripMenuItem ? ViewBinders.ViewMode.GroupedByArtistAlbum :
                (sender == perGenereToolStripMenuItem ? ViewBinders.ViewMode.GroupedByGenre : ViewBinders.ViewMode.Ungrouped)));
            // SetViewBinder does not dispose the old binder, so it is disposed here before its
            // replacement binds.
            viewBinder.Dispose();
            listViewSongs.Visible = (mode == ViewBinders.ViewMode.Ungrouped);
            treeViewSongs.Visible = !listViewSongs.Visible;
            // The new binder is built on whichever control was just made visible.
            SetViewBinder(ViewBinders.ViewBinder.Create(songlist, (listViewSongs.Visible ? (Control)listViewSongs : treeViewSongs), mode));
            listaToolStripMenuItem.Checked = (sender == listaToolStripMenuItem);
            perArtistaToolStripMenuItem.Checked = (sender == perArtistaToolStripMenuItem);
            perArtistaEAlbumToolStripMenuItem.Checked = (sender == perArtistaEAlbumToolStripMenuItem);
            perGenereToolStripMenuItem.Checked = (sender == perGenereToolStripMenuItem);
        }

        private void menuViewDeleteFromList_Click(object sender, EventArgs e)
        {
            // Removes the songs from the list only; the files stay on disk.
            foreach (Core.Song song in viewBinder.Selecteds)
            {
                songlist.Remove(song);
            }
        }


        private void menuViewDeleteFile_Click(object sender, EventArgs e)
        {
        	// Unlike the list-only entry, this one also calls Delete on each song, with no
        	// confirmation prompt.
        	foreach (Core.Song song in viewBinder.Selecteds)
            {
        		songlist.Remove(song);
                song.Delete();
            }
        }

        private void statusCancel_Click(object sender, EventArgs e)
        {
            // Cancels the head job. Its handlers are detached before Dispose, so events it raises
            // afterwards no longer reach the form.
            if (batches.Count > 0)
            {
                AsynchronousProgressAction action = batches[0];
                action.ActionStart -= progressAction_ActionStart;
                action.ActionProgress -= progressAction_ActionProgress;
                action.ActionEnded -= progressAction_ActionEnded;

                batches.RemoveAt(0);

                action.Dispose();
            }

            // The taskbar bar is cleared, then the next job starts or, if the queue is empty, the
            // strip is hidden.
            windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.NoProgress);
            if (batches.Count > 0)
                StartNextBatch();
            else
                ShowStatus(false);
        }

        private void progressAction_ActionEnded(object sender)
        {
            // Events can come from a worker thread. Invoke repeats the call on the form's thread
            // with the same sender.
            if (this.InvokeRequired)
                this.Invoke(new ActionEndedEvent(progressAction_ActionEnded), sender);
            else
            {
                // Handling assumes the job that ended is the head of the queue. The head is
                // detached and removed before StartNextBatch, so batches[0] is the next job by
                // then.
                batches[0].ActionStart -= progressAction_ActionStart;
                batches[0].ActionProgress -= progressAction_ActionProgress;
                batches[0].ActionEnded -= progressAction_ActionEnded;

                batches.RemoveAt(0);

                ((AsynchronousProgressAction)sender).Dispose();
                windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.NoProgress);
                if (batches.Count > 0)
                    StartNextBatch();
                else
                    ShowStatus(false);
            }
        }

        /// <summary>
        /// Needs a non-empty queue. The handlers are attached before Start, so the job's first
        /// ActionStart is not missed.
        /// </summary>
        private void StartNextBatch()
        {
            batches[0].ActionStart += progressAction_ActionStart;
            batches[0].ActionProgress += progressAction_ActionProgress;
            batches[0].ActionEnded += progressAction_ActionEnded;
            batches[0].Start();
        }

        private void progressAction_ActionProgress(object sender, Threading.ActionProgressEventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new ActionProgressEvent(progressAction_ActionProgress), sender, e);
            else
            {
                statusLabel.Text = e.CurrentAction;
                // Progress is a 0–100 value: it feeds the strip's bar, and the taskbar receives it
                // out of 100.
                statusProgress.Value = e.Progress;

                windowsTaskbar.SetProgressValue(e.Progress, 100);
            }
        }

        private void progressAction_ActionStart(object sender, ActionStartEventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new ActionStartEvent(progressAction_ActionStart), sender, e);
            else
            {
                // Resets the status strip for the new job and names the job in the cancel entry,
                // for example "Annulla " plus its ActionName.
                statusButton.Image = Properties.Resources.misc;
                statusCancel.Text = "Annulla " + e.ActionName;
                statusLabel.Text = "";
                statusProgress.Value = 0;
                // The strip is shown only when it is hidden, so back-to-back jobs do not grow the
                // window again.
                if (!statusPanel.Visible) ShowStatus(true);

                // The taskbar switches to normal progress at 0 of 100 for the new job.
                windowsTaskbar.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Normal);
                windowsTaskbar.SetProgressValue(0, 100);
            }
        }

        #endregion

        #region Players management

        public void Play()
        {
            // The IPlayable callback without a song only mirrors the first player's pause state on
            // the button and tray entry.
            ShowPaused(player.IsPaused);
        }

        /// <summary>
        /// Sets the button and tray menu to Play while paused, to Pause otherwise.
        /// </summary>
        private void ShowPaused(bool paused)
        {
            buttonPlay.Image = (paused ? Properties.Resources.play : Properties.Resources.pause);
            menuPause.Image = (paused ? Properties.Resources.menu_play : Properties.Resources.menu_pause);
            menuPause.Text = (paused ? "Play" : "Pause");
        }

        public void Stop()
        {
            // Only the button image changes. The tray entry keeps its previous text and image.
            buttonPlay.Image = Properties.Resources.play;
        }

        /// <summary>
        /// A null song marks the end of a list that still holds songs (a cleared list has no end to
        /// reach). When the playlist section is showing the "Casuale" entry, the extractor is
        /// reloaded. The title match is on the exact string. A real song
        /// instead updates the caption and switches the button and the window menu to pause.
        /// </summary>
        public void Play(Core.Song song)
        {
            if (song == null)
            {
                if (songlist.Count > 0 &&
                    extractorBinder.GetType() == typeof(ViewBinders.PlaylistExtractorBinder) &&
                    imageComboCollection.SelectedItem != null &&
                    imageComboCollection.SelectedItem.ToString() == "Casuale")
                    extractorBinder.Reload();
            }
            else
            {
                // The caption takes the form "Title [Artist]", so a song "Blue" by "Kai" shows
                // "Blue [Kai]".
                this.Text = song.Title + " [" + song.Artist + "]";
                ShowPaused(false);
            }
        }

        /// <summary>
        /// Track-bar units are 100 ms. TotalLength 245300 sets Maximum to 2453 and shows "04:05".
        /// Maximum and the duration label change only when the length does. The whole update is
        /// skipped while the user drags the thumb.
        /// </summary>
        private void player_StreamPositionChanged(object sender, Players.StreamPositionChangedEventArgs e)
        {
            if (!trackScrolling)
            {
                if (e.TotalLength / 100 != trackPlayer.Maximum)
                {
                    trackPlayer.Maximum = (int)(e.TotalLength / 100);

                    TimeSpan duration = TimeSpan.FromMilliseconds(e.TotalLength);
                    // TotalMinutes is fractional and is truncated, so 90 s shows as "01:30".
                    labelPlayerDuration.Text = Math.Truncate(duration.TotalMinutes).ToString("00") + ":" + duration.Seconds.ToString("00");
                }
                // A position of 61250 ms puts the thumb at 612 and shows "01:01".
                trackPlayer.Value = (int)(e.CurrentPosition / 100);

                TimeSpan position = TimeSpan.FromMilliseconds(e.CurrentPosition);
                labelPlayerPosition.Text = Math.Truncate(position.TotalMinutes).ToString("00") + ":" + position.Seconds.ToString("00");
            }
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            // Only this message number and message zero are consumed here: neither goes on to
            // base.WndProc, every other message does. Opens contextMenuForm at the
            // cursor, converted to form-relative coordinates by subtracting the form's screen
            // location.
            if (m.Msg == 0x313)
            {
                int x = Cursor.Position.X - Location.X;
                int y = Cursor.Position.Y - Location.Y;
                Point p = new Point(x, y);
                contextMenuForm.Show(this, p);
            }
            else if (m.Msg == Interop.WindowsMessaging.WM_NULL)
            {
                // WM_NULL carries a command in wParam: 0x64 plays or pauses, 0x65 skips forward
                // and 0x66 goes back. Any other wParam does nothing. The handlers receive this
                // form as the sender and null EventArgs.
                switch (m.WParam.ToInt32())
                {
                    case 0x64:
                        buttonPlay_Click(this, null);
                        break;
                    case 0x65:
                        buttonNext_Click(this, null);
                        break;
                    case 0x66:
                        buttonPrevious_Click(this, null);
                        break;

                }
            }
            else
                base.WndProc(ref m);
        }

        #region Menu & buttons event handler

        private void menuAppDbStat_Click(object sender, EventArgs e)
        {
            new FormDbStat().Show();
        }

        /// <summary>
        /// Also runs when the Database parent item itself is clicked. It starts DatabaseFilename as
        /// a separate process and does not wait for it.
        /// </summary>
        private void menuAppDbOpen_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = Properties.Settings.Default.DatabaseFilename;
            proc.Start();
        }

        private void menuAppAlbumEditor_Click(object sender, EventArgs e)
        {
            new FormAlbumEditor().Show();
        }

        private void menuAppPlaylistEditor_Click(object sender, EventArgs e)
        {
            new FormPlaylistEditor().Show();
        }

        private void menuAppAbout_Click(object sender, EventArgs e)
        {
            new FormAbout().Show();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuPause_Click(object sender, EventArgs e)
        {
            // The tray entries forward to the button handlers. Those handlers ignore the sender
            // and only raise the controller event.
            buttonPlay_Click(menuPause, e);
        }

        private void menuNext_Click(object sender, EventArgs e)
        {
            buttonNext_Click(menuNext, e);
        }

        private void menuPrevious_Click(object sender, EventArgs e)
        {
            buttonPrevious_Click(menuPrevious, e);
        }

        private void menuReduce_Click(object sender, EventArgs e)
        {
            // The tray menu minimizes or restores the window through WindowState.
            this.WindowState = FormWindowState.Minimized;
        }

        private void menuRestore_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        private void menuPhotoNext_Click(object sender, EventArgs e)
        {
            // The photo menu delegates to photoViewer: show the next picture, open the manager, or
            // delete the current picture.
            photoViewer.ChangePicture();
        }

        private void menuPhotoManage_Click(object sender, EventArgs e)
        {
            photoViewer.StartManager();
            
        }

        private void menuPhotoDelete_Click(object sender, EventArgs e)
        {
            photoViewer.DeleteCurrent();
        }

        #endregion

        #region Server related

        /// <summary>
        /// The "(nessuno)" placeholder is removed when the first server appears. The server's
        /// Devices entry is split on "|" to give one item per device. Each item's Tag is
        /// "server/index". Discovery calls it from the client's listener thread, so it runs again on
        /// the form's thread, where the menu lives; a server that answers before the window exists
        /// waits for it.
        /// </summary>
        public void SoundServerDiscovered(object sender, string serverName)
        {
            // Polls every 50 ms until the window has a handle, because InvokeRequired and Invoke
            // depend on it.
            while (!this.IsHandleCreated)
                System.Threading.Thread.Sleep(50);
            if (this.InvokeRequired)
            {
                this.Invoke(new Interop.SoundServer.NewServerFoundEvent(SoundServerDiscovered), sender, serverName);
                return;
            }

            // Only the first item is checked for the placeholder. After the first server removes
            // it, later servers append after the existing ones.
            if (menuAppSoundServer.DropDownItems[0].Name == "menuAppSoundServerNone") menuAppSoundServer.DropDownItems.RemoveAt(0);
            ToolStripMenuItem senderItem = new ToolStripMenuItem();
            senderItem.Text = serverName;
            senderItem.Image = Properties.Resources.kmix;
            senderItem.ToolTipText = Program.Instance.SoundServer.GetServerDescription(serverName);

            // A Devices value of "Out|Phones" on server "srv" gives two items, tagged "srv/0" and
            // "srv/1".
            string[] deviceNames = Program.Instance.SoundServer.GetServerBonjour(serverName)["Devices"].Split('|');
            for (int i = 0; i < deviceNames.Length; i++)
            {
                ToolStripMenuItem deviceItem = new ToolStripMenuItem();
                deviceItem.Text = deviceNames[i];
                deviceItem.Tag = serverName + "/" + i;
                deviceItem.Click += new EventHandler(SoundServerItem_Click);
                senderItem.DropDownItems.Add(deviceItem);
            }

            menuAppSoundServer.DropDownItems.Add(senderItem);
        }

        /// <summary>
        /// Checking a device connects a RemotePlayer to its server, which then plays along with the
        /// other players; unchecking it disconnects and drops that player.
        /// </summary>
        void SoundServerItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // The item does not check itself, so the toggle is done here first and its new state
            // chooses connect or disconnect.
            menuItem.Checked = !menuItem.Checked;
            if (menuItem.Checked)
            {
                // The player is built from the server name, which is the part of the Tag before
                // "/".
                RemotePlayer remote = new RemotePlayer(((string)menuItem.Tag).Split('/')[0]);
                remotePlayers.Add(menuItem, remote);
                Program.Instance.Players.Add(remote);
                Program.Instance.Playables.Add(remote);
            }
            else
            {
                // The player found through the map is disposed, then removed from both program
                // lists.
                RemotePlayer remote = remotePlayers[menuItem];
                remotePlayers.Remove(menuItem);
                remote.Dispose();
                Program.Instance.Players.Remove(remote);
                Program.Instance.Playables.Remove(remote);
            }
        }

        #endregion

        #region Asynchronous batches

        private void menuAppDBFileCheck_Click(object sender, EventArgs e)
        {
            // Playback is stopped on every player and view before the check is queued. The prompt
            // warns that music cannot be played while it runs.
            if (MessageBox.Show("Durante la verifica della consistenza dei file non sarà possibile ascoltare musica\nProcedere con l'operazione?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (Players.IPlayable playable in Program.Instance.Playables)
                    playable.Stop();
                AsynchronousProgressAction progressAction = new AsynchronousCheckId3Action();
                EnqueueBatch(progressAction);
            }
        }

        private void menuAppDBNoPhoto_Click(object sender, EventArgs e)
        {
            // The photo check is queued without a prompt and without stopping playback.
            AsynchronousProgressAction progressAction = new AsynchronousHasPhotoAction();
            EnqueueBatch(progressAction);
        }

        private void menuAppSync_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Cartella da sincronizzare con l'archivio";
            // The sync job gets the folder chosen in the dialog; cancelling queues nothing.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                AsynchronousProgressAction progressAction = new AsynchronousSyncAction(folderBrowser.SelectedPath);
                EnqueueBatch(progressAction);
            }
        }

        #endregion

        private void knobVolume_ValueChanged(object sender, EventArgs e)
        {
            // The knob's 0–100 range becomes a 0.0–1.0 volume for VolumeChanged. A value of 50
            // sends 0.5, and the tooltip shows "50%" for one second.
            float val = knobVolume.Value / 100f;
            if (VolumeChanged != null) VolumeChanged(this, val);
            string tooltipText = Convert.ToString(val * 100f) + "%";
            toolTip.Show(tooltipText, this, new Point(knobVolume.Left + 45, knobVolume.Top + 45), 1000);
        }

        private void knobBalance_ValueChanged(object sender, EventArgs e)
        {
            // The knob runs from 0 to 200 with 100 as the centre, which maps to −1.0 to 1.0. A
            // knob value of 70 gives −0.3 and a tooltip of "3 L". A value of 105 gives 0.05, shown
            // as "0" with no side.
            float val = (knobBalance.Value - 100) / 100f;
            if (BalanceChanged != null) BalanceChanged(this, val);
            string tooltipText = Convert.ToString(Math.Truncate(Math.Abs(val * 10f))) + (val <= -0.1 ? " L" : "") + (val >= 0.1 ? " R" : "");
            toolTip.Show(tooltipText, this, new Point(knobBalance.Left - 25, knobBalance.Top + 45), 1000);
        }

        #region IController Members

        /// <summary>
        /// Each of these events that the form raises is tested for null before it is invoked.
        /// </summary>
        public event Interop.Controllers.BalanceChangedEvent BalanceChanged;

        public event Interop.Controllers.CurrentSongRequestedEvent CurrentSongRequested;

        public event Interop.Controllers.PlayPauseEvent PlayPause;

        public event Interop.Controllers.SkipNextEvent SkipNext;

        public event Interop.Controllers.SkipPreviousEvent SkipPrevious;

        public event Interop.Controllers.VolumeChangedEvent VolumeChanged;

        public void SetBalance(double value)
        {
            // Only sentinel values are acted on: MaxValue moves 10 to the right, MinValue moves 10
            // to the left, and 0 centres the knob at 200/2=100. Any other value is ignored.
            if (value == double.MaxValue) knobBalance.Value += 10;
            if (value == double.MinValue) knobBalance.Value -= 10;
            if (value == 0) knobBalance.Value = knobBalance.Maximum / 2;
        }

        public void SetVolume(double value)
        {
            // MaxValue and MinValue step the volume by 5. A value of 0 drops it to the knob's
            // Minimum, which is 0. Other values are ignored.
            if (value == double.MaxValue) knobVolume.Value += 5;
            if (value == double.MinValue) knobVolume.Value -= 5;
            if (value == 0) knobVolume.Value = knobVolume.Minimum;
        }

        #endregion

        #region Variables & controls

        private ImageComboBox imageComboCollection;
        private ContextMenuStrip contextMenuForm;
        private ToolStripMenuItem menuReduce;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuRestore;
        private SortableListView listViewSongs;
        /// <summary>
        /// Players[0], taken in Initialize. Its pause state drives Play(), and its position events
        /// drive the track bar.
        /// </summary>
        private IPlayer player;
        /// <summary>
        /// Draws the song list into the list or tree view. It is replaced only through
        /// SetViewBinder.
        /// </summary>
        private IViewBinder viewBinder;
        /// <summary>
        /// Fills the section combo. Handlers compare its exact type to tell which section is
        /// showing.
        /// </summary>
        private IExtractorBinder extractorBinder;
        private SplitContainer splitterPanel;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TrackBar trackPlayer;
        private System.Windows.Forms.Label labelSonglistDuration;
        private System.Windows.Forms.Label labelSonglistCount;
        private System.Windows.Forms.Label labelBalance;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.Label labelPlayerDuration;
        private Components.Knob knobVolume;
        private Components.Knob knobBalance;
        private SpectrumViewer spectrumViewer;
        private System.Windows.Forms.PictureBox pictureSpectrum;
        private QuoteViewer quoteViewer;
        private System.Windows.Forms.PictureBox picturePhoto;
        private PhotoViewer photoViewer;
        private System.Windows.Forms.ToolStripMenuItem menuPhotoManage;
        private ToolStripMenuItem menuPrevious;
        private ToolStripMenuItem menuNext;
        private ToolStripMenuItem listaToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonSearch;
        private System.Windows.Forms.ToolStripButton buttonPlaylist;
        private System.Windows.Forms.ToolStripButton buttonAlbum;
        private System.Windows.Forms.ToolStrip toolStripSections;
        private FolderBrowserDialog folderBrowser;
        private ToolStripMenuItem menuPause;
        private ToolStripMenuItem menuPhotoNext;
        private ToolStripSeparator toolStripSeparator6;
        private ContextMenuStrip contextMenuView;
        private ContextMenuStrip contextMenuPhoto;
        private ToolStripMenuItem menuViewCopy;
        private ToolStripMenuItem menuViewCopyDefault;
        private ToolStripMenuItem menuViewCopyOn;
        private ToolStripMenuItem menuViewDelete;
        private ToolStripMenuItem menuViewDeleteFromList;
        private ToolStripMenuItem menuViewDeleteFile;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menuViewAttributes;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuViewAdd;
        private ToolStripComboBox menuViewComboPlaylist;
        private ToolStripComboBox menuViewComboAlbum;
        private ToolStripMenuItem listaDiRiproduzioneToolStripMenuItem;
        private ToolStripMenuItem selezionaTutteToolStripMenuItem;
        private ToolStripMenuItem pulisciToolStripMenuItem;
        private ToolStripMenuItem esportaToolStripMenuItem;
        private ToolStripMenuItem ordinaToolStripMenuItem;
        private ToolStripMenuItem alfabeticoToolStripMenuItem;
        private ToolStripMenuItem casualeToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem modalitàToolStripMenuItem;
        private ToolStripMenuItem sequenzialeToolStripMenuItem;
        private ToolStripMenuItem continuaToolStripMenuItem;
        private ToolStripMenuItem casualeToolStripMenuItem;
        private ToolStripMenuItem visualizzazioneToolStripMenuItem;
        private ToolStripMenuItem alberoToolStripMenuItem;
        private ToolStripMenuItem perArtistaToolStripMenuItem;
        private ToolStripMenuItem perArtistaEAlbumToolStripMenuItem;
        private ToolStripMenuItem perGenereToolStripMenuItem;
        private ContextMenuStrip contextMenuApp;
        private ToolStripMenuItem menuAppDb;
        private ToolStripMenuItem menuAppAbout;
        private ToolStripMenuItem menuAppSettings;
        private ToolStripMenuItem menuAppAlbumEditor;
        private ToolStripMenuItem menuAppPlaylistEditor;
        private ToolStripMenuItem menuAppSync;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuViewPreference;
        private ToolStripMenuItem menuViewPreference1;
        private ToolStripMenuItem menuViewPreference2;
        private ToolStripMenuItem menuViewPreference3;
        private ToolStripMenuItem menuViewPreference4;
        private ToolStripMenuItem menuViewPreference5;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private Label labelPlayerPosition;
        private ToolStripMenuItem menuAppDbStat;
        private ToolStripMenuItem menuAppDbBatch;
        private ToolStripMenuItem menuAppDBFileCheck;
        private ToolStripMenuItem menuAppDBNoPhoto;
        private ToolStripMenuItem menuPhotoDelete;
        /// <summary>
        /// Both are assigned in FormShown. The batch handlers use the manager for taskbar progress.
        /// </summary>
        private Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager windowsTaskbar;
        private Microsoft.WindowsAPICodePack.Taskbar.JumpList jumpList;
        private ToolStripMenuItem menuAppStrumenti;
        private ToolStripMenuItem menuAppEqualizer;
        private ToolStripMenuItem effettiToolStripMenuItem;
        private ToolStripMenuItem menuAppSoundServer;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// The program-wide list from Program.Instance, shared with the binders and extractors
        /// built here.
        /// </summary>
        private Core.SongList songlist;
        private ToolStripSeparator menuPhotoSep;
        private TreeView treeViewSongs;
        private ToolStripMenuItem menuAppSoundServerNone;
        private StatusStrip statusPanel;
        private ToolStripSplitButton statusButton;
        private ToolStripMenuItem statusCancel;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar statusProgress;

        #endregion
    }

        #endregion
}
