namespace Zalvozo.MusicPlayer.Forms
{
    partial class FormPlayer
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlayer));

            this.contextMenuView = new System.Windows.Forms.ContextMenuStrip(this.components);

            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuApp = new System.Windows.Forms.ContextMenuStrip(this.components);

            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusPanel = new System.Windows.Forms.StatusStrip();
            this.statusButton = new System.Windows.Forms.ToolStripSplitButton();

            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuPhoto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuPhotoSep = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuForm = new System.Windows.Forms.ContextMenuStrip(this.components);

            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.splitterPanel = new System.Windows.Forms.SplitContainer();
            this.knobVolume = new Zalvozo.MusicPlayer.Forms.Components.Knob();
            this.labelPlayerDuration = new System.Windows.Forms.Label();
            this.labelPlayerPosition = new System.Windows.Forms.Label();
            this.labelVolume = new System.Windows.Forms.Label();
            this.labelBalance = new System.Windows.Forms.Label();
            this.knobBalance = new Zalvozo.MusicPlayer.Forms.Components.Knob();
            this.trackPlayer = new System.Windows.Forms.TrackBar();
            this.imageComboCollection = new Zalvozo.MusicPlayer.Forms.Components.ImageComboBox();
            this.labelSonglistDuration = new System.Windows.Forms.Label();
            this.labelSonglistCount = new System.Windows.Forms.Label();
            this.toolStripSections = new System.Windows.Forms.ToolStrip();
            this.listViewSongs = new Zalvozo.MusicPlayer.Forms.Components.SortableListView();
            this.treeViewSongs = new System.Windows.Forms.TreeView();
            this.menuAppDb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppDbStat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppDbBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppDBFileCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppDBNoPhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAppPlaylistEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppAlbumEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAppSync = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppStrumenti = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppEqualizer = new System.Windows.Forms.ToolStripMenuItem();
            this.effettiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSoundServer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSoundServerNone = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureSpectrum = new System.Windows.Forms.PictureBox();
            this.picturePhoto = new System.Windows.Forms.PictureBox();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.buttonPlaylist = new System.Windows.Forms.ToolStripButton();
            this.buttonSearch = new System.Windows.Forms.ToolStripButton();
            this.buttonAlbum = new System.Windows.Forms.ToolStripButton();
            this.menuViewCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewCopyDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewCopyOn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewDeleteFromList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewAttributes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewPreference = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewPreference1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewPreference2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewPreference3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewPreference4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewPreference5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewComboPlaylist = new System.Windows.Forms.ToolStripComboBox();
            this.menuViewComboAlbum = new System.Windows.Forms.ToolStripComboBox();
            this.listaDiRiproduzioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionaTutteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pulisciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esportaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordinaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alfabeticoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.casualeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.modalitàToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sequenzialeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continuaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.casualeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizzazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alberoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perArtistaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perArtistaEAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perGenereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPhotoNext = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPhotoDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPhotoManage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPause = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNext = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReduce = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuView.SuspendLayout();
            this.contextMenuApp.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.contextMenuPhoto.SuspendLayout();
            this.contextMenuForm.SuspendLayout();
            this.splitterPanel.Panel1.SuspendLayout();
            this.splitterPanel.Panel2.SuspendLayout();
            this.splitterPanel.SuspendLayout();
            this.trackPlayer.BeginInit();
            this.toolStripSections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuView
            // 
            this.contextMenuView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewCopy,
            this.menuViewDelete,
            this.menuViewAttributes,
            this.toolStripSeparator4,
            this.menuViewPreference,
            this.menuViewAdd,
            this.toolStripSeparator1,
            this.listaDiRiproduzioneToolStripMenuItem});
            this.contextMenuView.Name = "contextMenuView";
            this.contextMenuView.Size = new System.Drawing.Size(170, 148);
            this.contextMenuView.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuView_Closed);
            this.contextMenuView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuView_Opening);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(166, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // contextMenuApp
            // 
            this.contextMenuApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppDb,
            this.menuAppStrumenti,
            this.menuAppSoundServer,
            this.toolStripSeparator3,
            this.menuAppSettings,
            this.menuAppAbout});
            this.contextMenuApp.Name = "contextMenuApp";
            this.contextMenuApp.Size = new System.Drawing.Size(153, 120);
            this.contextMenuApp.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuApp_Closed);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // statusPanel
            // 
            this.statusPanel.GripMargin = new System.Windows.Forms.Padding(0);
            this.statusPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusButton,
            this.statusLabel,
            this.statusProgress});
            this.statusPanel.Location = new System.Drawing.Point(0, 408);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(510, 23);
            this.statusPanel.SizingGrip = false;
            this.statusPanel.TabIndex = 23;
            this.statusPanel.Text = "statusStrip1";
            // 
            // statusButton
            // 
            this.statusButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusCancel});
            this.statusButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusButton.Name = "statusButton";
            this.statusButton.Size = new System.Drawing.Size(16, 21);
            this.statusButton.Text = "toolStripSplitButton1";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(283, 18);
            this.statusLabel.Text = "Copia del file:";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusProgress
            // 
            this.statusProgress.Margin = new System.Windows.Forms.Padding(1, 4, 1, 3);
            this.statusProgress.Name = "statusProgress";
            this.statusProgress.Size = new System.Drawing.Size(184, 16);
            // 
            // contextMenuPhoto
            // 
            this.contextMenuPhoto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPhotoNext,
            this.menuPhotoDelete,
            this.menuPhotoSep,
            this.menuPhotoManage});
            this.contextMenuPhoto.Name = "contextMenuPhoto";
            this.contextMenuPhoto.Size = new System.Drawing.Size(151, 76);
            this.contextMenuPhoto.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuPhoto_Closed);
            // 
            // menuPhotoSep
            // 
            this.menuPhotoSep.Name = "menuPhotoSep";
            this.menuPhotoSep.Size = new System.Drawing.Size(147, 6);
            // 
            // contextMenuForm
            // 
            this.contextMenuForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPause,
            this.menuNext,
            this.menuPrevious,
            this.toolStripSeparator9,
            this.menuReduce,
            this.menuRestore,
            this.toolStripSeparator6,
            this.menuExit});
            this.contextMenuForm.Name = "contextMenuForm";
            this.contextMenuForm.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuForm.Size = new System.Drawing.Size(141, 148);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(137, 6);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(137, 6);
            // 
            // splitterPanel
            // 
            this.splitterPanel.BackColor = System.Drawing.SystemColors.Control;
            this.splitterPanel.Location = new System.Drawing.Point(0, 0);
            this.splitterPanel.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.splitterPanel.Name = "splitterPanel";
            // 
            // splitterPanel.Panel1
            // 
            this.splitterPanel.Panel1.Controls.Add(this.pictureSpectrum);
            this.splitterPanel.Panel1.Controls.Add(this.knobVolume);
            this.splitterPanel.Panel1.Controls.Add(this.labelPlayerDuration);
            this.splitterPanel.Panel1.Controls.Add(this.labelPlayerPosition);
            this.splitterPanel.Panel1.Controls.Add(this.labelVolume);
            this.splitterPanel.Panel1.Controls.Add(this.labelBalance);
            this.splitterPanel.Panel1.Controls.Add(this.picturePhoto);
            this.splitterPanel.Panel1.Controls.Add(this.knobBalance);
            this.splitterPanel.Panel1.Controls.Add(this.buttonPrevious);
            this.splitterPanel.Panel1.Controls.Add(this.buttonNext);
            this.splitterPanel.Panel1.Controls.Add(this.buttonPlay);
            this.splitterPanel.Panel1.Controls.Add(this.trackPlayer);
            this.splitterPanel.Panel1.Resize += new System.EventHandler(this.panelLeft_Resize);
            this.splitterPanel.Panel1MinSize = 200;
            // 
            // splitterPanel.Panel2
            // 
            this.splitterPanel.Panel2.Controls.Add(this.imageComboCollection);
            this.splitterPanel.Panel2.Controls.Add(this.labelSonglistDuration);
            this.splitterPanel.Panel2.Controls.Add(this.labelSonglistCount);
            this.splitterPanel.Panel2.Controls.Add(this.toolStripSections);
            this.splitterPanel.Panel2.Controls.Add(this.listViewSongs);
            this.splitterPanel.Panel2.Controls.Add(this.treeViewSongs);
            this.splitterPanel.Panel2.Resize += new System.EventHandler(this.panelRight_Resize);
            this.splitterPanel.Panel2MinSize = 100;
            this.splitterPanel.Size = new System.Drawing.Size(510, 408);
            this.splitterPanel.SplitterDistance = 306;
            this.splitterPanel.SplitterWidth = 3;
            this.splitterPanel.TabIndex = 0;
            this.splitterPanel.TabStop = false;
            // 
            // knobVolume
            // 
            this.knobVolume.ImeMode = System.Windows.Forms.ImeMode.On;
            this.knobVolume.LargeChange = 10;
            this.knobVolume.Location = new System.Drawing.Point(235, 357);
            this.knobVolume.Maximum = 100;
            this.knobVolume.Minimum = 0;
            this.knobVolume.Name = "knobVolume";
            this.knobVolume.ShowLargeScale = false;
            this.knobVolume.ShowSmallScale = false;
            this.knobVolume.Size = new System.Drawing.Size(38, 38);
            this.knobVolume.SmallChange = 1;
            this.knobVolume.TabIndex = 30;
            this.knobVolume.Value = 50;
            this.knobVolume.ValueChanged += new System.EventHandler(this.knobVolume_ValueChanged);
            // 
            // labelPlayerDuration
            // 
            this.labelPlayerDuration.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPlayerDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelPlayerDuration.Location = new System.Drawing.Point(260, 356);
            this.labelPlayerDuration.Name = "labelPlayerDuration";
            this.labelPlayerDuration.Size = new System.Drawing.Size(42, 10);
            this.labelPlayerDuration.TabIndex = 26;
            this.labelPlayerDuration.Text = "00:00";
            this.labelPlayerDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPlayerPosition
            // 
            this.labelPlayerPosition.AutoSize = true;
            this.labelPlayerPosition.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPlayerPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelPlayerPosition.Location = new System.Drawing.Point(6, 356);
            this.labelPlayerPosition.Name = "labelPlayerPosition";
            this.labelPlayerPosition.Size = new System.Drawing.Size(28, 11);
            this.labelPlayerPosition.TabIndex = 27;
            this.labelPlayerPosition.Text = "00:00";
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelVolume.Location = new System.Drawing.Point(236, 392);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(37, 11);
            this.labelVolume.TabIndex = 33;
            this.labelVolume.Text = "Volume";
            // 
            // labelBalance
            // 
            this.labelBalance.AutoSize = true;
            this.labelBalance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelBalance.Location = new System.Drawing.Point(35, 392);
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Size = new System.Drawing.Size(37, 11);
            this.labelBalance.TabIndex = 32;
            this.labelBalance.Text = "Balance";
            // 
            // knobBalance
            // 
            this.knobBalance.ImeMode = System.Windows.Forms.ImeMode.On;
            this.knobBalance.LargeChange = 10;
            this.knobBalance.Location = new System.Drawing.Point(34, 357);
            this.knobBalance.Maximum = 200;
            this.knobBalance.Minimum = 0;
            this.knobBalance.Name = "knobBalance";
            this.knobBalance.ShowLargeScale = false;
            this.knobBalance.ShowSmallScale = false;
            this.knobBalance.Size = new System.Drawing.Size(38, 38);
            this.knobBalance.SmallChange = 1;
            this.knobBalance.TabIndex = 31;
            this.knobBalance.Value = 100;
            this.knobBalance.ValueChanged += new System.EventHandler(this.knobBalance_ValueChanged);
            // 
            // trackPlayer
            // 
            this.trackPlayer.AutoSize = false;
            this.trackPlayer.LargeChange = 100;
            this.trackPlayer.Location = new System.Drawing.Point(1, 340);
            this.trackPlayer.Maximum = 1;
            this.trackPlayer.Name = "trackPlayer";
            this.trackPlayer.Size = new System.Drawing.Size(305, 20);
            this.trackPlayer.TabIndex = 22;
            this.trackPlayer.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackPlayer.Scroll += new System.EventHandler(this.trackPlayer_Scroll);
            this.trackPlayer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackPlayer_MouseUp);
            this.trackPlayer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackPlayer_MouseMove);
            // 
            // imageComboCollection
            // 
            this.imageComboCollection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.imageComboCollection.DropDownHeight = 278;
            this.imageComboCollection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageComboCollection.FormattingEnabled = true;
            this.imageComboCollection.IntegralHeight = false;
            this.imageComboCollection.ItemHeight = 16;
            this.imageComboCollection.Location = new System.Drawing.Point(0, 57);
            this.imageComboCollection.Name = "imageComboCollection";
            this.imageComboCollection.SecondaryForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.imageComboCollection.Size = new System.Drawing.Size(190, 22);
            this.imageComboCollection.TabIndex = 14;
            this.imageComboCollection.SelectedIndexChanged += new System.EventHandler(this.imageComboCollection_SelectedIndexChanged);
            // 
            // labelSonglistDuration
            // 
            this.labelSonglistDuration.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSonglistDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelSonglistDuration.Location = new System.Drawing.Point(128, 392);
            this.labelSonglistDuration.Name = "labelSonglistDuration";
            this.labelSonglistDuration.Size = new System.Drawing.Size(64, 10);
            this.labelSonglistDuration.TabIndex = 13;
            this.labelSonglistDuration.Text = "00:00:00";
            this.labelSonglistDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSonglistCount
            // 
            this.labelSonglistCount.AutoSize = true;
            this.labelSonglistCount.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSonglistCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelSonglistCount.Location = new System.Drawing.Point(-2, 392);
            this.labelSonglistCount.Name = "labelSonglistCount";
            this.labelSonglistCount.Size = new System.Drawing.Size(38, 11);
            this.labelSonglistCount.TabIndex = 12;
            this.labelSonglistCount.Text = "0 Songs";
            // 
            // toolStripSections
            // 
            this.toolStripSections.AutoSize = false;
            this.toolStripSections.CanOverflow = false;
            this.toolStripSections.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripSections.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSections.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.toolStripSections.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonPlaylist,
            this.buttonSearch,
            this.buttonAlbum});
            this.toolStripSections.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripSections.Location = new System.Drawing.Point(0, 4);
            this.toolStripSections.Name = "toolStripSections";
            this.toolStripSections.Padding = new System.Windows.Forms.Padding(12, 3, 1, 0);
            this.toolStripSections.Size = new System.Drawing.Size(190, 50);
            this.toolStripSections.TabIndex = 10;
            this.toolStripSections.Text = "toolStrip1";
            // 
            // listViewSongs
            // 
            this.listViewSongs.AllowDrop = true;
            this.listViewSongs.AutoArrange = false;
            this.listViewSongs.ContextMenuStrip = this.contextMenuView;
            this.listViewSongs.FullRowSelect = true;
            this.listViewSongs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewSongs.Location = new System.Drawing.Point(0, 82);
            this.listViewSongs.Name = "listViewSongs";
            this.listViewSongs.Size = new System.Drawing.Size(190, 309);
            this.listViewSongs.TabIndex = 11;
            this.listViewSongs.UseCompatibleStateImageBehavior = false;
            this.listViewSongs.View = System.Windows.Forms.View.Tile;
            // 
            // treeViewSongs
            // 
            this.treeViewSongs.Location = new System.Drawing.Point(4, 81);
            this.treeViewSongs.Name = "treeViewSongs";
            this.treeViewSongs.ContextMenuStrip = this.contextMenuView;
            this.treeViewSongs.Size = new System.Drawing.Size(190, 309);
            this.treeViewSongs.TabIndex = 23;
            this.treeViewSongs.Visible = false;
            // 
            // menuAppDb
            // 
            this.menuAppDb.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppPlaylistEditor,
            this.menuAppAlbumEditor,
            this.toolStripSeparator7,
            this.menuAppDbStat,
            this.menuAppDbBatch,
            this.toolStripSeparator8,
            this.menuAppSync});
            this.menuAppDb.Image = global::Zalvozo.MusicPlayer.Properties.Resources.raid;
            this.menuAppDb.Name = "menuAppDb";
            this.menuAppDb.Size = new System.Drawing.Size(152, 22);
            this.menuAppDb.Text = "Database";
            this.menuAppDb.Click += new System.EventHandler(this.menuAppDbOpen_Click);
            // 
            // menuAppDbStat
            // 
            this.menuAppDbStat.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcmpartitions;
            this.menuAppDbStat.Name = "menuAppDbStat";
            this.menuAppDbStat.Size = new System.Drawing.Size(149, 22);
            this.menuAppDbStat.Text = "Statistiche";
            this.menuAppDbStat.Click += new System.EventHandler(this.menuAppDbStat_Click);
            // 
            // menuAppDbBatch
            // 
            this.menuAppDbBatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppDBFileCheck,
            this.menuAppDBNoPhoto});
            this.menuAppDbBatch.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcmsystem;
            this.menuAppDbBatch.Name = "menuAppDbBatch";
            this.menuAppDbBatch.Size = new System.Drawing.Size(149, 22);
            this.menuAppDbBatch.Text = "Batch";
            // 
            // menuAppDBFileCheck
            // 
            this.menuAppDBFileCheck.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcmsystem;
            this.menuAppDBFileCheck.Name = "menuAppDBFileCheck";
            this.menuAppDBFileCheck.Size = new System.Drawing.Size(204, 22);
            this.menuAppDBFileCheck.Text = "Verifica consistenza files";
            this.menuAppDBFileCheck.Click += new System.EventHandler(this.menuAppDBFileCheck_Click);
            // 
            // menuAppDBNoPhoto
            // 
            this.menuAppDBNoPhoto.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcmsystem;
            this.menuAppDBNoPhoto.Name = "menuAppDBNoPhoto";
            this.menuAppDBNoPhoto.Size = new System.Drawing.Size(204, 22);
            this.menuAppDBNoPhoto.Text = "Ricerca artisti senza foto";
            this.menuAppDBNoPhoto.Click += new System.EventHandler(this.menuAppDBNoPhoto_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(146, 6);
            // 
            // menuAppPlaylistEditor
            // 
            this.menuAppPlaylistEditor.Image = global::Zalvozo.MusicPlayer.Properties.Resources.sound;
            this.menuAppPlaylistEditor.Name = "menuAppPlaylistEditor";
            this.menuAppPlaylistEditor.Size = new System.Drawing.Size(149, 22);
            this.menuAppPlaylistEditor.Text = "Editor playlist";
            this.menuAppPlaylistEditor.Click += new System.EventHandler(this.menuAppPlaylistEditor_Click);
            // 
            // menuAppAlbumEditor
            // 
            this.menuAppAlbumEditor.Image = global::Zalvozo.MusicPlayer.Properties.Resources.sound;
            this.menuAppAlbumEditor.Name = "menuAppAlbumEditor";
            this.menuAppAlbumEditor.Size = new System.Drawing.Size(149, 22);
            this.menuAppAlbumEditor.Text = "Editor albums";
            this.menuAppAlbumEditor.Click += new System.EventHandler(this.menuAppAlbumEditor_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(146, 6);
            // 
            // menuAppSync
            // 
            this.menuAppSync.Image = global::Zalvozo.MusicPlayer.Properties.Resources.reload;
            this.menuAppSync.Name = "menuAppSync";
            this.menuAppSync.Size = new System.Drawing.Size(149, 22);
            this.menuAppSync.Text = "Sincronizza";
            this.menuAppSync.Click += new System.EventHandler(this.menuAppSync_Click);
            // 
            // menuAppStrumenti
            // 
            this.menuAppStrumenti.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppEqualizer,
            this.effettiToolStripMenuItem});
            this.menuAppStrumenti.Image = global::Zalvozo.MusicPlayer.Properties.Resources.misc;
            this.menuAppStrumenti.Name = "menuAppStrumenti";
            this.menuAppStrumenti.Size = new System.Drawing.Size(152, 22);
            this.menuAppStrumenti.Text = "Strumenti";
            // 
            // menuAppEqualizer
            // 
            this.menuAppEqualizer.Image = global::Zalvozo.MusicPlayer.Properties.Resources.artsbuilder;
            this.menuAppEqualizer.Name = "menuAppEqualizer";
            this.menuAppEqualizer.Size = new System.Drawing.Size(159, 22);
            this.menuAppEqualizer.Text = "Equalizzatore";
            this.menuAppEqualizer.Click += new System.EventHandler(this.menuAppEqualizer_Click);
            // 
            // effettiToolStripMenuItem
            // 
            this.effettiToolStripMenuItem.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcmsystem;
            this.effettiToolStripMenuItem.Name = "effettiToolStripMenuItem";
            this.effettiToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.effettiToolStripMenuItem.Text = "Effetti";
            // 
            // menuAppSoundServer
            // 
            this.menuAppSoundServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppSoundServerNone});
            this.menuAppSoundServer.Image = global::Zalvozo.MusicPlayer.Properties.Resources.server;
            this.menuAppSoundServer.Name = "menuAppSoundServer";
            this.menuAppSoundServer.Size = new System.Drawing.Size(159, 22);
            this.menuAppSoundServer.Text = "Sound Servers";
            // 
            // menuAppSoundServerNone
            // 
            this.menuAppSoundServerNone.Enabled = false;
            this.menuAppSoundServerNone.Name = "menuAppSoundServerNone";
            this.menuAppSoundServerNone.Size = new System.Drawing.Size(152, 22);
            this.menuAppSoundServerNone.Text = "(nessuno)";
            // 
            // menuAppSettings
            // 
            this.menuAppSettings.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcontrol;
            this.menuAppSettings.Name = "menuAppSettings";
            this.menuAppSettings.Size = new System.Drawing.Size(152, 22);
            this.menuAppSettings.Text = "Impostazioni";
            this.menuAppSettings.Click += new System.EventHandler(this.menuAppSettings_Click);
            // 
            // menuAppAbout
            // 
            this.menuAppAbout.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kteatime;
            this.menuAppAbout.Name = "menuAppAbout";
            this.menuAppAbout.Size = new System.Drawing.Size(152, 22);
            this.menuAppAbout.Text = "About";
            this.menuAppAbout.Click += new System.EventHandler(this.menuAppAbout_Click);
            // 
            // pictureSpectrum
            // 
            this.pictureSpectrum.Location = new System.Drawing.Point(10, 305);
            this.pictureSpectrum.Name = "pictureSpectrum";
            this.pictureSpectrum.Size = new System.Drawing.Size(288, 35);
            this.pictureSpectrum.TabIndex = 28;
            this.pictureSpectrum.TabStop = false;
            // 
            // picturePhoto
            // 
            this.picturePhoto.ContextMenuStrip = this.contextMenuPhoto;
            this.picturePhoto.Location = new System.Drawing.Point(2, 2);
            this.picturePhoto.Name = "picturePhoto";
            this.picturePhoto.Size = new System.Drawing.Size(302, 300);
            this.picturePhoto.TabIndex = 29;
            this.picturePhoto.TabStop = false;
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrevious.Image")));
            this.buttonPrevious.Location = new System.Drawing.Point(101, 365);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(32, 26);
            this.buttonPrevious.TabIndex = 25;
            this.toolTip.SetToolTip(this.buttonPrevious, "Precedente");
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
            this.buttonNext.Location = new System.Drawing.Point(173, 365);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(32, 26);
            this.buttonNext.TabIndex = 24;
            this.toolTip.SetToolTip(this.buttonNext, "Successiva");
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlay.Image")));
            this.buttonPlay.Location = new System.Drawing.Point(136, 361);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(34, 34);
            this.buttonPlay.TabIndex = 23;
            this.toolTip.SetToolTip(this.buttonPlay, "Play / Pause");
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonPlaylist
            // 
            this.buttonPlaylist.AutoSize = false;
            this.buttonPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonPlaylist.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bar_playlist;
            this.buttonPlaylist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonPlaylist.Name = "buttonPlaylist";
            this.buttonPlaylist.Size = new System.Drawing.Size(55, 44);
            this.buttonPlaylist.Tag = "0";
            this.buttonPlaylist.ToolTipText = "Playlist";
            this.buttonPlaylist.Click += new System.EventHandler(this.buttonSection_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.AutoSize = false;
            this.buttonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSearch.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bar_search;
            this.buttonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(55, 44);
            this.buttonSearch.Tag = "1";
            this.buttonSearch.ToolTipText = "Cerca";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSection_Click);
            // 
            // buttonAlbum
            // 
            this.buttonAlbum.AutoSize = false;
            this.buttonAlbum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAlbum.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bar_album;
            this.buttonAlbum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAlbum.Name = "buttonAlbum";
            this.buttonAlbum.Size = new System.Drawing.Size(55, 44);
            this.buttonAlbum.Tag = "2";
            this.buttonAlbum.ToolTipText = "Album";
            this.buttonAlbum.Click += new System.EventHandler(this.buttonSection_Click);
            // 
            // menuViewCopy
            // 
            this.menuViewCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewCopyDefault,
            this.menuViewCopyOn});
            this.menuViewCopy.Image = global::Zalvozo.MusicPlayer.Properties.Resources.folder_outbox;
            this.menuViewCopy.Name = "menuViewCopy";
            this.menuViewCopy.Size = new System.Drawing.Size(169, 22);
            this.menuViewCopy.Text = "Copia";
            // 
            // menuViewCopyDefault
            // 
            this.menuViewCopyDefault.Image = global::Zalvozo.MusicPlayer.Properties.Resources.ipod;
            this.menuViewCopyDefault.Name = "menuViewCopyDefault";
            this.menuViewCopyDefault.Size = new System.Drawing.Size(168, 22);
            this.menuViewCopyDefault.Text = "Copia su";
            this.menuViewCopyDefault.Click += new System.EventHandler(this.menuViewCopyDefault_Click);
            // 
            // menuViewCopyOn
            // 
            this.menuViewCopyOn.Image = global::Zalvozo.MusicPlayer.Properties.Resources.folder_red;
            this.menuViewCopyOn.Name = "menuViewCopyOn";
            this.menuViewCopyOn.Size = new System.Drawing.Size(168, 22);
            this.menuViewCopyOn.Text = "Seleziona cartella";
            this.menuViewCopyOn.Click += new System.EventHandler(this.menuViewCopyOn_Click);
            // 
            // menuViewDelete
            // 
            this.menuViewDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewDeleteFromList,
            this.menuViewDeleteFile});
            this.menuViewDelete.Image = global::Zalvozo.MusicPlayer.Properties.Resources.messagebox_critical;
            this.menuViewDelete.Name = "menuViewDelete";
            this.menuViewDelete.Size = new System.Drawing.Size(169, 22);
            this.menuViewDelete.Text = "Elimina";
            // 
            // menuViewDeleteFromList
            // 
            this.menuViewDeleteFromList.Image = global::Zalvozo.MusicPlayer.Properties.Resources.file_broken;
            this.menuViewDeleteFromList.Name = "menuViewDeleteFromList";
            this.menuViewDeleteFromList.Size = new System.Drawing.Size(193, 22);
            this.menuViewDeleteFromList.Text = "Da lista di riproduzione";
            this.menuViewDeleteFromList.Click += new System.EventHandler(this.menuViewDeleteFromList_Click);
            // 
            // menuViewDeleteFile
            // 
            this.menuViewDeleteFile.Image = global::Zalvozo.MusicPlayer.Properties.Resources.cancel;
            this.menuViewDeleteFile.Name = "menuViewDeleteFile";
            this.menuViewDeleteFile.Size = new System.Drawing.Size(193, 22);
            this.menuViewDeleteFile.Text = "Dal disco";
            this.menuViewDeleteFile.Click += new System.EventHandler(this.menuViewDeleteFile_Click);
            // 
            // menuViewAttributes
            // 
            this.menuViewAttributes.Image = global::Zalvozo.MusicPlayer.Properties.Resources.piano;
            this.menuViewAttributes.Name = "menuViewAttributes";
            this.menuViewAttributes.Size = new System.Drawing.Size(169, 22);
            this.menuViewAttributes.Text = "Attributi";
            this.menuViewAttributes.Click += new System.EventHandler(this.menuViewAttributes_Click);
            // 
            // menuViewPreference
            // 
            this.menuViewPreference.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewPreference1,
            this.menuViewPreference2,
            this.menuViewPreference3,
            this.menuViewPreference4,
            this.menuViewPreference5});
            this.menuViewPreference.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bookmark;
            this.menuViewPreference.Name = "menuViewPreference";
            this.menuViewPreference.Size = new System.Drawing.Size(169, 22);
            this.menuViewPreference.Text = "Preferenza";
            // 
            // menuViewPreference1
            // 
            this.menuViewPreference1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuViewPreference1.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.menuViewPreference1.ForeColor = System.Drawing.Color.Tomato;
            this.menuViewPreference1.Name = "menuViewPreference1";
            this.menuViewPreference1.Size = new System.Drawing.Size(156, 22);
            this.menuViewPreference1.Text = "«";
            this.menuViewPreference1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.menuViewPreference1.Click += new System.EventHandler(this.menuViewPreference_Click);
            // 
            // menuViewPreference2
            // 
            this.menuViewPreference2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuViewPreference2.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.menuViewPreference2.ForeColor = System.Drawing.Color.Tomato;
            this.menuViewPreference2.Name = "menuViewPreference2";
            this.menuViewPreference2.Size = new System.Drawing.Size(156, 22);
            this.menuViewPreference2.Text = "««";
            this.menuViewPreference2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.menuViewPreference2.Click += new System.EventHandler(this.menuViewPreference_Click);
            // 
            // menuViewPreference3
            // 
            this.menuViewPreference3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuViewPreference3.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.menuViewPreference3.ForeColor = System.Drawing.Color.Tomato;
            this.menuViewPreference3.Name = "menuViewPreference3";
            this.menuViewPreference3.Size = new System.Drawing.Size(156, 22);
            this.menuViewPreference3.Text = "«««";
            this.menuViewPreference3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.menuViewPreference3.Click += new System.EventHandler(this.menuViewPreference_Click);
            // 
            // menuViewPreference4
            // 
            this.menuViewPreference4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuViewPreference4.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.menuViewPreference4.ForeColor = System.Drawing.Color.Tomato;
            this.menuViewPreference4.Name = "menuViewPreference4";
            this.menuViewPreference4.Size = new System.Drawing.Size(156, 22);
            this.menuViewPreference4.Text = "««««";
            this.menuViewPreference4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.menuViewPreference4.Click += new System.EventHandler(this.menuViewPreference_Click);
            // 
            // menuViewPreference5
            // 
            this.menuViewPreference5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuViewPreference5.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.menuViewPreference5.ForeColor = System.Drawing.Color.Tomato;
            this.menuViewPreference5.Name = "menuViewPreference5";
            this.menuViewPreference5.Size = new System.Drawing.Size(156, 22);
            this.menuViewPreference5.Text = "«««««";
            this.menuViewPreference5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.menuViewPreference5.Click += new System.EventHandler(this.menuViewPreference_Click);
            // 
            // menuViewAdd
            // 
            this.menuViewAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewComboPlaylist,
            this.menuViewComboAlbum});
            this.menuViewAdd.Image = global::Zalvozo.MusicPlayer.Properties.Resources.mail_send;
            this.menuViewAdd.Name = "menuViewAdd";
            this.menuViewAdd.Size = new System.Drawing.Size(169, 22);
            this.menuViewAdd.Text = "Aggiungi";
            this.menuViewAdd.DropDownOpening += new System.EventHandler(this.menuViewAdd_DropDownOpening);
            // 
            // menuViewComboPlaylist
            // 
            this.menuViewComboPlaylist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menuViewComboPlaylist.Items.AddRange(new object[] {
            "A Playlist..."});
            this.menuViewComboPlaylist.Name = "menuViewComboPlaylist";
            this.menuViewComboPlaylist.Size = new System.Drawing.Size(122, 21);
            this.menuViewComboPlaylist.SelectedIndexChanged += new System.EventHandler(this.menuViewComboPlaylist_SelectedIndexChanged);
            // 
            // menuViewComboAlbum
            // 
            this.menuViewComboAlbum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menuViewComboAlbum.Items.AddRange(new object[] {
            "A Album..."});
            this.menuViewComboAlbum.Name = "menuViewComboAlbum";
            this.menuViewComboAlbum.Size = new System.Drawing.Size(122, 21);
            this.menuViewComboAlbum.SelectedIndexChanged += new System.EventHandler(this.menuViewComboAlbum_SelectedIndexChanged);
            // 
            // listaDiRiproduzioneToolStripMenuItem
            // 
            this.listaDiRiproduzioneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selezionaTutteToolStripMenuItem,
            this.pulisciToolStripMenuItem,
            this.esportaToolStripMenuItem,
            this.ordinaToolStripMenuItem,
            this.toolStripSeparator2,
            this.modalitàToolStripMenuItem,
            this.visualizzazioneToolStripMenuItem});
            this.listaDiRiproduzioneToolStripMenuItem.Image = global::Zalvozo.MusicPlayer.Properties.Resources.edit;
            this.listaDiRiproduzioneToolStripMenuItem.Name = "listaDiRiproduzioneToolStripMenuItem";
            this.listaDiRiproduzioneToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.listaDiRiproduzioneToolStripMenuItem.Text = "Lista riproduzione";
            // 
            // selezionaTutteToolStripMenuItem
            // 
            this.selezionaTutteToolStripMenuItem.Name = "selezionaTutteToolStripMenuItem";
            this.selezionaTutteToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.selezionaTutteToolStripMenuItem.Text = "Seleziona tutte";
            this.selezionaTutteToolStripMenuItem.Click += new System.EventHandler(this.menuListSelectAll_Click);
            // 
            // pulisciToolStripMenuItem
            // 
            this.pulisciToolStripMenuItem.Name = "pulisciToolStripMenuItem";
            this.pulisciToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.pulisciToolStripMenuItem.Text = "Pulisci";
            this.pulisciToolStripMenuItem.Click += new System.EventHandler(this.menuListClear_Click);
            // 
            // esportaToolStripMenuItem
            // 
            this.esportaToolStripMenuItem.Name = "esportaToolStripMenuItem";
            this.esportaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.esportaToolStripMenuItem.Text = "Esporta";
            // 
            // ordinaToolStripMenuItem
            // 
            this.ordinaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alfabeticoToolStripMenuItem,
            this.casualeToolStripMenuItem1});
            this.ordinaToolStripMenuItem.Name = "ordinaToolStripMenuItem";
            this.ordinaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.ordinaToolStripMenuItem.Text = "Ordina";
            // 
            // alfabeticoToolStripMenuItem
            // 
            this.alfabeticoToolStripMenuItem.Name = "alfabeticoToolStripMenuItem";
            this.alfabeticoToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.alfabeticoToolStripMenuItem.Text = "Alfabetico";
            // 
            // casualeToolStripMenuItem1
            // 
            this.casualeToolStripMenuItem1.Name = "casualeToolStripMenuItem1";
            this.casualeToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.casualeToolStripMenuItem1.Text = "Casuale";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(154, 6);
            // 
            // modalitàToolStripMenuItem
            // 
            this.modalitàToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sequenzialeToolStripMenuItem,
            this.continuaToolStripMenuItem,
            this.casualeToolStripMenuItem});
            this.modalitàToolStripMenuItem.Name = "modalitàToolStripMenuItem";
            this.modalitàToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.modalitàToolStripMenuItem.Text = "Riproduzione";
            // 
            // sequenzialeToolStripMenuItem
            // 
            this.sequenzialeToolStripMenuItem.Name = "sequenzialeToolStripMenuItem";
            this.sequenzialeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.sequenzialeToolStripMenuItem.Text = "Sequenziale";
            this.sequenzialeToolStripMenuItem.Checked = true;
            this.sequenzialeToolStripMenuItem.Click += new System.EventHandler(this.menuListPlayMode_Click);
            // 
            // continuaToolStripMenuItem
            // 
            this.continuaToolStripMenuItem.Name = "continuaToolStripMenuItem";
            this.continuaToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.continuaToolStripMenuItem.Text = "Continua";
            this.continuaToolStripMenuItem.Click += new System.EventHandler(this.menuListPlayMode_Click);
            // 
            // casualeToolStripMenuItem
            // 
            this.casualeToolStripMenuItem.Name = "casualeToolStripMenuItem";
            this.casualeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.casualeToolStripMenuItem.Text = "Casuale";
            this.casualeToolStripMenuItem.Click += new System.EventHandler(this.menuListPlayMode_Click);
            // 
            // visualizzazioneToolStripMenuItem
            // 
            this.visualizzazioneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alberoToolStripMenuItem,
            this.listaToolStripMenuItem});
            this.visualizzazioneToolStripMenuItem.Name = "visualizzazioneToolStripMenuItem";
            this.visualizzazioneToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.visualizzazioneToolStripMenuItem.Text = "Visualizzazione";
            // 
            // alberoToolStripMenuItem
            // 
            this.alberoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.perArtistaToolStripMenuItem,
            this.perArtistaEAlbumToolStripMenuItem,
            this.perGenereToolStripMenuItem});
            this.alberoToolStripMenuItem.Name = "alberoToolStripMenuItem";
            this.alberoToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.alberoToolStripMenuItem.Text = "Albero";
            // 
            // perArtistaToolStripMenuItem
            // 
            this.perArtistaToolStripMenuItem.Name = "perArtistaToolStripMenuItem";
            this.perArtistaToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.perArtistaToolStripMenuItem.Text = "Per artista";
            this.perArtistaToolStripMenuItem.Click += new System.EventHandler(this.menuListViewMode_Click);
            // 
            // perArtistaEAlbumToolStripMenuItem
            // 
            this.perArtistaEAlbumToolStripMenuItem.Name = "perArtistaEAlbumToolStripMenuItem";
            this.perArtistaEAlbumToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.perArtistaEAlbumToolStripMenuItem.Text = "Per artista e album";
            this.perArtistaEAlbumToolStripMenuItem.Click += new System.EventHandler(this.menuListViewMode_Click);
            // 
            // perGenereToolStripMenuItem
            // 
            this.perGenereToolStripMenuItem.Name = "perGenereToolStripMenuItem";
            this.perGenereToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.perGenereToolStripMenuItem.Text = "Per genere";
            this.perGenereToolStripMenuItem.Click += new System.EventHandler(this.menuListViewMode_Click);
            // 
            // listaToolStripMenuItem
            // 
            this.listaToolStripMenuItem.Checked = true;
            this.listaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.listaToolStripMenuItem.Name = "listaToolStripMenuItem";
            this.listaToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.listaToolStripMenuItem.Text = "Lista";
            this.listaToolStripMenuItem.Click += new System.EventHandler(this.menuListViewMode_Click);
            // 
            // statusCancel
            // 
            this.statusCancel.Image = global::Zalvozo.MusicPlayer.Properties.Resources.cancel;
            this.statusCancel.Name = "statusCancel";
            this.statusCancel.Size = new System.Drawing.Size(120, 22);
            this.statusCancel.Text = "Annulla";
            this.statusCancel.Click += new System.EventHandler(this.statusCancel_Click);
            // 
            // menuPhotoNext
            // 
            this.menuPhotoNext.Image = global::Zalvozo.MusicPlayer.Properties.Resources.viewmagfit;
            this.menuPhotoNext.Name = "menuPhotoNext";
            this.menuPhotoNext.Size = new System.Drawing.Size(150, 22);
            this.menuPhotoNext.Text = "Successiva";
            this.menuPhotoNext.Click += new System.EventHandler(this.menuPhotoNext_Click);
            // 
            // menuPhotoDelete
            // 
            this.menuPhotoDelete.Image = global::Zalvozo.MusicPlayer.Properties.Resources.cancel;
            this.menuPhotoDelete.Name = "menuPhotoDelete";
            this.menuPhotoDelete.Size = new System.Drawing.Size(150, 22);
            this.menuPhotoDelete.Text = "Elimina";
            this.menuPhotoDelete.Click += new System.EventHandler(this.menuPhotoDelete_Click);
            // 
            // menuPhotoManage
            // 
            this.menuPhotoManage.Image = global::Zalvozo.MusicPlayer.Properties.Resources.camera;
            this.menuPhotoManage.Name = "menuPhotoManage";
            this.menuPhotoManage.Size = new System.Drawing.Size(150, 22);
            this.menuPhotoManage.Text = "Gestione foto";
            this.menuPhotoManage.Click += new System.EventHandler(this.menuPhotoManage_Click);
            // 
            // menuPause
            // 
            this.menuPause.Image = global::Zalvozo.MusicPlayer.Properties.Resources.menu_play;
            this.menuPause.Name = "menuPause";
            this.menuPause.Size = new System.Drawing.Size(140, 22);
            this.menuPause.Text = "Play";
            this.menuPause.Click += new System.EventHandler(this.menuPause_Click);
            // 
            // menuNext
            // 
            this.menuNext.Image = global::Zalvozo.MusicPlayer.Properties.Resources.menu_next;
            this.menuNext.Name = "menuNext";
            this.menuNext.Size = new System.Drawing.Size(140, 22);
            this.menuNext.Text = "Successica";
            this.menuNext.Click += new System.EventHandler(this.menuNext_Click);
            // 
            // menuPrevious
            // 
            this.menuPrevious.Image = global::Zalvozo.MusicPlayer.Properties.Resources.menu_previous;
            this.menuPrevious.Name = "menuPrevious";
            this.menuPrevious.Size = new System.Drawing.Size(140, 22);
            this.menuPrevious.Text = "Precedente";
            this.menuPrevious.Click += new System.EventHandler(this.menuPrevious_Click);
            // 
            // menuReduce
            // 
            this.menuReduce.Image = global::Zalvozo.MusicPlayer.Properties.Resources.menu_reduce;
            this.menuReduce.Name = "menuReduce";
            this.menuReduce.Size = new System.Drawing.Size(140, 22);
            this.menuReduce.Text = "Riduci";
            this.menuReduce.Click += new System.EventHandler(this.menuReduce_Click);
            // 
            // menuRestore
            // 
            this.menuRestore.Image = global::Zalvozo.MusicPlayer.Properties.Resources.menu_normal;
            this.menuRestore.Name = "menuRestore";
            this.menuRestore.Size = new System.Drawing.Size(140, 22);
            this.menuRestore.Text = "Ripristina";
            this.menuRestore.Click += new System.EventHandler(this.menuRestore_Click);
            // 
            // menuExit
            // 
            this.menuExit.Image = global::Zalvozo.MusicPlayer.Properties.Resources.messagebox_critical;
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(140, 22);
            this.menuExit.Text = "Esci";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // FormPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(510, 431);
            this.ContextMenuStrip = this.contextMenuApp;
            this.Controls.Add(this.splitterPanel);
            this.Controls.Add(this.statusPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Taldalor Music Player";
            this.Resize += new System.EventHandler(this.formPlayer_Resize);
            this.contextMenuView.ResumeLayout(false);
            this.contextMenuApp.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.contextMenuPhoto.ResumeLayout(false);
            this.contextMenuForm.ResumeLayout(false);
            this.splitterPanel.Panel1.ResumeLayout(false);
            this.splitterPanel.Panel1.PerformLayout();
            this.splitterPanel.Panel2.ResumeLayout(false);
            this.splitterPanel.Panel2.PerformLayout();
            this.splitterPanel.ResumeLayout(false);
            this.trackPlayer.EndInit();
            this.toolStripSections.ResumeLayout(false);
            this.toolStripSections.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
