using System.Drawing;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms
{
	partial class FormPlaylistEdit
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disporre le risorse in uso.
		/// </summary>
		/// <param name="disposing">Impostare su true se le risorse gestite devono essere eliminate; in caso contrario, impostare su false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelAction = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.AutoSize = true;
			this.labelAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.labelAction.Location = new System.Drawing.Point(9, 12);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(161, 13);
			this.labelAction.TabIndex = 66;
			this.labelAction.Text = "Specificare il nome per la playlist";
			// 
			// textName
			// 
			this.textName.BackColor = System.Drawing.Color.White;
			this.textName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textName.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.textName.Location = new System.Drawing.Point(12, 49);
			this.textName.MaxLength = 50;
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(250, 22);
			this.textName.TabIndex = 65;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Image = global::Zalvozo.MusicPlayer.Properties.Resources.cancel;
			this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancel.Location = new System.Drawing.Point(12, 82);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 26);
			this.buttonCancel.TabIndex = 67;
			this.buttonCancel.Text = "Annulla";
			this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOk.Location = new System.Drawing.Point(190, 82);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(72, 26);
			this.buttonOk.TabIndex = 68;
			this.buttonOk.Text = "Modifica";
			this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(80, 80, 70);
			this.label1.Location = new System.Drawing.Point(9, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 69;
			this.label1.Text = "Titolo:";
			// 
			// FormPlaylistEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(273, 115);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.textName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FormPlaylistEdit";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.TextBox textName;

		#endregion
	}
}
