using System;
using System.Windows.Forms;

namespace AutoManager_WM.Controls
{
	public class Notes_CTRL : System.Windows.Forms.UserControl
	{
		#region Zugriffsmethoden

		/// <summary>
		/// The getter trims, so leading and trailing blanks and line breaks never leave the
		/// control.
		/// </summary>
		public override string Text
		{
			get
			{
				return this.TB_notes.Text.Trim();
			}
			set
			{
				// The untrimmed value goes to the base, the trimmed one to the box; a null value
				// throws on Trim after the base is already set.
				base.Text = value;
				this.TB_notes.Text = value.Trim();
			}
		}

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TextBox TB_notes;

		/// <summary>
		/// Initializes a new instance of the <see cref="Notes_CTRL"/> class.
		/// </summary>
		public Notes_CTRL()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Enter puts a line break at the caret by hand and is marked handled, so the key stays
		/// inside the multiline box instead of reaching the form.
		/// </summary>
		private void TB_notes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.TB_notes.SelectedText = "\r\n";
				e.Handled = true;
			}
		}

		/// <summary>
		/// The Enter key's char is marked handled too, where a box breaks the line on it itself.
		/// </summary>
		private void TB_notes_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				e.Handled = true;
		}

		#region Vom Windows-Komponenten-Designer generierter Code

		/// <summary>
		/// Der verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.TB_notes = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(150, 5);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 145);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(150, 5);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(145, 5);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(5, 140);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 5);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(5, 140);
			// 
			// TB_notes
			// 
			this.TB_notes.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.TB_notes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TB_notes.ForeColor = System.Drawing.Color.Black;
			this.TB_notes.Location = new System.Drawing.Point(5, 5);
			this.TB_notes.Multiline = true;
			this.TB_notes.Name = "TB_notes";
			this.TB_notes.Size = new System.Drawing.Size(140, 140);
			this.TB_notes.TabIndex = 7;
			this.TB_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_notes_KeyDown);
			this.TB_notes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_notes_KeyPress);
			// 
			// Notes_CTRL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.Controls.Add(this.TB_notes);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "Notes_CTRL";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
