namespace AutoManager_WM.Tabs.Fillups
{
    partial class Fillups_Summary_TABPAGE : ITabpage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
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

        #region Vom Komponenten-Designer generierter Code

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
            this.panel5 = new System.Windows.Forms.Panel();
            this.LBL_uncalculable = new System.Windows.Forms.Label();
            this.LBL_CO2overall_value = new System.Windows.Forms.Label();
            this.LBL_CO2_value = new System.Windows.Forms.Label();
            this.LBL_CO2overall_text = new System.Windows.Forms.Label();
            this.LBL_CO2 = new System.Windows.Forms.Label();
            this.LBL_curconsump_text = new System.Windows.Forms.Label();
            this.LBL_totalconsum_text = new System.Windows.Forms.Label();
            this.LBL_currentconsumption = new System.Windows.Forms.Label();
            this.LBL_consumption = new System.Windows.Forms.Label();
            this.LBL_filluproute = new System.Windows.Forms.Label();
            this.LBL_filluproute_text = new System.Windows.Forms.Label();
            this.LBL_header = new System.Windows.Forms.Label();
            this.LBL_FillUp_Costs = new System.Windows.Forms.Label();
            this.LBL_FillUp_Amount = new System.Windows.Forms.Label();
            this.LBL_fillupnum = new System.Windows.Forms.Label();
            this.LBL_FillUp_Costs_text = new System.Windows.Forms.Label();
            this.LBL_FillUp_Amount_text = new System.Windows.Forms.Label();
            this.LBL_fillupnum_text = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 187);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 5);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 5);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 182);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(235, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 182);
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panel5.Controls.Add(this.LBL_uncalculable);
            this.panel5.Controls.Add(this.LBL_CO2overall_value);
            this.panel5.Controls.Add(this.LBL_CO2_value);
            this.panel5.Controls.Add(this.LBL_CO2overall_text);
            this.panel5.Controls.Add(this.LBL_CO2);
            this.panel5.Controls.Add(this.LBL_curconsump_text);
            this.panel5.Controls.Add(this.LBL_totalconsum_text);
            this.panel5.Controls.Add(this.LBL_currentconsumption);
            this.panel5.Controls.Add(this.LBL_consumption);
            this.panel5.Controls.Add(this.LBL_filluproute);
            this.panel5.Controls.Add(this.LBL_filluproute_text);
            this.panel5.Controls.Add(this.LBL_header);
            this.panel5.Controls.Add(this.LBL_FillUp_Costs);
            this.panel5.Controls.Add(this.LBL_FillUp_Amount);
            this.panel5.Controls.Add(this.LBL_fillupnum);
            this.panel5.Controls.Add(this.LBL_FillUp_Costs_text);
            this.panel5.Controls.Add(this.LBL_FillUp_Amount_text);
            this.panel5.Controls.Add(this.LBL_fillupnum_text);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(5, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(230, 182);
            // 
            // LBL_uncalculable
            // 
            this.LBL_uncalculable.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_uncalculable.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_uncalculable.Location = new System.Drawing.Point(0, 100);
            this.LBL_uncalculable.Name = "LBL_uncalculable";
            this.LBL_uncalculable.Size = new System.Drawing.Size(230, 82);
            this.LBL_uncalculable.Text = "Der Verbrauch kann noch nicht berechnet werden, da mindestens zwei Volltankungen f" +
                "ehlen.";
            this.LBL_uncalculable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_CO2overall_value
            // 
            this.LBL_CO2overall_value.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_CO2overall_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_CO2overall_value.Location = new System.Drawing.Point(132, 160);
            this.LBL_CO2overall_value.Name = "LBL_CO2overall_value";
            this.LBL_CO2overall_value.Size = new System.Drawing.Size(98, 20);
            this.LBL_CO2overall_value.Text = "9,23 l / 100 km";
            // 
            // LBL_CO2_value
            // 
            this.LBL_CO2_value.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_CO2_value.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_CO2_value.Location = new System.Drawing.Point(132, 140);
            this.LBL_CO2_value.Name = "LBL_CO2_value";
            this.LBL_CO2_value.Size = new System.Drawing.Size(98, 20);
            this.LBL_CO2_value.Text = "9,23 l / 100 km";
            // 
            // LBL_CO2overall_text
            // 
            this.LBL_CO2overall_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_CO2overall_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_CO2overall_text.Location = new System.Drawing.Point(0, 160);
            this.LBL_CO2overall_text.Name = "LBL_CO2overall_text";
            this.LBL_CO2overall_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_CO2overall_text.Text = "(CO2 gesamt)";
            this.LBL_CO2overall_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_CO2
            // 
            this.LBL_CO2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_CO2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_CO2.Location = new System.Drawing.Point(0, 140);
            this.LBL_CO2.Name = "LBL_CO2";
            this.LBL_CO2.Size = new System.Drawing.Size(133, 20);
            this.LBL_CO2.Text = "CO2 Emission:";
            this.LBL_CO2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_curconsump_text
            // 
            this.LBL_curconsump_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_curconsump_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_curconsump_text.Location = new System.Drawing.Point(0, 100);
            this.LBL_curconsump_text.Name = "LBL_curconsump_text";
            this.LBL_curconsump_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_curconsump_text.Text = "aktueller Verbrauch:";
            this.LBL_curconsump_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_totalconsum_text
            // 
            this.LBL_totalconsum_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_totalconsum_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_totalconsum_text.Location = new System.Drawing.Point(0, 120);
            this.LBL_totalconsum_text.Name = "LBL_totalconsum_text";
            this.LBL_totalconsum_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_totalconsum_text.Text = "Gesamtverbrauch:";
            this.LBL_totalconsum_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_currentconsumption
            // 
            this.LBL_currentconsumption.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_currentconsumption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_currentconsumption.Location = new System.Drawing.Point(132, 100);
            this.LBL_currentconsumption.Name = "LBL_currentconsumption";
            this.LBL_currentconsumption.Size = new System.Drawing.Size(98, 20);
            this.LBL_currentconsumption.Text = "[9,23 l / 100 km]";
            // 
            // LBL_consumption
            // 
            this.LBL_consumption.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_consumption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_consumption.Location = new System.Drawing.Point(132, 120);
            this.LBL_consumption.Name = "LBL_consumption";
            this.LBL_consumption.Size = new System.Drawing.Size(98, 20);
            this.LBL_consumption.Text = "9,23 l / 100 km";
            // 
            // LBL_filluproute
            // 
            this.LBL_filluproute.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_filluproute.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_filluproute.Location = new System.Drawing.Point(132, 40);
            this.LBL_filluproute.Name = "LBL_filluproute";
            this.LBL_filluproute.Size = new System.Drawing.Size(98, 20);
            this.LBL_filluproute.Text = "-";
            // 
            // LBL_filluproute_text
            // 
            this.LBL_filluproute_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_filluproute_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_filluproute_text.Location = new System.Drawing.Point(0, 40);
            this.LBL_filluproute_text.Name = "LBL_filluproute_text";
            this.LBL_filluproute_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_filluproute_text.Text = "Gesamtstrecke:";
            this.LBL_filluproute_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_header
            // 
            this.LBL_header.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Left);
            this.LBL_header.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_header.Location = new System.Drawing.Point(0, 0);
            this.LBL_header.Name = "LBL_header";
            this.LBL_header.Size = new System.Drawing.Size(230, 21);
            this.LBL_header.Text = "Verbrauchsauswertung";
            this.LBL_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_FillUp_Costs
            // 
            this.LBL_FillUp_Costs.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_FillUp_Costs.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_FillUp_Costs.Location = new System.Drawing.Point(132, 80);
            this.LBL_FillUp_Costs.Name = "LBL_FillUp_Costs";
            this.LBL_FillUp_Costs.Size = new System.Drawing.Size(98, 20);
            this.LBL_FillUp_Costs.Text = "-";
            // 
            // LBL_FillUp_Amount
            // 
            this.LBL_FillUp_Amount.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_FillUp_Amount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_FillUp_Amount.Location = new System.Drawing.Point(132, 60);
            this.LBL_FillUp_Amount.Name = "LBL_FillUp_Amount";
            this.LBL_FillUp_Amount.Size = new System.Drawing.Size(98, 20);
            this.LBL_FillUp_Amount.Text = "-";
            // 
            // LBL_fillupnum
            // 
            this.LBL_fillupnum.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_fillupnum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LBL_fillupnum.Location = new System.Drawing.Point(132, 21);
            this.LBL_fillupnum.Name = "LBL_fillupnum";
            this.LBL_fillupnum.Size = new System.Drawing.Size(98, 20);
            this.LBL_fillupnum.Text = "-";
            // 
            // LBL_FillUp_Costs_text
            // 
            this.LBL_FillUp_Costs_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_FillUp_Costs_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_FillUp_Costs_text.Location = new System.Drawing.Point(0, 80);
            this.LBL_FillUp_Costs_text.Name = "LBL_FillUp_Costs_text";
            this.LBL_FillUp_Costs_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_FillUp_Costs_text.Text = "Tankkosten:";
            this.LBL_FillUp_Costs_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_FillUp_Amount_text
            // 
            this.LBL_FillUp_Amount_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_FillUp_Amount_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_FillUp_Amount_text.Location = new System.Drawing.Point(0, 60);
            this.LBL_FillUp_Amount_text.Name = "LBL_FillUp_Amount_text";
            this.LBL_FillUp_Amount_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_FillUp_Amount_text.Text = "Tankmenge:";
            this.LBL_FillUp_Amount_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_fillupnum_text
            // 
            this.LBL_fillupnum_text.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.LBL_fillupnum_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.LBL_fillupnum_text.Location = new System.Drawing.Point(0, 21);
            this.LBL_fillupnum_text.Name = "LBL_fillupnum_text";
            this.LBL_fillupnum_text.Size = new System.Drawing.Size(133, 20);
            this.LBL_fillupnum_text.Text = "Tankvorgänge:";
            this.LBL_fillupnum_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Fillups_Summary_TABPAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Fillups_Summary_TABPAGE";
            this.Size = new System.Drawing.Size(240, 192);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label LBL_uncalculable;
        private System.Windows.Forms.Label LBL_curconsump_text;
        private System.Windows.Forms.Label LBL_totalconsum_text;
        private System.Windows.Forms.Label LBL_currentconsumption;
        private System.Windows.Forms.Label LBL_consumption;
        private System.Windows.Forms.Label LBL_filluproute;
        private System.Windows.Forms.Label LBL_filluproute_text;
        private System.Windows.Forms.Label LBL_header;
        private System.Windows.Forms.Label LBL_FillUp_Costs;
        private System.Windows.Forms.Label LBL_FillUp_Amount;
        private System.Windows.Forms.Label LBL_fillupnum;
        private System.Windows.Forms.Label LBL_FillUp_Costs_text;
        private System.Windows.Forms.Label LBL_FillUp_Amount_text;
        private System.Windows.Forms.Label LBL_fillupnum_text;
        private System.Windows.Forms.Label LBL_CO2overall_value;
        private System.Windows.Forms.Label LBL_CO2_value;
        private System.Windows.Forms.Label LBL_CO2overall_text;
        private System.Windows.Forms.Label LBL_CO2;


    }
}
