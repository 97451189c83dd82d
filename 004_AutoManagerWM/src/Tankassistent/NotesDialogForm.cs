/*
 * Shows a full-screen form where the user types free-text notes for a fill-up, with a translated
 * header and a Next button. Next only closes the form, so the caller reads the text through Notes
 * once the form is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;
using AutoManager_core;

namespace AutoManager_WM.Tankassistent
{
    /// <summary>
    /// Summary description for NotesDialogForm.
    /// </summary>
    public class NotesDialogForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TextBox TB_notes;
        private AutoManager_WM.Controls.MyButton BTN_next;
        private System.Windows.Forms.PictureBox PB_bottom;
        private System.Windows.Forms.PictureBox PB_top;
        private System.Windows.Forms.Label LBL_header;
        private System.Windows.Forms.Panel PNL_sepa_top;
        private System.Windows.Forms.Panel PNL_sepa_bottom;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The car name argument is not used by the constructor.
        /// </summary>
        public NotesDialogForm(string carname)
        {
            //
            // Required for Windows Form Designer support
            //
			InitializeComponent();

			// my initialization here...
			BTN_next.Icon = Media.GetImage("BTN_BG_icon_ok_unpressed");
			BTN_next.IconPressed = Media.GetImage("BTN_BG_icon_ok_pressed");
			// The Next caption is the translated word in capitals followed by ">>".
			this.BTN_next.Text = Config.Language.Translate("Next").ToUpper()+">>";
			this.PB_top.Image = Media.GetImage("sepabar_top");
			this.PB_top.SizeMode = PictureBoxSizeMode.CenterImage;
			this.PB_bottom.Image = Media.GetImage("sepabar_bottom");
			this.PB_bottom.SizeMode = PictureBoxSizeMode.CenterImage;

			this.LBL_header.Text = Config.Language.Translate("Notes for fill-up");
        }

        /// <summary>
        /// Reading returns the text with leading and trailing white space removed, while writing
        /// stores the value exactly as given, so a read straight after a write can differ.
        /// </summary>
        public string Notes
        {
            get
            {
                return this.TB_notes.Text.Trim();
            }
            set
            {
                this.TB_notes.Text = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.TB_notes = new System.Windows.Forms.TextBox();
			this.BTN_next = new AutoManager_WM.Controls.MyButton();
			this.PB_bottom = new System.Windows.Forms.PictureBox();
			this.PB_top = new System.Windows.Forms.PictureBox();
			this.LBL_header = new System.Windows.Forms.Label();
			this.PNL_sepa_top = new System.Windows.Forms.Panel();
			this.PNL_sepa_bottom = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// TB_notes
			// 
			this.TB_notes.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.TB_notes.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
			this.TB_notes.Location = new System.Drawing.Point(3, 38);
			this.TB_notes.Multiline = true;
			this.TB_notes.Name = "TB_notes";
			this.TB_notes.Size = new System.Drawing.Size(234, 124);
			this.TB_notes.TabIndex = 42;
			// 
			// BTN_next
			// 
			this.BTN_next.Anchor = (AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.BTN_next.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.BTN_next.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.BTN_next.Location = new System.Drawing.Point(122, 168);
			this.BTN_next.Name = "BTN_next";
			this.BTN_next.Size = new System.Drawing.Size(115, 32);
			this.BTN_next.TabIndex = 45;
			this.BTN_next.Click += new System.EventHandler(this.BTN_next_Click);
			// 
			// PB_bottom
			// 
			this.PB_bottom.BackColor = System.Drawing.Color.White;
			this.PB_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PB_bottom.Location = new System.Drawing.Point(0, 204);
			this.PB_bottom.Name = "PB_bottom";
			this.PB_bottom.Size = new System.Drawing.Size(240, 10);
			// 
			// PB_top
			// 
			this.PB_top.BackColor = System.Drawing.Color.White;
			this.PB_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.PB_top.Location = new System.Drawing.Point(0, 0);
			this.PB_top.Name = "PB_top";
			this.PB_top.Size = new System.Drawing.Size(240, 10);
			// 
			// LBL_header
			// 
			this.LBL_header.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_header.Location = new System.Drawing.Point(3, 15);
			this.LBL_header.Name = "LBL_header";
			this.LBL_header.Size = new System.Drawing.Size(234, 20);
			this.LBL_header.Text = "HEADER";
			// 
			// PNL_sepa_top
			// 
			this.PNL_sepa_top.BackColor = System.Drawing.Color.Black;
			this.PNL_sepa_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.PNL_sepa_top.Location = new System.Drawing.Point(0, 10);
			this.PNL_sepa_top.Name = "PNL_sepa_top";
			this.PNL_sepa_top.Size = new System.Drawing.Size(240, 1);
			// 
			// PNL_sepa_bottom
			// 
			this.PNL_sepa_bottom.BackColor = System.Drawing.Color.Black;
			this.PNL_sepa_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PNL_sepa_bottom.Location = new System.Drawing.Point(0, 203);
			this.PNL_sepa_bottom.Name = "PNL_sepa_bottom";
			this.PNL_sepa_bottom.Size = new System.Drawing.Size(240, 1);
			// 
			// NotesDialogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			this.ClientSize = new System.Drawing.Size(240, 214);
			this.ControlBox = false;
			this.Controls.Add(this.PNL_sepa_bottom);
			this.Controls.Add(this.PNL_sepa_top);
			this.Controls.Add(this.LBL_header);
			this.Controls.Add(this.PB_top);
			this.Controls.Add(this.PB_bottom);
			this.Controls.Add(this.BTN_next);
			this.Controls.Add(this.TB_notes);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "NotesDialogForm";
			this.Text = "AutoManager";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// No value is returned from here; whatever is in the text box stays available through
		/// Notes after the form closes.
		/// </summary>
		private void BTN_next_Click(object sender, EventArgs e)
		{
			this.Close();
		}
    }
}
