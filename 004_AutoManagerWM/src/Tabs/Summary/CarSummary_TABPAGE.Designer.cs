namespace AutoManager_WM.Tabs.Summary {
	partial class CarSummary_TABPAGE {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.LBL_saldo = new System.Windows.Forms.Label();
			this.LBL_km = new System.Windows.Forms.Label();
			this.LBL_kmco2 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.PNL_overall = new System.Windows.Forms.Panel();
			this.LBL_incomes = new System.Windows.Forms.Label();
			this.LBL_income_value = new System.Windows.Forms.Label();
			this.LBL_expenses_value = new System.Windows.Forms.Label();
			this.LBL_expenses = new System.Windows.Forms.Label();
			this.LBL_tankkosten_value = new System.Windows.Forms.Label();
			this.LBL_tankkosten = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.LBL_consum_value = new System.Windows.Forms.Label();
			this.LBL_saldo_name = new System.Windows.Forms.Label();
			this.PNL_filler = new System.Windows.Forms.Panel();
			this.panel4.SuspendLayout();
			this.PNL_overall.SuspendLayout();
			this.SuspendLayout();
			// 
			// LBL_saldo
			// 
			this.LBL_saldo.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.LBL_saldo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LBL_saldo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_saldo.ForeColor = System.Drawing.Color.Green;
			this.LBL_saldo.Location = new System.Drawing.Point(0, 272);
			this.LBL_saldo.Name = "LBL_saldo";
			this.LBL_saldo.Size = new System.Drawing.Size(222, 18);
			this.LBL_saldo.Text = "-";
			this.LBL_saldo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_km
			// 
			this.LBL_km.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.LBL_km.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_km.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_km.Location = new System.Drawing.Point(0, 36);
			this.LBL_km.Name = "LBL_km";
			this.LBL_km.Size = new System.Drawing.Size(222, 18);
			this.LBL_km.Text = "-";
			this.LBL_km.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LBL_kmco2
			// 
			this.LBL_kmco2.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.LBL_kmco2.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_kmco2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_kmco2.Location = new System.Drawing.Point(0, 18);
			this.LBL_kmco2.Name = "LBL_kmco2";
			this.LBL_kmco2.Size = new System.Drawing.Size(222, 18);
			this.LBL_kmco2.Text = "-";
			this.LBL_kmco2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.PNL_overall);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.panel3);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 54);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(222, 104);
			// 
			// PNL_overall
			// 
			this.PNL_overall.Controls.Add(this.LBL_incomes);
			this.PNL_overall.Controls.Add(this.LBL_income_value);
			this.PNL_overall.Controls.Add(this.LBL_expenses_value);
			this.PNL_overall.Controls.Add(this.LBL_expenses);
			this.PNL_overall.Controls.Add(this.LBL_tankkosten_value);
			this.PNL_overall.Controls.Add(this.LBL_tankkosten);
			this.PNL_overall.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_overall.Location = new System.Drawing.Point(0, 1);
			this.PNL_overall.Name = "PNL_overall";
			this.PNL_overall.Size = new System.Drawing.Size(222, 102);
			// 
			// LBL_incomes
			// 
			this.LBL_incomes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LBL_incomes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.LBL_incomes.Location = new System.Drawing.Point(0, 68);
			this.LBL_incomes.Name = "LBL_incomes";
			this.LBL_incomes.Size = new System.Drawing.Size(222, 16);
			this.LBL_incomes.Text = "INCOMES";
			// 
			// LBL_income_value
			// 
			this.LBL_income_value.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LBL_income_value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_income_value.ForeColor = System.Drawing.Color.Green;
			this.LBL_income_value.Location = new System.Drawing.Point(0, 84);
			this.LBL_income_value.Name = "LBL_income_value";
			this.LBL_income_value.Size = new System.Drawing.Size(222, 18);
			this.LBL_income_value.Text = "INCOMES VAL";
			this.LBL_income_value.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_expenses_value
			// 
			this.LBL_expenses_value.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_expenses_value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_expenses_value.ForeColor = System.Drawing.Color.Red;
			this.LBL_expenses_value.Location = new System.Drawing.Point(0, 50);
			this.LBL_expenses_value.Name = "LBL_expenses_value";
			this.LBL_expenses_value.Size = new System.Drawing.Size(222, 18);
			this.LBL_expenses_value.Text = "EXPENSES VAL";
			this.LBL_expenses_value.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_expenses
			// 
			this.LBL_expenses.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_expenses.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.LBL_expenses.Location = new System.Drawing.Point(0, 34);
			this.LBL_expenses.Name = "LBL_expenses";
			this.LBL_expenses.Size = new System.Drawing.Size(222, 16);
			this.LBL_expenses.Text = "EXPENSES";
			// 
			// LBL_tankkosten_value
			// 
			this.LBL_tankkosten_value.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_tankkosten_value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_tankkosten_value.ForeColor = System.Drawing.Color.Red;
			this.LBL_tankkosten_value.Location = new System.Drawing.Point(0, 16);
			this.LBL_tankkosten_value.Name = "LBL_tankkosten_value";
			this.LBL_tankkosten_value.Size = new System.Drawing.Size(222, 18);
			this.LBL_tankkosten_value.Text = "FILLCOSTS VAL";
			this.LBL_tankkosten_value.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LBL_tankkosten
			// 
			this.LBL_tankkosten.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_tankkosten.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.LBL_tankkosten.Location = new System.Drawing.Point(0, 0);
			this.LBL_tankkosten.Name = "LBL_tankkosten";
			this.LBL_tankkosten.Size = new System.Drawing.Size(222, 16);
			this.LBL_tankkosten.Text = "FILLCOSTS";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(0, 25, 25);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 103);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(222, 1);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(0, 25, 25);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(222, 1);
			// 
			// LBL_consum_value
			// 
			this.LBL_consum_value.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.LBL_consum_value.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_consum_value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.LBL_consum_value.Location = new System.Drawing.Point(0, 0);
			this.LBL_consum_value.Name = "LBL_consum_value";
			this.LBL_consum_value.Size = new System.Drawing.Size(222, 18);
			this.LBL_consum_value.Text = "-";
			this.LBL_consum_value.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LBL_saldo_name
			// 
			this.LBL_saldo_name.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.LBL_saldo_name.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LBL_saldo_name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.LBL_saldo_name.Location = new System.Drawing.Point(0, 257);
			this.LBL_saldo_name.Name = "LBL_saldo_name";
			this.LBL_saldo_name.Size = new System.Drawing.Size(222, 15);
			this.LBL_saldo_name.Text = "SALDO";
			// 
			// PNL_filler
			// 
			this.PNL_filler.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.PNL_filler.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_filler.Location = new System.Drawing.Point(0, 158);
			this.PNL_filler.Name = "PNL_filler";
			this.PNL_filler.Size = new System.Drawing.Size(222, 99);
			// 
			// CarSummary_TABPAGE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.Controls.Add(this.PNL_filler);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.LBL_saldo_name);
			this.Controls.Add(this.LBL_saldo);
			this.Controls.Add(this.LBL_km);
			this.Controls.Add(this.LBL_kmco2);
			this.Controls.Add(this.LBL_consum_value);
			this.Name = "CarSummary_TABPAGE";
			this.Size = new System.Drawing.Size(222, 290);
			this.panel4.ResumeLayout(false);
			this.PNL_overall.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label LBL_consum_value;
		private System.Windows.Forms.Label LBL_expenses_value;
		private System.Windows.Forms.Label LBL_expenses;
		private System.Windows.Forms.Panel PNL_overall;
		private System.Windows.Forms.Label LBL_income_value;
		private System.Windows.Forms.Label LBL_tankkosten_value;
		private System.Windows.Forms.Label LBL_tankkosten;
		private System.Windows.Forms.Label LBL_incomes;
		private System.Windows.Forms.Label LBL_saldo;
		private System.Windows.Forms.Label LBL_kmco2;
		private System.Windows.Forms.Label LBL_km;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label LBL_saldo_name;
		private System.Windows.Forms.Panel PNL_filler;
	}
}
