/*
 * Dialog that edits an album's title, artist and year. The parameterless constructor sets it up
 * for a new album, and the other prefills the current values. The OK handler requires a non-empty
 * title and year. It closes with OK only when some value differs from the starting values, and
 * with Cancel otherwise. The caller then reads AlbumTitle, AlbumArtist and AlbumYear.
 */
using Zalvozo.MusicPlayer.Graphic;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using Zalvozo.MusicPlayer.Properties;
using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Forms {
    
    public class FormAlbumEdit : Form {
        string artist;
        Button buttonCancel;
        Button buttonOk;
        ComboBox comboArtist;
        IContainer components;
        Label label1;
        Label label2;
        Label label3;
        Label labelAction;
        TextBox textTitle;
        TextBox textYear;
        
        /// <summary>
        /// title, artist and year keep the values the dialog opened with; buttonOk_Click compares
        /// against them. For a new album they are empty, so any valid entry counts as a change.
        /// </summary>
        string title;
        string year;
        public FormAlbumEdit() {
            this.title = "";
            this.artist = "";
            this.year = "";
            InitializeComponent();
            // The fixed "Various artists" entry always sits at index 0, ahead of the database
            // artists.
            comboArtist.Items.Add("Various artists");
            comboArtist.Items.AddRange(Database.GetArtists());
            comboArtist.SelectedIndex = 0;
            labelAction.Text = "Specificare i dati per il nuovo album";
            buttonOk.Text = "Crea";
            buttonOk.Image = Resources.add;
            Text = "Nuovo album";
        }
        
        public FormAlbumEdit(string title, string artist, string year) {
            this.title = title;
            this.artist = artist;
            this.year = year;
            InitializeComponent();
            comboArtist.Items.Add("Various artists");
            comboArtist.Items.AddRange(Database.GetArtists());
            textTitle.Text = title;
            textYear.Text = year;
            int index = comboArtist.Items.IndexOf(artist);
            // An artist missing from the list gives IndexOf −1, so the selection falls back to
            // index 0.
            comboArtist.SelectedIndex = (index < 0) ? 0 : index;
            labelAction.Text = "Specificare i nuovi dati per l'album";
            buttonOk.Text = "Modifica";
            buttonOk.Image = Resources.check;
            Text = "Modifica album";
        }
        
        void buttonOk_Click(object sender, EventArgs e) 
        {
            if (textTitle.Text == "") {
                MessageBox.Show("Titolo dell'album non valido!", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            if (textYear.Text == "") {
                MessageBox.Show("Anno per l'album non valido!", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            // For example, opening with "Blue", "Joni", "1971" and pressing OK without edits gives
            // Cancel, the same result as the cancel button.
            if ((title == textTitle.Text) && (artist == (string)comboArtist.SelectedItem) && (year == textYear.Text))
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = DialogResult.OK;
            
            Close();
        }
        
        protected override void Dispose(bool disposing) 
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.labelAction = new Label();
            this.textTitle = new TextBox();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textYear = new TextBox();
            this.comboArtist = new ComboBox();
            this.SuspendLayout();
            this.labelAction.AutoSize = true;
            this.labelAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.labelAction.Location = new System.Drawing.Point(9, 12);
            this.labelAction.Name = "labelAction";
            this.labelAction.Size = new System.Drawing.Size(139, 13);
            this.labelAction.TabIndex = 66;
            this.labelAction.Text = "Specificare i dati per l\'album";
            this.textTitle.BackColor = System.Drawing.Color.White;
            this.textTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textTitle.Location = new System.Drawing.Point(12, 49);
            this.textTitle.MaxLength = 50;
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(250, 22);
            this.textTitle.TabIndex = 65;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Image = Resources.cancel;
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(12, 121);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(72, 26);
            this.buttonCancel.TabIndex = 67;
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOk.Location = new System.Drawing.Point(190, 121);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(72, 26);
            this.buttonOk.TabIndex = 68;
            this.buttonOk.Text = "Modifica";
            this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += buttonOk_Click;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
            this.label1.Location = new System.Drawing.Point(9, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 69;
            this.label1.Text = "Titolo:";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
            this.label2.Location = new System.Drawing.Point(10, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 71;
            this.label2.Text = "Artista:";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
            this.label3.Location = new System.Drawing.Point(205, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Anno:";
            this.textYear.BackColor = System.Drawing.Color.White;
            this.textYear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.textYear.Location = new System.Drawing.Point(208, 88);
            this.textYear.MaxLength = 50;
            this.textYear.Name = "textYear";
            this.textYear.Size = new System.Drawing.Size(54, 22);
            this.textYear.TabIndex = 72;
            this.comboArtist.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboArtist.FormattingEnabled = true;
            this.comboArtist.Location = new System.Drawing.Point(12, 88);
            this.comboArtist.Name = "comboArtist";
            this.comboArtist.Size = new System.Drawing.Size(186, 21);
            this.comboArtist.TabIndex = 74;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 155);
            this.Controls.Add(this.comboArtist);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textYear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.textTitle);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormAlbumEdit";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        public string AlbumArtist {
            get {
                return (string)comboArtist.SelectedItem;
            }
        }
        
        public string AlbumTitle {
            get {
                return textTitle.Text;
            }
        }
        
        public string AlbumYear {
            get {
                return textYear.Text;
            }
        }
    }
}
