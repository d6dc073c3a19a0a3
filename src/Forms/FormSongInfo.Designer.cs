namespace Zalvozo.MusicPlayer.Forms
{
    partial class FormSongInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSongInfo));
            this.panelTags = new System.Windows.Forms.Panel();
            this.comboArtist = new System.Windows.Forms.ComboBox();
            this.comboGenre = new System.Windows.Forms.ComboBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.imageComment = new System.Windows.Forms.PictureBox();
            this.textComment = new System.Windows.Forms.TextBox();
            this.labelGenre = new System.Windows.Forms.Label();
            this.pictureGenre = new System.Windows.Forms.PictureBox();
            this.labelTracknumber = new System.Windows.Forms.Label();
            this.textTracknumber = new System.Windows.Forms.TextBox();
            this.labelYear = new System.Windows.Forms.Label();
            this.imageYear = new System.Windows.Forms.PictureBox();
            this.textYear = new System.Windows.Forms.TextBox();
            this.labelAlbum = new System.Windows.Forms.Label();
            this.imageAlbum = new System.Windows.Forms.PictureBox();
            this.textAlbum = new System.Windows.Forms.TextBox();
            this.labelArtist = new System.Windows.Forms.Label();
            this.imageArtist = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.imageTitle = new System.Windows.Forms.PictureBox();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.toolStripBottom = new System.Windows.Forms.ToolStrip();
            this.buttonTag = new System.Windows.Forms.ToolStripButton();
            this.buttonDatabase = new System.Windows.Forms.ToolStripButton();
            this.buttonFile = new System.Windows.Forms.ToolStripButton();
            this.buttonMulti = new System.Windows.Forms.ToolStripButton();
            this.labelUp = new System.Windows.Forms.Label();
            this.labelFilename = new System.Windows.Forms.Label();
            this.panelMulti = new System.Windows.Forms.Panel();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.checkMultipleArtist = new System.Windows.Forms.CheckBox();
            this.checkMultipleAlbum = new System.Windows.Forms.CheckBox();
            this.checkMultipleYear = new System.Windows.Forms.CheckBox();
            this.checkMultipleGenre = new System.Windows.Forms.CheckBox();
            this.checkMultipleComment = new System.Windows.Forms.CheckBox();
            this.checkMultipleTracknumber = new System.Windows.Forms.CheckBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonUnselectAll = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.labelMulti = new System.Windows.Forms.Label();
            this.listMulti = new System.Windows.Forms.CheckedListBox();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panelDatabase = new System.Windows.Forms.Panel();
            this.pictureStar4 = new System.Windows.Forms.PictureBox();
            this.pictureStar5 = new System.Windows.Forms.PictureBox();
            this.pictureStar3 = new System.Windows.Forms.PictureBox();
            this.pictureStar2 = new System.Windows.Forms.PictureBox();
            this.pictureStar1 = new System.Windows.Forms.PictureBox();
            this.listPlaylists = new System.Windows.Forms.ListBox();
            this.labelPlaylists = new System.Windows.Forms.Label();
            this.picturePlaylists = new System.Windows.Forms.PictureBox();
            this.listAlbums = new System.Windows.Forms.ListBox();
            this.labelPreference = new System.Windows.Forms.Label();
            this.textPreference = new System.Windows.Forms.TextBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.pictureCount = new System.Windows.Forms.PictureBox();
            this.textCount = new System.Windows.Forms.TextBox();
            this.labelData = new System.Windows.Forms.Label();
            this.textData = new System.Windows.Forms.TextBox();
            this.labelId = new System.Windows.Forms.Label();
            this.pictureId = new System.Windows.Forms.PictureBox();
            this.textId = new System.Windows.Forms.TextBox();
            this.labelAlbums = new System.Windows.Forms.Label();
            this.pictureAlbums = new System.Windows.Forms.PictureBox();
            this.imageArt = new System.Windows.Forms.PictureBox();
            this.buttonAutoTag = new System.Windows.Forms.ToolStripButton();
            this.panelTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGenre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageAlbum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageArtist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageTitle)).BeginInit();
            this.toolStripBottom.SuspendLayout();
            this.panelMulti.SuspendLayout();
            this.panelDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePlaylists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAlbums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTags
            // 
            this.panelTags.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTags.Controls.Add(this.comboArtist);
            this.panelTags.Controls.Add(this.comboGenre);
            this.panelTags.Controls.Add(this.labelComment);
            this.panelTags.Controls.Add(this.imageComment);
            this.panelTags.Controls.Add(this.textComment);
            this.panelTags.Controls.Add(this.labelGenre);
            this.panelTags.Controls.Add(this.pictureGenre);
            this.panelTags.Controls.Add(this.labelTracknumber);
            this.panelTags.Controls.Add(this.textTracknumber);
            this.panelTags.Controls.Add(this.labelYear);
            this.panelTags.Controls.Add(this.imageYear);
            this.panelTags.Controls.Add(this.textYear);
            this.panelTags.Controls.Add(this.labelAlbum);
            this.panelTags.Controls.Add(this.imageAlbum);
            this.panelTags.Controls.Add(this.textAlbum);
            this.panelTags.Controls.Add(this.labelArtist);
            this.panelTags.Controls.Add(this.imageArtist);
            this.panelTags.Controls.Add(this.labelTitle);
            this.panelTags.Controls.Add(this.imageTitle);
            this.panelTags.Controls.Add(this.textTitle);
            this.panelTags.Location = new System.Drawing.Point(0, 72);
            this.panelTags.Name = "panelTags";
            this.panelTags.Size = new System.Drawing.Size(263, 294);
            this.panelTags.TabIndex = 4;
            this.panelTags.Visible = false;
            // 
            // comboArtist
            // 
            this.comboArtist.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.comboArtist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.comboArtist.FormattingEnabled = true;
            this.comboArtist.Location = new System.Drawing.Point(27, 59);
            this.comboArtist.MaxLength = 100;
            this.comboArtist.Name = "comboArtist";
            this.comboArtist.Size = new System.Drawing.Size(228, 22);
            this.comboArtist.Sorted = true;
            this.comboArtist.TabIndex = 61;
            this.comboArtist.TextChanged += new System.EventHandler(this.comboArtist_TextChanged);
            // 
            // comboGenre
            // 
            this.comboGenre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGenre.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.comboGenre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.comboGenre.FormattingEnabled = true;
            this.comboGenre.Location = new System.Drawing.Point(27, 173);
            this.comboGenre.Name = "comboGenre";
            this.comboGenre.Size = new System.Drawing.Size(228, 22);
            this.comboGenre.Sorted = true;
            this.comboGenre.TabIndex = 60;
            this.comboGenre.SelectedIndexChanged += new System.EventHandler(this.comboGenre_SelectedIndexChanged);
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelComment.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelComment.Location = new System.Drawing.Point(27, 196);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(58, 13);
            this.labelComment.TabIndex = 59;
            this.labelComment.Text = "Commento";
            // 
            // imageComment
            // 
            this.imageComment.Image = ((System.Drawing.Image)(resources.GetObject("imageComment.Image")));
            this.imageComment.Location = new System.Drawing.Point(6, 212);
            this.imageComment.Name = "imageComment";
            this.imageComment.Size = new System.Drawing.Size(19, 20);
            this.imageComment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageComment.TabIndex = 58;
            this.imageComment.TabStop = false;
            // 
            // textComment
            // 
            this.textComment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textComment.Location = new System.Drawing.Point(27, 212);
            this.textComment.MaxLength = 200;
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.Size = new System.Drawing.Size(228, 72);
            this.textComment.TabIndex = 57;
            this.textComment.TextChanged += new System.EventHandler(this.textComment_TextChanged);
            // 
            // labelGenre
            // 
            this.labelGenre.AutoSize = true;
            this.labelGenre.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelGenre.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelGenre.Location = new System.Drawing.Point(27, 157);
            this.labelGenre.Name = "labelGenre";
            this.labelGenre.Size = new System.Drawing.Size(42, 13);
            this.labelGenre.TabIndex = 56;
            this.labelGenre.Text = "Genere";
            // 
            // pictureGenre
            // 
            this.pictureGenre.Image = ((System.Drawing.Image)(resources.GetObject("pictureGenre.Image")));
            this.pictureGenre.Location = new System.Drawing.Point(6, 173);
            this.pictureGenre.Name = "pictureGenre";
            this.pictureGenre.Size = new System.Drawing.Size(19, 22);
            this.pictureGenre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureGenre.TabIndex = 55;
            this.pictureGenre.TabStop = false;
            // 
            // labelTracknumber
            // 
            this.labelTracknumber.AutoSize = true;
            this.labelTracknumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelTracknumber.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelTracknumber.Location = new System.Drawing.Point(146, 119);
            this.labelTracknumber.Name = "labelTracknumber";
            this.labelTracknumber.Size = new System.Drawing.Size(79, 13);
            this.labelTracknumber.TabIndex = 54;
            this.labelTracknumber.Text = "Numero traccia";
            // 
            // textTracknumber
            // 
            this.textTracknumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textTracknumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textTracknumber.Location = new System.Drawing.Point(146, 135);
            this.textTracknumber.MaxLength = 4;
            this.textTracknumber.Name = "textTracknumber";
            this.textTracknumber.Size = new System.Drawing.Size(109, 22);
            this.textTracknumber.TabIndex = 53;
            this.textTracknumber.TextChanged += new System.EventHandler(this.textTracknumber_TextChanged);
            // 
            // labelYear
            // 
            this.labelYear.AutoSize = true;
            this.labelYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelYear.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelYear.Location = new System.Drawing.Point(27, 119);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new System.Drawing.Size(32, 13);
            this.labelYear.TabIndex = 52;
            this.labelYear.Text = "Anno";
            // 
            // imageYear
            // 
            this.imageYear.Image = ((System.Drawing.Image)(resources.GetObject("imageYear.Image")));
            this.imageYear.Location = new System.Drawing.Point(6, 135);
            this.imageYear.Name = "imageYear";
            this.imageYear.Size = new System.Drawing.Size(19, 22);
            this.imageYear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageYear.TabIndex = 51;
            this.imageYear.TabStop = false;
            // 
            // textYear
            // 
            this.textYear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textYear.Location = new System.Drawing.Point(27, 135);
            this.textYear.MaxLength = 4;
            this.textYear.Name = "textYear";
            this.textYear.Size = new System.Drawing.Size(109, 22);
            this.textYear.TabIndex = 50;
            this.textYear.TextChanged += new System.EventHandler(this.textYear_TextChanged);
            // 
            // labelAlbum
            // 
            this.labelAlbum.AutoSize = true;
            this.labelAlbum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelAlbum.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelAlbum.Location = new System.Drawing.Point(27, 81);
            this.labelAlbum.Name = "labelAlbum";
            this.labelAlbum.Size = new System.Drawing.Size(36, 13);
            this.labelAlbum.TabIndex = 49;
            this.labelAlbum.Text = "Album";
            // 
            // imageAlbum
            // 
            this.imageAlbum.Image = ((System.Drawing.Image)(resources.GetObject("imageAlbum.Image")));
            this.imageAlbum.Location = new System.Drawing.Point(6, 97);
            this.imageAlbum.Name = "imageAlbum";
            this.imageAlbum.Size = new System.Drawing.Size(19, 22);
            this.imageAlbum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageAlbum.TabIndex = 48;
            this.imageAlbum.TabStop = false;
            // 
            // textAlbum
            // 
            this.textAlbum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textAlbum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textAlbum.Location = new System.Drawing.Point(27, 97);
            this.textAlbum.MaxLength = 100;
            this.textAlbum.Name = "textAlbum";
            this.textAlbum.Size = new System.Drawing.Size(228, 22);
            this.textAlbum.TabIndex = 47;
            this.textAlbum.TextChanged += new System.EventHandler(this.textAlbum_TextChanged);
            // 
            // labelArtist
            // 
            this.labelArtist.AutoSize = true;
            this.labelArtist.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelArtist.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelArtist.Location = new System.Drawing.Point(27, 43);
            this.labelArtist.Name = "labelArtist";
            this.labelArtist.Size = new System.Drawing.Size(39, 13);
            this.labelArtist.TabIndex = 46;
            this.labelArtist.Text = "Artista";
            // 
            // imageArtist
            // 
            this.imageArtist.Image = ((System.Drawing.Image)(resources.GetObject("imageArtist.Image")));
            this.imageArtist.Location = new System.Drawing.Point(6, 59);
            this.imageArtist.Name = "imageArtist";
            this.imageArtist.Size = new System.Drawing.Size(19, 22);
            this.imageArtist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageArtist.TabIndex = 45;
            this.imageArtist.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelTitle.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelTitle.Location = new System.Drawing.Point(27, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(33, 13);
            this.labelTitle.TabIndex = 44;
            this.labelTitle.Text = "Titolo";
            // 
            // imageTitle
            // 
            this.imageTitle.Image = ((System.Drawing.Image)(resources.GetObject("imageTitle.Image")));
            this.imageTitle.Location = new System.Drawing.Point(6, 21);
            this.imageTitle.Name = "imageTitle";
            this.imageTitle.Size = new System.Drawing.Size(19, 22);
            this.imageTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageTitle.TabIndex = 43;
            this.imageTitle.TabStop = false;
            // 
            // textTitle
            // 
            this.textTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textTitle.Location = new System.Drawing.Point(27, 21);
            this.textTitle.MaxLength = 100;
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(228, 22);
            this.textTitle.TabIndex = 42;
            this.textTitle.TextChanged += new System.EventHandler(this.textTitle_TextChanged);
            // 
            // toolStripBottom
            // 
            this.toolStripBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonTag,
            this.buttonDatabase,
            this.buttonFile,
            this.buttonMulti,
            this.buttonAutoTag});
            this.toolStripBottom.Location = new System.Drawing.Point(0, 365);
            this.toolStripBottom.Name = "toolStripBottom";
            this.toolStripBottom.Size = new System.Drawing.Size(262, 25);
            this.toolStripBottom.TabIndex = 5;
            this.toolStripBottom.Text = "toolStrip1";
            // 
            // buttonTag
            // 
            this.buttonTag.Checked = true;
            this.buttonTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonTag.Image = global::Zalvozo.MusicPlayer.Properties.Resources.tag;
            this.buttonTag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonTag.Name = "buttonTag";
            this.buttonTag.Size = new System.Drawing.Size(66, 22);
            this.buttonTag.Text = "Attributi";
            this.buttonTag.Click += new System.EventHandler(this.buttonTag_Click);
            // 
            // buttonDatabase
            // 
            this.buttonDatabase.Image = global::Zalvozo.MusicPlayer.Properties.Resources.database;
            this.buttonDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDatabase.Name = "buttonDatabase";
            this.buttonDatabase.Size = new System.Drawing.Size(73, 22);
            this.buttonDatabase.Text = "Database";
            this.buttonDatabase.Visible = false;
            this.buttonDatabase.Click += new System.EventHandler(this.buttonDatabase_Click);
            // 
            // buttonFile
            // 
            this.buttonFile.Image = global::Zalvozo.MusicPlayer.Properties.Resources.file;
            this.buttonFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(43, 22);
            this.buttonFile.Text = "File";
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // buttonMulti
            // 
            this.buttonMulti.Image = global::Zalvozo.MusicPlayer.Properties.Resources.multi;
            this.buttonMulti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonMulti.Name = "buttonMulti";
            this.buttonMulti.Size = new System.Drawing.Size(49, 22);
            this.buttonMulti.Text = "Multi";
            this.buttonMulti.Click += new System.EventHandler(this.buttonMulti_Click);
            // 
            // labelUp
            // 
            this.labelUp.AutoSize = true;
            this.labelUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
            this.labelUp.Location = new System.Drawing.Point(60, 8);
            this.labelUp.Name = "labelUp";
            this.labelUp.Size = new System.Drawing.Size(164, 13);
            this.labelUp.TabIndex = 6;
            this.labelUp.Text = "Informazioni sul file multimediale:";
            // 
            // labelFilename
            // 
            this.labelFilename.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(180)))));
            this.labelFilename.Location = new System.Drawing.Point(60, 24);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(195, 45);
            this.labelFilename.TabIndex = 7;
            // 
            // panelMulti
            // 
            this.panelMulti.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMulti.Controls.Add(this.buttonUp);
            this.panelMulti.Controls.Add(this.buttonDown);
            this.panelMulti.Controls.Add(this.checkMultipleArtist);
            this.panelMulti.Controls.Add(this.checkMultipleAlbum);
            this.panelMulti.Controls.Add(this.checkMultipleYear);
            this.panelMulti.Controls.Add(this.checkMultipleGenre);
            this.panelMulti.Controls.Add(this.checkMultipleComment);
            this.panelMulti.Controls.Add(this.checkMultipleTracknumber);
            this.panelMulti.Controls.Add(this.buttonAdd);
            this.panelMulti.Controls.Add(this.buttonClear);
            this.panelMulti.Controls.Add(this.buttonUnselectAll);
            this.panelMulti.Controls.Add(this.buttonSelectAll);
            this.panelMulti.Controls.Add(this.labelMulti);
            this.panelMulti.Controls.Add(this.listMulti);
            this.panelMulti.Location = new System.Drawing.Point(0, 72);
            this.panelMulti.Name = "panelMulti";
            this.panelMulti.Size = new System.Drawing.Size(263, 294);
            this.panelMulti.TabIndex = 8;
            this.panelMulti.Visible = false;
            // 
            // buttonUp
            // 
            this.buttonUp.Image = global::Zalvozo.MusicPlayer.Properties.Resources.up;
            this.buttonUp.Location = new System.Drawing.Point(228, 178);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(28, 26);
            this.buttonUp.TabIndex = 58;
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Image = global::Zalvozo.MusicPlayer.Properties.Resources.down;
            this.buttonDown.Location = new System.Drawing.Point(228, 210);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(28, 26);
            this.buttonDown.TabIndex = 57;
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // checkMultipleArtist
            // 
            this.checkMultipleArtist.AutoSize = true;
            this.checkMultipleArtist.Checked = true;
            this.checkMultipleArtist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMultipleArtist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.checkMultipleArtist.Location = new System.Drawing.Point(6, 247);
            this.checkMultipleArtist.Name = "checkMultipleArtist";
            this.checkMultipleArtist.Size = new System.Drawing.Size(58, 17);
            this.checkMultipleArtist.TabIndex = 56;
            this.checkMultipleArtist.Text = "Artista";
            this.checkMultipleArtist.UseVisualStyleBackColor = true;
            // 
            // checkMultipleAlbum
            // 
            this.checkMultipleAlbum.AutoSize = true;
            this.checkMultipleAlbum.Checked = true;
            this.checkMultipleAlbum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMultipleAlbum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.checkMultipleAlbum.Location = new System.Drawing.Point(6, 267);
            this.checkMultipleAlbum.Name = "checkMultipleAlbum";
            this.checkMultipleAlbum.Size = new System.Drawing.Size(55, 17);
            this.checkMultipleAlbum.TabIndex = 55;
            this.checkMultipleAlbum.Text = "Album";
            this.checkMultipleAlbum.UseVisualStyleBackColor = true;
            // 
            // checkMultipleYear
            // 
            this.checkMultipleYear.AutoSize = true;
            this.checkMultipleYear.Checked = true;
            this.checkMultipleYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMultipleYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.checkMultipleYear.Location = new System.Drawing.Point(74, 267);
            this.checkMultipleYear.Name = "checkMultipleYear";
            this.checkMultipleYear.Size = new System.Drawing.Size(51, 17);
            this.checkMultipleYear.TabIndex = 54;
            this.checkMultipleYear.Text = "Anno";
            this.checkMultipleYear.UseVisualStyleBackColor = true;
            // 
            // checkMultipleGenre
            // 
            this.checkMultipleGenre.AutoSize = true;
            this.checkMultipleGenre.Checked = true;
            this.checkMultipleGenre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMultipleGenre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.checkMultipleGenre.Location = new System.Drawing.Point(74, 247);
            this.checkMultipleGenre.Name = "checkMultipleGenre";
            this.checkMultipleGenre.Size = new System.Drawing.Size(61, 17);
            this.checkMultipleGenre.TabIndex = 53;
            this.checkMultipleGenre.Text = "Genere";
            this.checkMultipleGenre.UseVisualStyleBackColor = true;
            // 
            // checkMultipleComment
            // 
            this.checkMultipleComment.AutoSize = true;
            this.checkMultipleComment.Checked = true;
            this.checkMultipleComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMultipleComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.checkMultipleComment.Location = new System.Drawing.Point(145, 247);
            this.checkMultipleComment.Name = "checkMultipleComment";
            this.checkMultipleComment.Size = new System.Drawing.Size(77, 17);
            this.checkMultipleComment.TabIndex = 52;
            this.checkMultipleComment.Text = "Commento";
            this.checkMultipleComment.UseVisualStyleBackColor = true;
            // 
            // checkMultipleTracknumber
            // 
            this.checkMultipleTracknumber.AutoSize = true;
            this.checkMultipleTracknumber.Checked = true;
            this.checkMultipleTracknumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMultipleTracknumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.checkMultipleTracknumber.Location = new System.Drawing.Point(145, 267);
            this.checkMultipleTracknumber.Name = "checkMultipleTracknumber";
            this.checkMultipleTracknumber.Size = new System.Drawing.Size(60, 17);
            this.checkMultipleTracknumber.TabIndex = 51;
            this.checkMultipleTracknumber.Text = "Traccia";
            this.checkMultipleTracknumber.UseVisualStyleBackColor = true;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.Location = new System.Drawing.Point(228, 103);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(28, 26);
            this.buttonAdd.TabIndex = 50;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Image = ((System.Drawing.Image)(resources.GetObject("buttonClear.Image")));
            this.buttonClear.Location = new System.Drawing.Point(228, 135);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(28, 26);
            this.buttonClear.TabIndex = 48;
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonUnselectAll
            // 
            this.buttonUnselectAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonUnselectAll.Image")));
            this.buttonUnselectAll.Location = new System.Drawing.Point(228, 55);
            this.buttonUnselectAll.Name = "buttonUnselectAll";
            this.buttonUnselectAll.Size = new System.Drawing.Size(28, 26);
            this.buttonUnselectAll.TabIndex = 47;
            this.buttonUnselectAll.UseVisualStyleBackColor = true;
            this.buttonUnselectAll.Click += new System.EventHandler(this.buttonUnselectAll_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Image")));
            this.buttonSelectAll.Location = new System.Drawing.Point(228, 24);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(28, 26);
            this.buttonSelectAll.TabIndex = 46;
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // labelMulti
            // 
            this.labelMulti.AutoSize = true;
            this.labelMulti.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelMulti.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelMulti.Location = new System.Drawing.Point(3, 5);
            this.labelMulti.Name = "labelMulti";
            this.labelMulti.Size = new System.Drawing.Size(178, 13);
            this.labelMulti.TabIndex = 45;
            this.labelMulti.Text = "File associati per la modifica multipla";
            // 
            // listMulti
            // 
            this.listMulti.AllowDrop = true;
            this.listMulti.CheckOnClick = true;
            this.listMulti.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.listMulti.FormattingEnabled = true;
            this.listMulti.Location = new System.Drawing.Point(6, 24);
            this.listMulti.Name = "listMulti";
            this.listMulti.Size = new System.Drawing.Size(216, 212);
            this.listMulti.TabIndex = 1;
            this.listMulti.DragDrop += new System.Windows.Forms.DragEventHandler(this.listMulti_DragDrop);
            this.listMulti.DragEnter += new System.Windows.Forms.DragEventHandler(this.listMulti_DragEnter);
            // 
            // openFile
            // 
            this.openFile.Filter = "File audio MP3 (*.mp3)|*.mp3";
            this.openFile.Multiselect = true;
            this.openFile.Title = "File associati";
            // 
            // panelDatabase
            // 
            this.panelDatabase.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelDatabase.Controls.Add(this.pictureStar4);
            this.panelDatabase.Controls.Add(this.pictureStar5);
            this.panelDatabase.Controls.Add(this.pictureStar3);
            this.panelDatabase.Controls.Add(this.pictureStar2);
            this.panelDatabase.Controls.Add(this.pictureStar1);
            this.panelDatabase.Controls.Add(this.listPlaylists);
            this.panelDatabase.Controls.Add(this.labelPlaylists);
            this.panelDatabase.Controls.Add(this.picturePlaylists);
            this.panelDatabase.Controls.Add(this.listAlbums);
            this.panelDatabase.Controls.Add(this.labelPreference);
            this.panelDatabase.Controls.Add(this.textPreference);
            this.panelDatabase.Controls.Add(this.labelCount);
            this.panelDatabase.Controls.Add(this.pictureCount);
            this.panelDatabase.Controls.Add(this.textCount);
            this.panelDatabase.Controls.Add(this.labelData);
            this.panelDatabase.Controls.Add(this.textData);
            this.panelDatabase.Controls.Add(this.labelId);
            this.panelDatabase.Controls.Add(this.pictureId);
            this.panelDatabase.Controls.Add(this.textId);
            this.panelDatabase.Controls.Add(this.labelAlbums);
            this.panelDatabase.Controls.Add(this.pictureAlbums);
            this.panelDatabase.Location = new System.Drawing.Point(0, 72);
            this.panelDatabase.Name = "panelDatabase";
            this.panelDatabase.Size = new System.Drawing.Size(263, 294);
            this.panelDatabase.TabIndex = 9;
            this.panelDatabase.Visible = false;
            // 
            // pictureStar4
            // 
            this.pictureStar4.BackColor = System.Drawing.Color.White;
            this.pictureStar4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStar4.Image = ((System.Drawing.Image)(resources.GetObject("pictureStar4.Image")));
            this.pictureStar4.Location = new System.Drawing.Point(213, 65);
            this.pictureStar4.Name = "pictureStar4";
            this.pictureStar4.Size = new System.Drawing.Size(16, 16);
            this.pictureStar4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureStar4.TabIndex = 75;
            this.pictureStar4.TabStop = false;
            this.pictureStar4.Click += new System.EventHandler(this.pictureStar_Click);
            // 
            // pictureStar5
            // 
            this.pictureStar5.BackColor = System.Drawing.Color.White;
            this.pictureStar5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStar5.Image = ((System.Drawing.Image)(resources.GetObject("pictureStar5.Image")));
            this.pictureStar5.Location = new System.Drawing.Point(234, 65);
            this.pictureStar5.Name = "pictureStar5";
            this.pictureStar5.Size = new System.Drawing.Size(16, 16);
            this.pictureStar5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureStar5.TabIndex = 74;
            this.pictureStar5.TabStop = false;
            this.pictureStar5.Click += new System.EventHandler(this.pictureStar_Click);
            // 
            // pictureStar3
            // 
            this.pictureStar3.BackColor = System.Drawing.Color.White;
            this.pictureStar3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStar3.Image = global::Zalvozo.MusicPlayer.Properties.Resources.star;
            this.pictureStar3.Location = new System.Drawing.Point(192, 65);
            this.pictureStar3.Name = "pictureStar3";
            this.pictureStar3.Size = new System.Drawing.Size(16, 16);
            this.pictureStar3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureStar3.TabIndex = 73;
            this.pictureStar3.TabStop = false;
            this.pictureStar3.Click += new System.EventHandler(this.pictureStar_Click);
            // 
            // pictureStar2
            // 
            this.pictureStar2.BackColor = System.Drawing.Color.White;
            this.pictureStar2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStar2.Image = global::Zalvozo.MusicPlayer.Properties.Resources.star;
            this.pictureStar2.Location = new System.Drawing.Point(171, 65);
            this.pictureStar2.Name = "pictureStar2";
            this.pictureStar2.Size = new System.Drawing.Size(16, 16);
            this.pictureStar2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureStar2.TabIndex = 72;
            this.pictureStar2.TabStop = false;
            this.pictureStar2.Click += new System.EventHandler(this.pictureStar_Click);
            // 
            // pictureStar1
            // 
            this.pictureStar1.BackColor = System.Drawing.Color.White;
            this.pictureStar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStar1.Image = global::Zalvozo.MusicPlayer.Properties.Resources.star;
            this.pictureStar1.Location = new System.Drawing.Point(150, 65);
            this.pictureStar1.Name = "pictureStar1";
            this.pictureStar1.Size = new System.Drawing.Size(16, 16);
            this.pictureStar1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureStar1.TabIndex = 71;
            this.pictureStar1.TabStop = false;
            this.pictureStar1.Click += new System.EventHandler(this.pictureStar_Click);
            // 
            // listPlaylists
            // 
            this.listPlaylists.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listPlaylists.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.listPlaylists.FormattingEnabled = true;
            this.listPlaylists.ItemHeight = 14;
            this.listPlaylists.Location = new System.Drawing.Point(27, 187);
            this.listPlaylists.Name = "listPlaylists";
            this.listPlaylists.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listPlaylists.Size = new System.Drawing.Size(228, 88);
            this.listPlaylists.TabIndex = 70;
            // 
            // labelPlaylists
            // 
            this.labelPlaylists.AutoSize = true;
            this.labelPlaylists.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelPlaylists.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelPlaylists.Location = new System.Drawing.Point(27, 171);
            this.labelPlaylists.Name = "labelPlaylists";
            this.labelPlaylists.Size = new System.Drawing.Size(45, 13);
            this.labelPlaylists.TabIndex = 69;
            this.labelPlaylists.Text = "Playlists";
            // 
            // picturePlaylists
            // 
            this.picturePlaylists.Image = global::Zalvozo.MusicPlayer.Properties.Resources.knotify;
            this.picturePlaylists.Location = new System.Drawing.Point(6, 187);
            this.picturePlaylists.Name = "picturePlaylists";
            this.picturePlaylists.Size = new System.Drawing.Size(19, 22);
            this.picturePlaylists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picturePlaylists.TabIndex = 68;
            this.picturePlaylists.TabStop = false;
            // 
            // listAlbums
            // 
            this.listAlbums.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listAlbums.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.listAlbums.FormattingEnabled = true;
            this.listAlbums.ItemHeight = 14;
            this.listAlbums.Location = new System.Drawing.Point(27, 121);
            this.listAlbums.Name = "listAlbums";
            this.listAlbums.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listAlbums.Size = new System.Drawing.Size(228, 46);
            this.listAlbums.TabIndex = 67;
            // 
            // labelPreference
            // 
            this.labelPreference.AutoSize = true;
            this.labelPreference.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelPreference.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelPreference.Location = new System.Drawing.Point(146, 46);
            this.labelPreference.Name = "labelPreference";
            this.labelPreference.Size = new System.Drawing.Size(62, 13);
            this.labelPreference.TabIndex = 66;
            this.labelPreference.Text = "Gradimento";
            // 
            // textPreference
            // 
            this.textPreference.BackColor = System.Drawing.Color.White;
            this.textPreference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textPreference.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textPreference.Location = new System.Drawing.Point(146, 62);
            this.textPreference.MaxLength = 4;
            this.textPreference.Name = "textPreference";
            this.textPreference.ReadOnly = true;
            this.textPreference.Size = new System.Drawing.Size(109, 22);
            this.textPreference.TabIndex = 65;
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelCount.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelCount.Location = new System.Drawing.Point(27, 46);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(38, 13);
            this.labelCount.TabIndex = 64;
            this.labelCount.Text = "Ascolti";
            // 
            // pictureCount
            // 
            this.pictureCount.Image = global::Zalvozo.MusicPlayer.Properties.Resources.amor;
            this.pictureCount.Location = new System.Drawing.Point(6, 62);
            this.pictureCount.Name = "pictureCount";
            this.pictureCount.Size = new System.Drawing.Size(19, 22);
            this.pictureCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCount.TabIndex = 63;
            this.pictureCount.TabStop = false;
            // 
            // textCount
            // 
            this.textCount.BackColor = System.Drawing.Color.White;
            this.textCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textCount.Location = new System.Drawing.Point(27, 62);
            this.textCount.MaxLength = 4;
            this.textCount.Name = "textCount";
            this.textCount.ReadOnly = true;
            this.textCount.Size = new System.Drawing.Size(109, 22);
            this.textCount.TabIndex = 62;
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelData.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelData.Location = new System.Drawing.Point(146, 5);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(95, 13);
            this.labelData.TabIndex = 54;
            this.labelData.Text = "Data archiviazione";
            // 
            // textData
            // 
            this.textData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textData.Location = new System.Drawing.Point(146, 21);
            this.textData.MaxLength = 4;
            this.textData.Name = "textData";
            this.textData.Size = new System.Drawing.Size(109, 22);
            this.textData.TabIndex = 53;
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelId.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelId.Location = new System.Drawing.Point(27, 5);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(58, 13);
            this.labelId.TabIndex = 52;
            this.labelId.Text = "ID Number";
            // 
            // pictureId
            // 
            this.pictureId.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kgpg_info;
            this.pictureId.Location = new System.Drawing.Point(6, 21);
            this.pictureId.Name = "pictureId";
            this.pictureId.Size = new System.Drawing.Size(19, 22);
            this.pictureId.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureId.TabIndex = 51;
            this.pictureId.TabStop = false;
            // 
            // textId
            // 
            this.textId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textId.Location = new System.Drawing.Point(27, 21);
            this.textId.MaxLength = 4;
            this.textId.Name = "textId";
            this.textId.Size = new System.Drawing.Size(109, 22);
            this.textId.TabIndex = 50;
            // 
            // labelAlbums
            // 
            this.labelAlbums.AutoSize = true;
            this.labelAlbums.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelAlbums.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelAlbums.Location = new System.Drawing.Point(27, 105);
            this.labelAlbums.Name = "labelAlbums";
            this.labelAlbums.Size = new System.Drawing.Size(41, 13);
            this.labelAlbums.TabIndex = 49;
            this.labelAlbums.Text = "Albums";
            // 
            // pictureAlbums
            // 
            this.pictureAlbums.Image = ((System.Drawing.Image)(resources.GetObject("pictureAlbums.Image")));
            this.pictureAlbums.Location = new System.Drawing.Point(6, 121);
            this.pictureAlbums.Name = "pictureAlbums";
            this.pictureAlbums.Size = new System.Drawing.Size(19, 22);
            this.pictureAlbums.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureAlbums.TabIndex = 48;
            this.pictureAlbums.TabStop = false;
            // 
            // imageArt
            // 
            this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.headphones;
            this.imageArt.Location = new System.Drawing.Point(6, 12);
            this.imageArt.Name = "imageArt";
            this.imageArt.Size = new System.Drawing.Size(48, 48);
            this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageArt.TabIndex = 2;
            this.imageArt.TabStop = false;
            // 
            // buttonAutoTag
            // 
            this.buttonAutoTag.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonAutoTag.Image = global::Zalvozo.MusicPlayer.Properties.Resources.viewmag;
            this.buttonAutoTag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoTag.Name = "buttonAutoTag";
            this.buttonAutoTag.Size = new System.Drawing.Size(71, 20);
            this.buttonAutoTag.Text = "Auto Tag";
            this.buttonAutoTag.ToolTipText = "Ricerca automaticamente i tag della canzone dal servizio music brainz";
            this.buttonAutoTag.Visible = false;
            this.buttonAutoTag.Click += new System.EventHandler(this.buttonAutoTag_Click);
            // 
            // FormSongInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(262, 390);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.labelUp);
            this.Controls.Add(this.toolStripBottom);
            this.Controls.Add(this.imageArt);
            this.Controls.Add(this.panelTags);
            this.Controls.Add(this.panelMulti);
            this.Controls.Add(this.panelDatabase);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSongInfo";
            this.Text = "Informazioni canzone";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSongInfo_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSongInfo_FormClosing);
            this.panelTags.ResumeLayout(false);
            this.panelTags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGenre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageAlbum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageArtist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageTitle)).EndInit();
            this.toolStripBottom.ResumeLayout(false);
            this.toolStripBottom.PerformLayout();
            this.panelMulti.ResumeLayout(false);
            this.panelMulti.PerformLayout();
            this.panelDatabase.ResumeLayout(false);
            this.panelDatabase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePlaylists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAlbums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.PictureBox imageArt;
        private System.Windows.Forms.ToolStripButton buttonAutoTag;
        private System.Windows.Forms.Panel panelTags;
        private System.Windows.Forms.ToolStrip toolStripBottom;
        private System.Windows.Forms.ToolStripButton buttonTag;
        private System.Windows.Forms.ToolStripButton buttonDatabase;
        private System.Windows.Forms.ToolStripButton buttonFile;
        private System.Windows.Forms.ToolStripButton buttonMulti;
        private System.Windows.Forms.Label labelUp;
        private System.Windows.Forms.Label labelFilename;
        private System.Windows.Forms.Panel panelMulti;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.CheckedListBox listMulti;
        private System.Windows.Forms.Label labelMulti;
        private System.Windows.Forms.PictureBox imageTitle;
        private System.Windows.Forms.TextBox textTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelArtist;
        private System.Windows.Forms.PictureBox imageArtist;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.PictureBox imageYear;
        private System.Windows.Forms.TextBox textYear;
        private System.Windows.Forms.Label labelAlbum;
        private System.Windows.Forms.PictureBox imageAlbum;
        private System.Windows.Forms.TextBox textAlbum;
        private System.Windows.Forms.Label labelTracknumber;
        private System.Windows.Forms.TextBox textTracknumber;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.PictureBox imageComment;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.Label labelGenre;
        private System.Windows.Forms.PictureBox pictureGenre;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.CheckBox checkMultipleArtist;
        private System.Windows.Forms.CheckBox checkMultipleAlbum;
        private System.Windows.Forms.CheckBox checkMultipleYear;
        private System.Windows.Forms.CheckBox checkMultipleGenre;
        private System.Windows.Forms.CheckBox checkMultipleComment;
        private System.Windows.Forms.CheckBox checkMultipleTracknumber;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonUnselectAll;
        private System.Windows.Forms.Button buttonSelectAll;
        private Core.Song edit;
        private Core.Song original;
        private System.Windows.Forms.Panel panelDatabase;
        private System.Windows.Forms.ListBox listPlaylists;
        private System.Windows.Forms.Label labelPlaylists;
        private System.Windows.Forms.PictureBox picturePlaylists;
        private System.Windows.Forms.ListBox listAlbums;
        private System.Windows.Forms.Label labelPreference;
        private System.Windows.Forms.TextBox textPreference;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.PictureBox pictureCount;
        private System.Windows.Forms.TextBox textCount;
        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.TextBox textData;
        private System.Windows.Forms.Label labelId;
        private System.Windows.Forms.PictureBox pictureId;
        private System.Windows.Forms.TextBox textId;
        private System.Windows.Forms.Label labelAlbums;
        private System.Windows.Forms.PictureBox pictureAlbums;
        private System.Windows.Forms.ComboBox comboArtist;
        private System.Windows.Forms.ComboBox comboGenre;
        private System.Windows.Forms.PictureBox pictureStar4;
        private System.Windows.Forms.PictureBox pictureStar5;
        private System.Windows.Forms.PictureBox pictureStar3;
        private System.Windows.Forms.PictureBox pictureStar2;
        private System.Windows.Forms.PictureBox pictureStar1;
        private System.Collections.Generic.List<System.Windows.Forms.PictureBox> pictureStars;
        private System.Windows.Forms.Panel[] panels;
    }
}
