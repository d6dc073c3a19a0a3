/*
 * Builds a window with one group of controls for each audio player: an on/off toggle, a style
 * list, a gain bar and ten band bars. The constructor first pairs each player with exactly one
 * equalizer, so equalizers[i] always belongs to players[i]. Each control's Name is a two-letter
 * prefix plus an index. The event handlers parse that index back to find the equalizer, player or
 * band to change. All band bars share one flat array, where band b of player p sits at 10*p+b.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Players.Filters;
namespace Zalvozo.MusicPlayer.Forms
{
    ///<summary>Form per il settaggio dell'equalizzatore.</summary>
    internal class FormEqualizer : Form
    {
        //controlli
        private System.ComponentModel.IContainer components;
        private PictureBox imageArt;
        private Label labelFilename;
        /// <summary>
        /// These arrays hold one entry per player, indexed like players and equalizers.
        /// </summary>
        private GroupBox[] box;
        private Label[] labelState;
        private Label[] labelStyle;
        private Label[] labelGain;
        /// <summary>
        /// labelFreq and trackFreq hold ten entries per player, with band b of player p at 10*p+b.
        /// </summary>
        private Label[] labelFreq;
        private CheckBox[] checkState;
        private ComboBox[] comboStyle;
        private TrackBar[] trackGain;
        private TrackBar[] trackFreq;
        //------------------------------------
        private List<Equalizer> equalizers = new List<Equalizer>();
        /// <summary>
        /// Held by reference, so trackGain_Scroll sets Gain directly on the caller's player
        /// objects.
        /// </summary>
        private List<IFmodPlayer> players;
        ///<summary>Inizializza una nuova istanza della classe.</summary>
        public FormEqualizer(List<IFmodPlayer> players)
        {
            this.players = players;
            bool found;
            //cerco gli equalizzatori nelle catene di filtri dei player
            foreach (IFmodPlayer player in players)
            {
                // found is reset for each player, so a missing equalizer is noticed separately for
                // every player.
                found = false;
                foreach (IFilter filter in player.Filters)
                {
                    // Only an exact Equalizer type matches, and break keeps just the first one in
                    // the chain.
                    if (filter.GetType() == typeof(Equalizer))
                    {
                        equalizers.Add((Equalizer)filter);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // The new equalizer starts disabled but is still attached, so this player's
                    // toggle shows OFF.
                    Equalizer eq = new Equalizer();
                    eq.Enabled = false;
                    eq.Attach(player);
                    equalizers.Add(eq);
                }
            }
            
            // The header controls are built first. The arrays below must be allocated before
            // InitializeBox fills them.
            InitializeComponent();

            int playerCount = players.Count;
            box = new GroupBox[playerCount];
            labelState = new Label[playerCount];
            labelStyle = new Label[playerCount];
            labelGain = new Label[playerCount];
            // Each player gets ten band bars and ten band labels.
            labelFreq = new Label[10 * playerCount];
            checkState = new CheckBox[playerCount];
            comboStyle = new ComboBox[playerCount];
            trackGain= new TrackBar[playerCount];
            trackFreq = new TrackBar[10 * playerCount];
            
            for (int i = 0; i < playerCount; i++) InitializeBox(i);

            // Ends the form 32 pixels below the last group box. With two players the last box top
            // is 70+174=244, so Height is 244+164+32=440. An empty players list makes box.Length-1
            // equal -1, and indexing box with it throws.
            this.Height = box[box.Length - 1].Top + box[box.Length - 1].Height + 32;
        }

        /// <summary>
        /// Turns one player's equalizer on or off and shows ON or OFF on the toggle.
        /// </summary>
        private void checkState_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // The Name is "cs" plus the player index, so Substring(2) of "cs1" gives 1.
            int index = Convert.ToInt32(cb.Name.Substring(2));
            //cambio il testo che riporta lo stato del filtro
            cb.Text = cb.Checked ? "ON" : "OFF";
            //disattivo o attivo il filtro
            equalizers[index].Enabled = cb.Checked;
        }
        /// <summary>
        /// Applies the chosen style to the matching equalizer, then copies that style's band values
        /// into the player's ten bars.
        /// </summary>
        private void comboStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // The Name is "ts" plus the player index.
            int index = Convert.ToInt32(cb.Name.Substring(2));
            //imposto il nuovo stile, il che implica il cambiamento delle 10 barre di regolazione
            equalizers[index].Style = EqStyles.FromName((string)comboStyle[index].SelectedItem);
            for (int i = 0; i < 10; i++) 
            {
                // A band value of 0.35 becomes 35 on a bar ranging -100..100, and values outside
                // -1..1 make Value throw. Setting Value in code does not raise Scroll, so
                // trackFreq_Scroll does not run here.
                trackFreq[index * 10 + i].Value = (int)(equalizers[index].Values[i] * 100);
            }
        }
        protected override void Dispose(bool disposing) 
        {
            if (disposing && (components != null)) {
                // Only the container is disposed here. The per-player boxes belong to this form's
                // Controls and are disposed by base.Dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the group for one player and adds it to the form. The equalizers and players
        /// entries at index, and every control array, must already exist.
        /// </summary>
        private void InitializeBox(int index)
        {
            //groupbox
            box[index] = new GroupBox();
            box[index].ForeColor = Color.FromArgb(80, 80, 70);
            box[index].Size = new Size(330, 164);
            // Boxes are 164 high with a 10-pixel gap, stacked from y=70 below the header; index 2
            // sits at 70+174*2=418.
            box[index].Location = new Point(12, 70 + (box[index].Height + 10) * index);
            box[index].TabStop = false;
            // The box is titled with the player's device name, with " output" removed.
            box[index].Text = players[index].Device.Replace(" output", "");
            //etichetta con lo stato
            labelState[index] = new Label();
            labelState[index].AutoSize = true;
            labelState[index].Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            labelState[index].ForeColor = Color.FromArgb(30, 30, 30);
            labelState[index].Location = new Point(6, 18);
            labelState[index].Size = new Size(37, 13);
            labelState[index].Text = "Stato:";
            box[index].Controls.Add(labelState[index]);
            //etichetta con lo stile
            labelStyle[index] = new Label();
            labelStyle[index].AutoSize = true;
            labelStyle[index].Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            labelStyle[index].ForeColor = Color.FromArgb(30, 30, 30);
            labelStyle[index].Location = new Point(66, 18);
            labelStyle[index].Size = new Size(114, 13);
            labelStyle[index].Text = "Stile di equalizzazione:";
            box[index].Controls.Add(labelStyle[index]);
            //checkbutton con lo stato del filtro
            checkState[index] = new CheckBox();
            // trackGain_Scroll and the other handlers rely on the two-letter prefix; the index
            // starts at character 2.
            checkState[index].Name = "cs" + Convert.ToString(index);
            checkState[index].CheckState = CheckState.Checked;
            checkState[index].Appearance = Appearance.Button;
            checkState[index].UseVisualStyleBackColor = true;
            checkState[index].Checked = equalizers[index].Enabled;
            checkState[index].ForeColor = Color.FromArgb(30, 30, 30);
            checkState[index].TextAlign = ContentAlignment.MiddleCenter;
            checkState[index].Location = new Point(8, 32);
            checkState[index].Size = new Size(40, 23);
            checkState[index].Text = equalizers[index].Enabled ? "ON" : "OFF";
            // The handler is attached only after Checked and Text are taken from the equalizer, so
            // this setup does not call checkState_CheckedChanged.
            checkState[index].CheckedChanged += new EventHandler(this.checkState_CheckedChanged);
            box[index].Controls.Add(checkState[index]);
            //combo degli stili
            comboStyle[index] = new ComboBox();
            comboStyle[index].Name = "ts" + Convert.ToString(index);
            comboStyle[index].ForeColor = Color.FromArgb(30, 30, 30);
            comboStyle[index].Location = new Point(70, 33);
            comboStyle[index].Size = new Size(240, 21);
            comboStyle[index].Items.AddRange(EqStyles.List());
            comboStyle[index].SelectedItem = EqStyles.GetName(equalizers[index].Style);
            // The selection is made before subscribing, so comboStyle_SelectedIndexChanged does
            // not fire during setup.
            comboStyle[index].SelectedIndexChanged += new EventHandler(this.comboStyle_SelectedIndexChanged);
            box[index].Controls.Add(comboStyle[index]);

            //barra di amplificazione
            trackGain[index] = new TrackBar();
            trackGain[index].Name = "tg" + Convert.ToString(index);
            trackGain[index].Location = new Point(10, 56);
            trackGain[index].Orientation = Orientation.Vertical;
            trackGain[index].Size = new Size(45, 94);
            trackGain[index].Maximum = 100;
            trackGain[index].Minimum = 0;
            trackGain[index].TickFrequency = 10;
            // Gain is shown on a 0..100 scale, so a gain of 0.8 becomes 80. A gain outside 0..1
            // falls outside the bar's range and makes Value throw.
            trackGain[index].Value = (int)(players[index].Gain * 100);
            trackGain[index].Scroll += new EventHandler(this.trackGain_Scroll);
            box[index].Controls.Add(trackGain[index]);
            //etichetta Gain
            labelGain[index] = new Label();
            labelGain[index].Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            labelGain[index].ForeColor = Color.FromArgb(80, 80, 70);
            labelGain[index].Location = new Point(8, 145);
            labelGain[index].Size = new Size(30, 11);
            labelGain[index].Text = "GAIN";
            labelGain[index].TextAlign = ContentAlignment.TopCenter;
            box[index].Controls.Add(labelGain[index]);
            
            //barre di regolazione delle frequenze
            for (int i = 0; i < 10; i++)
            {
                trackFreq[10 * index + i] = new TrackBar();
                // The Name holds the flat index: player 1, band 3 is "tf13", and trackFreq_Scroll
                // splits it with /10 and %10.
                trackFreq[10 * index + i].Name = "tf" + Convert.ToString(10 * index + i);
                trackFreq[10 * index + i].TickStyle = TickStyle.None;
                // Bars are 45 pixels wide but only 24 apart from x=68, so neighbouring bars
                // overlap. The z-order loop below settles which one draws on top.
                trackFreq[10 * index + i].Location = new Point(68 + 24 * i, 56);
                trackFreq[10 * index + i].Orientation = Orientation.Vertical;
                trackFreq[10 * index + i].Size = new Size(45, 94);
                trackFreq[10 * index + i].Maximum = 100;
                // The range -100..100 maps equalizer band values from -1 to 1.
                trackFreq[10 * index + i].Minimum = -100;
                trackFreq[10 * index + i].Value = (int)(equalizers[index].Values[i] * 100);
                trackFreq[10 * index + i].Scroll += new EventHandler(this.trackFreq_Scroll);
                box[index].Controls.Add(trackFreq[10 * index + i]);
                //etichette delle barre di regolazione
                labelFreq[10 * index + i] = new Label();
                labelFreq[10 * index + i].Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                labelFreq[10 * index + i].ForeColor = Color.FromArgb(80, 80, 70);
                labelFreq[10 * index + i].Location = new Point(66 + 24 * i, 145);
                labelFreq[10 * index + i].Size = new Size(30, 11);
                labelFreq[10 * index + i].TextAlign = ContentAlignment.TopCenter;
                // Frequencies of 1000 or more are shown in thousands with a K, so 16000 shows
                // "16K" and 250 shows "250".
                labelFreq[10 * index + i].Text = equalizers[index].Frequencies[i] >= 1000 ? Convert.ToString(equalizers[index].Frequencies[i] / 1000) + "K" : equalizers[index].Frequencies[i].ToString();
                box[index].Controls.Add(labelFreq[10 * index + i]);
            }
            labelGain[index].BringToFront();
            // Bars are sent back from band 9 down to band 0, so band 0 ends up backmost and each
            // higher band draws over the one below. Every band label is raised above all the bars.
            for (int i = 9; i >= 0; i--)
            {
                trackFreq[10 * index + i].SendToBack();
                labelFreq[10 * index + i].BringToFront();
            }
            this.Controls.Add(box[index]);
        }
        /// <summary>
        /// Creates the header image and description text. The ClientSize set here is then replaced
        /// by the Height the constructor computes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEqualizer));
            this.labelFilename = new System.Windows.Forms.Label();
            this.imageArt = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFilename
            // 
            this.labelFilename.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
            this.labelFilename.Location = new System.Drawing.Point(66, 18);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(260, 31);
            this.labelFilename.TabIndex = 51;
            this.labelFilename.Text = "Settaggi per l\'equalizzazione digitale a dieci bande del segnale audio prodotto dal" +
                " player.";
            // 
            // imageArt
            // 
            this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.tool;
            this.imageArt.Location = new System.Drawing.Point(12, 10);
            this.imageArt.Name = "imageArt";
            this.imageArt.Size = new System.Drawing.Size(48, 48);
            this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageArt.TabIndex = 50;
            this.imageArt.TabStop = false;
            // 
            // FormEqualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 207);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.imageArt);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEqualizer";
            this.Text = "Equalizzatore - Taldalor Music Player";
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Writes one band value to the equalizer and reselects the style name the equalizer now
        /// reports. If that name differs from the current one, comboStyle_SelectedIndexChanged
        /// runs, sets Style from the name and rewrites all ten bars.
        /// </summary>
        private void trackFreq_Scroll(object sender, EventArgs e)
        {
            TrackBar tk = (TrackBar)sender;
            // The Name is "tf" plus the flat index, so "tf13" gives player 1, band 3, and bar
            // value 50 sets 0.5.
            int index = Convert.ToInt32(tk.Name.Substring(2));
            //ricavo l'indice del player e della banda regolata dall'indice della barra di regolazione
            int indexPlayer = index / 10, indexBand = index % 10;
            //imposto il nuovo valore
            equalizers[indexPlayer].SetEqValue(indexBand, (float)(tk.Value / 100d));
            //poichè ho modificato i valori della frequenza sono passato ad uno stile personalizzato
            comboStyle[indexPlayer].SelectedItem = EqStyles.GetName(equalizers[indexPlayer].Style);
        }
        private void trackGain_Scroll(object sender, EventArgs e)
        {
            TrackBar tk = (TrackBar)sender;
            // The Name is "tg" plus the player index. Bar value 80 sets the player's Gain to 0.8.
            int index = Convert.ToInt32(tk.Name.Substring(2));
            players[index].Gain = (float)(tk.Value / 100d);
        }
    }
}
