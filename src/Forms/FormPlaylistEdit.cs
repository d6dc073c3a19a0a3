using System;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms
{
	/// <summary>
	/// Rappresenta la form per la modifica e l'inserimento di una nuova playlist
	/// </summary>
	public partial class FormPlaylistEdit : Form
	{
		/// <summary>
		/// Nome originale della playlist
		/// </summary>
		private string playlistName;

		/// <summary>
		/// Inizializza una nuova istanza FormPlaylistEdit
		/// </summary>
		public FormPlaylistEdit()
		{
			// Empty original name, so buttonOk_Click treats any non-empty title as a change.
			playlistName = "";
			InitializeComponent();
			this.labelAction.Text = "Specificare i dati per la nuova playlist";
			this.buttonOk.Text = "Crea";
			this.buttonOk.Image = Properties.Resources.add;
			this.Text = "Nuova playlist";
		}

		/// <summary>
		/// Inizializza una nuova istanza FormPlaylistEdit
		/// </summary>
		public FormPlaylistEdit(string playlistName)
		{
			this.playlistName = playlistName;
			InitializeComponent();
			this.textName.Text = playlistName;
			this.labelAction.Text = "Specificare i nuovi dati per la playlist";
			this.buttonOk.Text = "Modifica";
			this.buttonOk.Image = Properties.Resources.check;
			this.Text = "Modifica playlist";
		}

		/// <summary>
		/// Ritorna il nuovo titolo per la playlist
		/// </summary>
		public string PlaylistName
		{
			get { return this.textName.Text; }
		}

		#region Buttons
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Only a non-empty name that differs from the original returns OK. An unchanged or
			// empty name closes as Cancel. In create mode the original is "", so any non-empty
			// name is accepted.
			if ((this.textName.Text != "") && (this.playlistName != this.textName.Text))
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
			this.Close();
		}
		#endregion
	}
}
