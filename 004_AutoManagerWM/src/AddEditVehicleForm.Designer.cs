namespace AutoManager_WM
{
    partial class AddEditVehicleForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MI_save = new System.Windows.Forms.MenuItem();
            this.MI_cancel = new System.Windows.Forms.MenuItem();
            this.CB_cartype = new System.Windows.Forms.ComboBox();
            this.LBL_sign_text = new System.Windows.Forms.Label();
            this.TB_odometer = new AutoManager_WM.Controls.NumericTextBox();
            this.CB_odotype = new System.Windows.Forms.ComboBox();
            this.TB_sign = new System.Windows.Forms.TextBox();
            this.TB_name = new System.Windows.Forms.TextBox();
            this.LBL_name_text = new System.Windows.Forms.Label();
            this.LBL_odometer = new System.Windows.Forms.Label();
            this.LBL_engine = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.LBL_notes = new System.Windows.Forms.Label();
            this.DH = new MASPware.Windows.Forms.DialogHeader();
            this.TB_notes = new OpenNETCF.Windows.Forms.TextBox2();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MI_save);
            this.mainMenu1.MenuItems.Add(this.MI_cancel);
            // 
            // MI_save
            // 
            this.MI_save.Text = "Speichern";
            this.MI_save.Click += new System.EventHandler(this.MI_save_Click);
            // 
            // MI_cancel
            // 
            this.MI_cancel.Text = "Abbrechen";
            this.MI_cancel.Click += new System.EventHandler(this.MI_cancel_Click);
            // 
            // CB_cartype
            // 
            this.CB_cartype.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CB_cartype.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.CB_cartype.Location = new System.Drawing.Point(116, 81);
            this.CB_cartype.Name = "CB_cartype";
            this.CB_cartype.Size = new System.Drawing.Size(122, 24);
            this.CB_cartype.TabIndex = 20;
            // 
            // LBL_sign_text
            // 
            this.LBL_sign_text.BackColor = System.Drawing.Color.White;
            this.LBL_sign_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_sign_text.Location = new System.Drawing.Point(0, 55);
            this.LBL_sign_text.Name = "LBL_sign_text";
            this.LBL_sign_text.Size = new System.Drawing.Size(115, 20);
            this.LBL_sign_text.Text = "Kennzeichen:";
            this.LBL_sign_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TB_odometer
            // 
            this.TB_odometer.AllowSpace = false;
            this.TB_odometer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TB_odometer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.TB_odometer.Location = new System.Drawing.Point(116, 108);
            this.TB_odometer.Name = "TB_odometer";
            this.TB_odometer.Size = new System.Drawing.Size(122, 20);
            this.TB_odometer.TabIndex = 23;
            // 
            // CB_odotype
            // 
            this.CB_odotype.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CB_odotype.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.CB_odotype.Location = new System.Drawing.Point(116, 131);
            this.CB_odotype.Name = "CB_odotype";
            this.CB_odotype.Size = new System.Drawing.Size(122, 24);
            this.CB_odotype.TabIndex = 22;
            // 
            // TB_sign
            // 
            this.TB_sign.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TB_sign.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.TB_sign.Location = new System.Drawing.Point(116, 55);
            this.TB_sign.Name = "TB_sign";
            this.TB_sign.Size = new System.Drawing.Size(122, 23);
            this.TB_sign.TabIndex = 19;
            this.TB_sign.TextChanged += new System.EventHandler(this.TB_sign_TextChanged);
            // 
            // TB_name
            // 
            this.TB_name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TB_name.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.TB_name.Location = new System.Drawing.Point(116, 29);
            this.TB_name.Name = "TB_name";
            this.TB_name.Size = new System.Drawing.Size(122, 23);
            this.TB_name.TabIndex = 18;
            this.TB_name.TextChanged += new System.EventHandler(this.TB_name_TextChanged);
            // 
            // LBL_name_text
            // 
            this.LBL_name_text.BackColor = System.Drawing.Color.White;
            this.LBL_name_text.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_name_text.Location = new System.Drawing.Point(0, 29);
            this.LBL_name_text.Name = "LBL_name_text";
            this.LBL_name_text.Size = new System.Drawing.Size(115, 20);
            this.LBL_name_text.Text = "Fahrzeugname:";
            this.LBL_name_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_odometer
            // 
            this.LBL_odometer.BackColor = System.Drawing.Color.White;
            this.LBL_odometer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_odometer.Location = new System.Drawing.Point(0, 108);
            this.LBL_odometer.Name = "LBL_odometer";
            this.LBL_odometer.Size = new System.Drawing.Size(115, 20);
            this.LBL_odometer.Text = "Tachostand:";
            this.LBL_odometer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_engine
            // 
            this.LBL_engine.BackColor = System.Drawing.Color.White;
            this.LBL_engine.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_engine.Location = new System.Drawing.Point(0, 81);
            this.LBL_engine.Name = "LBL_engine";
            this.LBL_engine.Size = new System.Drawing.Size(115, 20);
            this.LBL_engine.Text = "Antriebsart:";
            this.LBL_engine.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LBL_notes
            // 
            this.LBL_notes.BackColor = System.Drawing.Color.White;
            this.LBL_notes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_notes.Location = new System.Drawing.Point(0, 158);
            this.LBL_notes.Name = "LBL_notes";
            this.LBL_notes.Size = new System.Drawing.Size(115, 20);
            this.LBL_notes.Text = "Notizen:";
            this.LBL_notes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DH
            // 
            this.DH.Dock = System.Windows.Forms.DockStyle.Top;
            this.DH.Location = new System.Drawing.Point(0, 0);
            this.DH.Name = "DH";
            this.DH.Size = new System.Drawing.Size(240, 26);
            this.DH.TabIndex = 27;
            // 
            // TB_notes
            // 
            this.TB_notes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TB_notes.BackColor = System.Drawing.Color.White;
            this.TB_notes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_notes.CharacterCasing = OpenNETCF.Windows.Forms.CharacterCasing.Normal;
            this.TB_notes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.TB_notes.ForeColor = System.Drawing.Color.Black;
            this.TB_notes.Location = new System.Drawing.Point(116, 158);
            this.TB_notes.Multiline = true;
            this.TB_notes.Name = "TB_notes";
            this.TB_notes.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.TB_notes.Size = new System.Drawing.Size(122, 107);
            this.TB_notes.TabIndex = 33;
            // 
            // AddEditVehicleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.TB_notes);
            this.Controls.Add(this.DH);
            this.Controls.Add(this.LBL_notes);
            this.Controls.Add(this.CB_cartype);
            this.Controls.Add(this.LBL_sign_text);
            this.Controls.Add(this.TB_odometer);
            this.Controls.Add(this.LBL_name_text);
            this.Controls.Add(this.CB_odotype);
            this.Controls.Add(this.LBL_engine);
            this.Controls.Add(this.TB_sign);
            this.Controls.Add(this.LBL_odometer);
            this.Controls.Add(this.TB_name);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "AddEditVehicleForm";
            this.Text = "AutoManager";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem MI_save;
        private System.Windows.Forms.MenuItem MI_cancel;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Label LBL_engine;
        private System.Windows.Forms.Label LBL_sign_text;
        private System.Windows.Forms.Label LBL_name_text;
        private System.Windows.Forms.Label LBL_odometer;
        private AutoManager_WM.Controls.NumericTextBox TB_odometer;
        private System.Windows.Forms.ComboBox CB_odotype;
        private System.Windows.Forms.ComboBox CB_cartype;
        private System.Windows.Forms.TextBox TB_sign;
        private System.Windows.Forms.TextBox TB_name;
        private System.Windows.Forms.Label LBL_notes;
        private MASPware.Windows.Forms.DialogHeader DH;
        private OpenNETCF.Windows.Forms.TextBox2 TB_notes;
    }
}
