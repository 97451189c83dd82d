using System;

namespace AutoManager_WM.Tankassistent.Controls
{
    partial class OdometerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button BTN_unit;
        private System.Windows.Forms.Button BTN_value_100000;
        private AutoManager_WM.Controls.MyButton BTN_cancel;
        private AutoManager_WM.Controls.MyButton BTN_save;
        private System.Windows.Forms.Button BTN_value_10000;
        private System.Windows.Forms.Button BTN_value_1000;
        private System.Windows.Forms.Button BTN_value_separator;
        private System.Windows.Forms.Button BTN_value_100;
        private System.Windows.Forms.Button BTN_value_10;
        private System.Windows.Forms.Button BTN_value_1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_unit = new System.Windows.Forms.Button();
            this.BTN_value_100000 = new System.Windows.Forms.Button();
            this.BTN_value_10000 = new System.Windows.Forms.Button();
            this.BTN_value_1000 = new System.Windows.Forms.Button();
            this.BTN_value_separator = new System.Windows.Forms.Button();
            this.BTN_value_100 = new System.Windows.Forms.Button();
            this.BTN_value_10 = new System.Windows.Forms.Button();
            this.BTN_value_1 = new System.Windows.Forms.Button();
            this.BTN_cancel = new AutoManager_WM.Controls.MyButton();
            this.BTN_save = new AutoManager_WM.Controls.MyButton();
            this.SuspendLayout();
            // 
            // BTN_unit
            // 
            this.BTN_unit.Location = new System.Drawing.Point(6, 92);
            this.BTN_unit.Name = "BTN_unit";
            this.BTN_unit.Size = new System.Drawing.Size(228, 38);
            this.BTN_unit.BackColor = System.Drawing.Color.White;
            this.BTN_unit.ForeColor = System.Drawing.Color.Black;
            this.BTN_unit.TabStop = false;
            this.BTN_unit.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_unit.TabIndex = 30;
            // 
            // BTN_value_100000
            // 
            this.BTN_value_100000.Location = new System.Drawing.Point(6, 51);
            this.BTN_value_100000.Name = "BTN_value_100000";
            this.BTN_value_100000.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_100000.BackColor = System.Drawing.Color.White;
            this.BTN_value_100000.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_100000.TabStop = false;
            this.BTN_value_100000.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_100000.TabIndex = 29;
            // 
            // BTN_value_10000
            // 
            this.BTN_value_10000.Location = new System.Drawing.Point(39, 51);
            this.BTN_value_10000.Name = "BTN_value_10000";
            this.BTN_value_10000.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_10000.BackColor = System.Drawing.Color.White;
            this.BTN_value_10000.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_10000.TabStop = false;
            this.BTN_value_10000.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_10000.TabIndex = 31;
            // 
            // BTN_value_1000
            // 
            this.BTN_value_1000.Location = new System.Drawing.Point(72, 51);
            this.BTN_value_1000.Name = "BTN_value_1000";
            this.BTN_value_1000.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_1000.BackColor = System.Drawing.Color.White;
            this.BTN_value_1000.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_1000.TabStop = false;
            this.BTN_value_1000.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_1000.TabIndex = 32;
            // 
            // BTN_value_separator
            // 
            this.BTN_value_separator.Location = new System.Drawing.Point(105, 51);
            this.BTN_value_separator.Name = "BTN_value_separator";
            this.BTN_value_separator.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_separator.Text = ".";
            this.BTN_value_separator.BackColor = System.Drawing.Color.White;
            this.BTN_value_separator.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_separator.TabStop = false;
            this.BTN_value_separator.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_separator.TabIndex = 33;
            // 
            // BTN_value_100
            // 
            this.BTN_value_100.Location = new System.Drawing.Point(138, 51);
            this.BTN_value_100.Name = "BTN_value_100";
            this.BTN_value_100.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_100.BackColor = System.Drawing.Color.White;
            this.BTN_value_100.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_100.TabStop = false;
            this.BTN_value_100.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_100.TabIndex = 34;
            // 
            // BTN_value_10
            // 
            this.BTN_value_10.Location = new System.Drawing.Point(171, 51);
            this.BTN_value_10.Name = "BTN_value_10";
            this.BTN_value_10.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_10.BackColor = System.Drawing.Color.White;
            this.BTN_value_10.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_10.TabStop = false;
            this.BTN_value_10.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_10.TabIndex = 35;
            // 
            // BTN_value_1
            // 
            this.BTN_value_1.Location = new System.Drawing.Point(204, 51);
            this.BTN_value_1.Name = "BTN_value_1";
            this.BTN_value_1.Size = new System.Drawing.Size(30, 38);
            this.BTN_value_1.BackColor = System.Drawing.Color.White;
            this.BTN_value_1.ForeColor = System.Drawing.Color.Black;
            this.BTN_value_1.TabStop = false;
            this.BTN_value_1.Font = new System.Drawing.Font("Courier New", 22.0f, System.Drawing.FontStyle.Bold);
            this.BTN_value_1.TabIndex = 36;
            // 
            // BTN_cancel
            // 
            this.BTN_cancel.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.BTN_cancel.Location = new System.Drawing.Point(5, 184);
            this.BTN_cancel.Name = "BTN_cancel";
            this.BTN_cancel.Size = new System.Drawing.Size(115, 32);
            this.BTN_cancel.TabIndex = 26;
            this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
            this.BTN_cancel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
            // 
            // BTN_save
            // 
            this.BTN_save.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.BTN_save.Location = new System.Drawing.Point(122, 184);
            this.BTN_save.Name = "BTN_save";
            this.BTN_save.Size = new System.Drawing.Size(115, 32);
            this.BTN_save.TabIndex = 25;
            this.BTN_save.Click += new System.EventHandler(this.BTN_save_Click);
            this.BTN_save.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
            // 
            // OdometerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.Controls.Add(this.BTN_value_1);
            this.Controls.Add(this.BTN_value_10);
            this.Controls.Add(this.BTN_value_100);
            this.Controls.Add(this.BTN_value_separator);
            this.Controls.Add(this.BTN_value_1000);
            this.Controls.Add(this.BTN_value_10000);
            this.Controls.Add(this.BTN_unit);
            this.Controls.Add(this.BTN_value_100000);
            this.Controls.Add(this.BTN_cancel);
            this.Controls.Add(this.BTN_save);
            this.Name = "OdometerControl";
            this.Size = new System.Drawing.Size(240, 219);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
