/*
 * Shows a numeric keypad for typing a registration code, stores the code in Config and reports
 * whether it was accepted. The digit buttons all go through AddNumber, which inserts a hyphen
 * after every fifth digit, so the code builds up as groups of five. C removes the last character
 * and any hyphen left dangling at the end. OK hands the text to Config.RegistrationCode and then
 * reads Config.IsRegistered to decide whether to close. GetRegistrationCode returns whatever the
 * label holds at that moment, which is empty after Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;

using AutoManager_core;

namespace AutoManager_WM.Register
{
	/// <summary>
	/// Summary description for RegisterForm.
	/// </summary>
	public class RegisterForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button BTN1;
		/// <summary>
		/// Holds the code as it is typed; the form keeps no other copy of the entered digits.
		/// </summary>
		private System.Windows.Forms.Label LBL_code;
		private System.Windows.Forms.Button BTN2;
		private System.Windows.Forms.Button BTN3;
		private System.Windows.Forms.Button BTN6;
		private System.Windows.Forms.Button BTN5;
		private System.Windows.Forms.Button BTN4;
		private System.Windows.Forms.Button BTN9;
		private System.Windows.Forms.Button BTN8;
		private System.Windows.Forms.Button BTN7;
		private System.Windows.Forms.Button BTN0;
		private System.Windows.Forms.Button BTNOK;
		private System.Windows.Forms.Button BTNC;
		private System.Windows.Forms.Label LBL_header;
		private System.Windows.Forms.Button BTN_cancel;
		private System.Windows.Forms.Panel PNL_main;
		private System.ComponentModel.IContainer components = null;
		public RegisterForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// A hyphen goes in before a digit whenever the text is 5, 11 or 17 characters long. Typing
		/// a sixth digit after "12345" gives "12345-6". Input stops at 23 characters, which is four
		/// groups of five plus three hyphens.
		/// </summary>
		void AddNumber(string num)
		{
            if (LBL_code.Text.Length < 23)
            {
                if (LBL_code.Text.Length == 5 || LBL_code.Text.Length == 11 || LBL_code.Text.Length == 17)
                    LBL_code.Text += "-";

                LBL_code.Text += num;
            }
		}

        private void BTN1_Click(object sender, System.EventArgs e)
        {
            AddNumber("1");
        }
        private void BTN2_Click(object sender, System.EventArgs e)
        {
            AddNumber("2");
        }
        private void BTN3_Click(object sender, System.EventArgs e)
        {
            AddNumber("3");
        }
        private void BTN4_Click(object sender, System.EventArgs e)
        {
            AddNumber("4");
        }
        private void BTN5_Click(object sender, System.EventArgs e)
        {
            AddNumber("5");
        }
        private void BTN6_Click(object sender, System.EventArgs e)
        {
            AddNumber("6");
        }
        private void BTN7_Click(object sender, System.EventArgs e)
        {
            AddNumber("7");
        }
        private void BTN8_Click(object sender, System.EventArgs e)
        {
            AddNumber("8");
        }
        private void BTN9_Click(object sender, System.EventArgs e)
        {
            AddNumber("9");
        }
        private void BTN0_Click(object sender, System.EventArgs e)
        {
            AddNumber("0");
        }

        /// <summary>
        /// The length check stops Substring(0, -1) from throwing on an empty label. Trimming '-'
        /// afterwards drops a hyphen that would otherwise be left at the end: "12345-6" becomes
        /// "12345-" and then "12345".
        /// </summary>
        private void BTNC_Click(object sender, System.EventArgs e)
        {
            if (LBL_code.Text.Trim().Length > 0)
            {
                LBL_code.Text = LBL_code.Text.Substring(0, LBL_code.Text.Length - 1);
                LBL_code.Text = LBL_code.Text.Trim(new char[] { '-' });
            }
        }

        private void BTNOK_Click(object sender, System.EventArgs e)
        {
            // Only a single five-digit group or the full 23-character code is passed on; any other
            // length is rejected without touching Config.
            if (LBL_code.Text.Length == 5 || LBL_code.Text.Length == 23)
            {
                // Setting the code must come before reading IsRegistered, because IsRegistered is
                // what reports whether this code was accepted.
                Config.RegistrationCode = LBL_code.Text;

                if (Config.IsRegistered)
                {
                    MessageBox.Show(Config.Language.Translate("Thank you for registering your product!"), Config.Language.Translate("Thank you!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.Close();
                }
                else
                    MessageBox.Show(Config.Language.Translate("Your entered code is invalid! Please recheck your code."), Config.Language.Translate("Failed!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show(Config.Language.Translate("Your entered code is invalid! Please recheck your code."), Config.Language.Translate("Failed!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

        }

        public string GetRegistrationCode()
        {
            return LBL_code.Text;
        }

        /// <summary>
        /// The label is cleared before closing so that GetRegistrationCode returns an empty string
        /// after a cancel.
        /// </summary>
        private void BTN_cancel_Click(object sender, System.EventArgs e)
        {
            LBL_code.Text = "";
            this.Close();
        }

        /// <summary>
        /// This clears the text that InitializeComponent puts in LBL_code. It then centres the
        /// panel, which moves every control at once. With a width of 240 and a panel width of 220,
        /// x is (240-220)/2 = 10.
        /// </summary>
        private void RegisterForm_Load(object sender, System.EventArgs e)
        {
            LBL_code.Text = "";
            LBL_header.Text = Config.Language.Translate("Please enter registration code:");
            PNL_main.Location = new Point((this.Width - PNL_main.Width) / 2, (this.Height - PNL_main.Height) / 2);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// The keypad is a three-column grid at x 21, 82 and 143, with rows at y 49, 87, 125 and
		/// 163. Every control sits inside PNL_main.
		/// </summary>
		private void InitializeComponent()
        {
            this.BTN1 = new System.Windows.Forms.Button();
            this.LBL_code = new System.Windows.Forms.Label();
            this.BTN2 = new System.Windows.Forms.Button();
            this.BTN3 = new System.Windows.Forms.Button();
            this.BTN6 = new System.Windows.Forms.Button();
            this.BTN5 = new System.Windows.Forms.Button();
            this.BTN4 = new System.Windows.Forms.Button();
            this.BTN9 = new System.Windows.Forms.Button();
            this.BTN8 = new System.Windows.Forms.Button();
            this.BTN7 = new System.Windows.Forms.Button();
            this.BTN0 = new System.Windows.Forms.Button();
            this.BTNOK = new System.Windows.Forms.Button();
            this.BTNC = new System.Windows.Forms.Button();
            this.LBL_header = new System.Windows.Forms.Label();
            this.BTN_cancel = new System.Windows.Forms.Button();
            this.PNL_main = new System.Windows.Forms.Panel();
            this.PNL_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN1
            // 
            this.BTN1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN1.Location = new System.Drawing.Point(21, 49);
            this.BTN1.Name = "BTN1";
            this.BTN1.Size = new System.Drawing.Size(55, 32);
            this.BTN1.TabIndex = 0;
            this.BTN1.Text = "1";
            this.BTN1.Click += new System.EventHandler(this.BTN1_Click);
            // 
            // LBL_code
            // 
            this.LBL_code.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_code.Location = new System.Drawing.Point(0, 25);
            this.LBL_code.Name = "LBL_code";
            this.LBL_code.Size = new System.Drawing.Size(220, 21);
            this.LBL_code.Text = "22345-38476-35234-55323";
            this.LBL_code.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BTN2
            // 
            this.BTN2.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN2.Location = new System.Drawing.Point(82, 49);
            this.BTN2.Name = "BTN2";
            this.BTN2.Size = new System.Drawing.Size(55, 32);
            this.BTN2.TabIndex = 2;
            this.BTN2.Text = "2";
            this.BTN2.Click += new System.EventHandler(this.BTN2_Click);
            // 
            // BTN3
            // 
            this.BTN3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN3.Location = new System.Drawing.Point(143, 49);
            this.BTN3.Name = "BTN3";
            this.BTN3.Size = new System.Drawing.Size(55, 32);
            this.BTN3.TabIndex = 3;
            this.BTN3.Text = "3";
            this.BTN3.Click += new System.EventHandler(this.BTN3_Click);
            // 
            // BTN6
            // 
            this.BTN6.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN6.Location = new System.Drawing.Point(143, 87);
            this.BTN6.Name = "BTN6";
            this.BTN6.Size = new System.Drawing.Size(55, 32);
            this.BTN6.TabIndex = 6;
            this.BTN6.Text = "6";
            this.BTN6.Click += new System.EventHandler(this.BTN6_Click);
            // 
            // BTN5
            // 
            this.BTN5.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN5.Location = new System.Drawing.Point(82, 87);
            this.BTN5.Name = "BTN5";
            this.BTN5.Size = new System.Drawing.Size(55, 32);
            this.BTN5.TabIndex = 5;
            this.BTN5.Text = "5";
            this.BTN5.Click += new System.EventHandler(this.BTN5_Click);
            // 
            // BTN4
            // 
            this.BTN4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN4.Location = new System.Drawing.Point(21, 87);
            this.BTN4.Name = "BTN4";
            this.BTN4.Size = new System.Drawing.Size(55, 32);
            this.BTN4.TabIndex = 4;
            this.BTN4.Text = "4";
            this.BTN4.Click += new System.EventHandler(this.BTN4_Click);
            // 
            // BTN9
            // 
            this.BTN9.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN9.Location = new System.Drawing.Point(143, 125);
            this.BTN9.Name = "BTN9";
            this.BTN9.Size = new System.Drawing.Size(55, 32);
            this.BTN9.TabIndex = 9;
            this.BTN9.Text = "9";
            this.BTN9.Click += new System.EventHandler(this.BTN9_Click);
            // 
            // BTN8
            // 
            this.BTN8.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN8.Location = new System.Drawing.Point(82, 125);
            this.BTN8.Name = "BTN8";
            this.BTN8.Size = new System.Drawing.Size(55, 32);
            this.BTN8.TabIndex = 8;
            this.BTN8.Text = "8";
            this.BTN8.Click += new System.EventHandler(this.BTN8_Click);
            // 
            // BTN7
            // 
            this.BTN7.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN7.Location = new System.Drawing.Point(21, 125);
            this.BTN7.Name = "BTN7";
            this.BTN7.Size = new System.Drawing.Size(55, 32);
            this.BTN7.TabIndex = 7;
            this.BTN7.Text = "7";
            this.BTN7.Click += new System.EventHandler(this.BTN7_Click);
            // 
            // BTN0
            // 
            this.BTN0.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTN0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN0.Location = new System.Drawing.Point(82, 163);
            this.BTN0.Name = "BTN0";
            this.BTN0.Size = new System.Drawing.Size(55, 32);
            this.BTN0.TabIndex = 11;
            this.BTN0.Text = "0";
            this.BTN0.Click += new System.EventHandler(this.BTN0_Click);
            // 
            // BTNOK
            // 
            this.BTNOK.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTNOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTNOK.Location = new System.Drawing.Point(143, 163);
            this.BTNOK.Name = "BTNOK";
            this.BTNOK.Size = new System.Drawing.Size(55, 32);
            this.BTNOK.TabIndex = 13;
            this.BTNOK.Text = "OK";
            this.BTNOK.Click += new System.EventHandler(this.BTNOK_Click);
            // 
            // BTNC
            // 
            this.BTNC.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.BTNC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTNC.Location = new System.Drawing.Point(21, 163);
            this.BTNC.Name = "BTNC";
            this.BTNC.Size = new System.Drawing.Size(55, 32);
            this.BTNC.TabIndex = 14;
            this.BTNC.Text = "C";
            this.BTNC.Click += new System.EventHandler(this.BTNC_Click);
            // 
            // LBL_header
            // 
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.LBL_header.Location = new System.Drawing.Point(0, 8);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(220, 17);
            this.LBL_header.Text = "Please enter registration code:";
            this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BTN_cancel
            // 
            this.BTN_cancel.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.BTN_cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN_cancel.Location = new System.Drawing.Point(21, 199);
            this.BTN_cancel.Name = "BTN_cancel";
            this.BTN_cancel.Size = new System.Drawing.Size(177, 32);
            this.BTN_cancel.TabIndex = 17;
            this.BTN_cancel.Text = "Cancel";
            this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
            // 
            // PNL_main
            // 
            this.PNL_main.BackColor = System.Drawing.Color.FromArgb(((int)(222)), ((int)(222)), ((int)(222)));
            this.PNL_main.Controls.Add(this.BTN_cancel);
            this.PNL_main.Controls.Add(this.LBL_header);
            this.PNL_main.Controls.Add(this.BTN1);
            this.PNL_main.Controls.Add(this.BTNC);
            this.PNL_main.Controls.Add(this.LBL_code);
            this.PNL_main.Controls.Add(this.BTNOK);
            this.PNL_main.Controls.Add(this.BTN2);
            this.PNL_main.Controls.Add(this.BTN0);
            this.PNL_main.Controls.Add(this.BTN3);
            this.PNL_main.Controls.Add(this.BTN9);
            this.PNL_main.Controls.Add(this.BTN4);
            this.PNL_main.Controls.Add(this.BTN8);
            this.PNL_main.Controls.Add(this.BTN5);
            this.PNL_main.Controls.Add(this.BTN7);
            this.PNL_main.Controls.Add(this.BTN6);
            this.PNL_main.Location = new System.Drawing.Point(3, 3);
            this.PNL_main.Name = "PNL_main";
            this.PNL_main.Size = new System.Drawing.Size(220, 240);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(150)), ((int)(150)), ((int)(150)));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_main);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RegisterForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.RegisterForm_Load);
            this.PNL_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
