/*
 * Collects a date typed digit by digit as text of the form YYYY-MM-DD for the fill-up assistant.
 * AddKey appends digits and inserts the dashes, and it rejects any digit after which no valid date
 * could still be completed. Refresh turns the text into the date caption, the header and the
 * enabled state of Save, and parses the text into mydatetime once all ten characters are present.
 * OnPaintBackground draws the background, the header and three part labels, and highlights the
 * part being typed. Save, Cancel, Enter and Escape set newval and raise Done, after which the host
 * reads Value and NewValueAvailable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AutoManager_core;
using AutoManager_WM;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tankassistent.Controls
{
    /// <summary>
    /// Datumseingabe-Control für das Tankassistent-Modul
    /// </summary>
    public class DateControl : UserControl
    {
        /// <summary>
        /// Delegatenstructur für das Done-Event
        /// </summary>
        public delegate void DoneEventHandler();
        /// <summary>
        /// Wird ausgelöst bei Button OK oder Abbruch gedrückt
        /// </summary>
        public event DoneEventHandler Done;
        /// <summary>
        /// Aktuell eingegebenes Datum in ein strukturiertes DateTime-Format 
        /// umwandeln
        /// </summary>
        private DateTime mydatetime; 
        /// <summary>
        /// Eingegebenes Datum (Roh)
        /// </summary>
        private string myvalue = "";
        /// <summary>
        /// Übergeordnete Überschrift
        /// </summary>
        private string header = "";
        /// <summary>
        /// The header SetHeader gave, shown while the date is incomplete.
        /// </summary>
        private string setheader = null;
        /// <summary>
        /// Neuer Wert wurde eingegeben? [true = OK, false = kein Wert/Abbruch, 
        /// Voreinstellung]
        /// </summary>
        private bool newval = false;
        #region Windows Form Designer
        private MyButton BTN_cancel;
        /// <summary>
        /// Save stays disabled until the text holds a full ten-character date.
        /// </summary>
        private MyButton BTN_save;
        private Button BTN_today;
        /// <summary>
        /// Display only: it shows the typed text padded with template letters, has no click handler
        /// and is not a tab stop.
        /// </summary>
        private Button BTN_date;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Neues Datumseingabe-Control erstellen
        /// </summary>
        public DateControl()
        {
            // The buttons exist only after InitializeComponent, so icons and texts are assigned
            // afterwards.
            InitializeComponent();
            //Den einzelnen Steuerelementen die Layout- und Image-Eigenschaften
            //für die Subelemente zuweisen (Graphics und Background)
            BTN_cancel.Icon = Media.GetImage("BTN_BG_icon_cancel_unpressed");
            BTN_cancel.IconPressed = 
                Media.GetImage("BTN_BG_icon_cancel_pressed");
            BTN_cancel.Text = Config.Language.Translate("Cancel").ToUpper();
            BTN_save.Icon = Media.GetImage("BTN_BG_icon_ok_unpressed");
            BTN_save.IconPressed = Media.GetImage("BTN_BG_icon_ok_pressed");
            BTN_save.IconDisabled = Media.GetImage("BTN_BG_icon_ok_disabled");
            BTN_save.Text = Config.Language.Translate("Save").ToUpper();
            BTN_today.Text = Config.Language.Translate("Today").ToUpper();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 240 by 219 control; the sizes are in 96-dpi units and are scaled
        /// by AutoScaleMode.Dpi.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_today = new System.Windows.Forms.Button();
            this.BTN_date = new System.Windows.Forms.Button();
            this.BTN_cancel = new AutoManager_WM.Controls.MyButton();
            this.BTN_save = new AutoManager_WM.Controls.MyButton();
            this.SuspendLayout();
            // 
            // BTN_today
            // 
            this.BTN_today.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))),
                ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.BTN_today.Font = new System.Drawing.Font("Tahoma", 8F, 
                System.Drawing.FontStyle.Bold);
            this.BTN_today.ForeColor = 
                System.Drawing.Color.FromArgb(((int)(((byte)(0)))), 
                ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.BTN_today.Location = new System.Drawing.Point(6, 103);
            this.BTN_today.Name = "BTN_today";
            this.BTN_today.Size = new System.Drawing.Size(228, 30);
            this.BTN_today.TabIndex = 28;
            this.BTN_today.Click += new System.EventHandler(this.button22_Click);
            // 
            // BTN_date
            // 
            this.BTN_date.BackColor = System.Drawing.Color.White;
            this.BTN_date.Font = new System.Drawing.Font("Courier New", 22F, 
                System.Drawing.FontStyle.Bold);
            this.BTN_date.ForeColor = System.Drawing.Color.Black;
            this.BTN_date.Location = new System.Drawing.Point(6, 36);
            this.BTN_date.Name = "BTN_date";
            this.BTN_date.Size = new System.Drawing.Size(228, 38);
            this.BTN_date.TabIndex = 37;
            this.BTN_date.TabStop = false;
            // 
            // BTN_cancel
            // 
            this.BTN_cancel.BackColor = 
                System.Drawing.Color.FromArgb(((int)(((byte)(222)))), 
                ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.BTN_cancel.Font = new System.Drawing.Font("Tahoma", 9F, 
                System.Drawing.FontStyle.Bold);
            this.BTN_cancel.Location = new System.Drawing.Point(5, 184);
            this.BTN_cancel.Name = "BTN_cancel";
            this.BTN_cancel.Size = new System.Drawing.Size(115, 32);
            this.BTN_cancel.TabIndex = 26;
            this.BTN_cancel.Click += new System.EventHandler(this.BTN_cancel_Click);
            // 
            // BTN_save
            // 
            this.BTN_save.BackColor = 
                System.Drawing.Color.FromArgb(((int)(((byte)(222)))), 
                ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.BTN_save.Font = new System.Drawing.Font("Tahoma", 9F, 
                System.Drawing.FontStyle.Bold);
            this.BTN_save.Location = new System.Drawing.Point(122, 184);
            this.BTN_save.Name = "BTN_save";
            this.BTN_save.Size = new System.Drawing.Size(115, 32);
            this.BTN_save.TabIndex = 25;
            this.BTN_save.Click += new System.EventHandler(this.BTN_save_Click);
            // 
            // DateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))),
                ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.Controls.Add(this.BTN_date);
            this.Controls.Add(this.BTN_today);
            this.Controls.Add(this.BTN_cancel);
            this.Controls.Add(this.BTN_save);
            this.Name = "DateControl";
            this.Size = new System.Drawing.Size(240, 219);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Replaces the plain background fill. The header is centred as 120 minus half its width,
        /// so a 100-pixel header starts at x 70; on VGA both the centre and the y position are
        /// doubled.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {            
            //Hintergrund in die erstellte Grafik einzeichnen            
            e.Graphics.DrawImage(Media.GetImage("TA_BG_clock"), 0, 0);
            //Übergeordnete Überschrift zeichnen
            Font myfont = new Font(FontFamily.GenericSansSerif, 11, 
                FontStyle.Bold);
            SizeF mysize = e.Graphics.MeasureString(header, myfont);
            if (Media.IsVGA) e.Graphics.DrawString(header, myfont, new 
                SolidBrush(Color.FromArgb(0, 25, 25)), (int)(240 - 
                mysize.Width / 2), 32);
            else e.Graphics.DrawString(header, myfont, new SolidBrush(
                Color.FromArgb(0, 25, 25)), (int)(120 - mysize.Width / 2), 16);
            //Jahr (YYYY) anzeigen
            string mydescription = "[YYYY=" + Config.Language.Translate(
                "Year") + "]";
            // Each part label is bold and dark while that part is being typed, and regular gray
            // otherwise. Year covers lengths 0 to 4, month 5 to 7 and day 8 to 9, so "2007-0" with
            // length 6 bolds the month. At length 10 all three labels are gray.
            Color mytextcolor = Color.FromArgb(0, 25, 25);
            if (myvalue.Length <= 4) 
            { 
                myfont = new Font(FontFamily.GenericMonospace, 8, 
                    FontStyle.Bold);
                mytextcolor = Color.FromArgb(0, 25, 25);
            }
            else
            {
                myfont = new Font(FontFamily.GenericMonospace, 8, 
                    FontStyle.Regular);
                mytextcolor = Color.Gray;
            }
            mysize = e.Graphics.MeasureString(mydescription, myfont);
            // Year is drawn left-aligned at x 6, month is centred, and day is right-aligned to x
            // 234 (468 on VGA).
            if (Media.IsVGA) e.Graphics.DrawString(mydescription, myfont,
                new SolidBrush(mytextcolor), 6, 148);
            else e.Graphics.DrawString(mydescription, myfont, new SolidBrush(
                mytextcolor), 6, 74);
            //Monat (MM) anzeigen
            mydescription = "[MM=" + Config.Language.Translate(
                "Month") + "]";
            if ((myvalue.Length <= 7) && (myvalue.Length > 4))
            {
                myfont = new Font(FontFamily.GenericMonospace, 8, 
                    FontStyle.Bold);
                mytextcolor = Color.FromArgb(0, 25, 25);
            }
            else
            {
                myfont = new Font(FontFamily.GenericMonospace, 8, 
                    FontStyle.Regular);
                mytextcolor = Color.Gray;
            }
            mysize = e.Graphics.MeasureString(mydescription, myfont);
            if (Media.IsVGA) e.Graphics.DrawString(mydescription, myfont,
                new SolidBrush(mytextcolor), (int)(240 - mysize.Width / 2), 
                148);
            else e.Graphics.DrawString(mydescription, myfont, new SolidBrush(
                mytextcolor), (int)(120 - mysize.Width / 2), 74);
            //Tag (DD) anzeigen
            mydescription = "[DD=" + Config.Language.Translate(
                "Day") + "]";
            if ((myvalue.Length < 10) && (myvalue.Length > 7))
            {
                myfont = new Font(FontFamily.GenericMonospace, 8, 
                    FontStyle.Bold);
                mytextcolor = Color.FromArgb(0, 25, 25);
            }
            else
            {
                myfont = new Font(FontFamily.GenericMonospace, 8, 
                    FontStyle.Regular);
                mytextcolor = Color.Gray;
            }
            mysize = e.Graphics.MeasureString(mydescription, myfont);
            if (Media.IsVGA) e.Graphics.DrawString(mydescription, myfont,
                new SolidBrush(mytextcolor), 
                (int)(468 - mysize.Width), 148);
            else e.Graphics.DrawString(mydescription, myfont, new SolidBrush(
                mytextcolor), (int)(234 - mysize.Width), 74);
        }

        public override void Refresh()
        {
            //Anzeige der Datumseingabe aktualisieren
            if (myvalue.Length == 10)
            {
                // AddKey keeps only text that parses once it is completed, so a ten-character
                // value is a full date here.
                mydatetime = DateTime.Parse(myvalue);
                // The header shows the long date form of the current culture.
                header = mydatetime.ToLongDateString();
                BTN_save.Enabled = true;
                BTN_date.Text = myvalue;
            }
            else
            {
                // An incomplete date shows the header given to SetHeader, or the translated "Set
                // date" if SetHeader was never called.
                header = setheader != null ? setheader : Config.Language.Translate("Set date");
                string mystamp = "YYYY-MM-DD";
                string output = myvalue;
                // The missing positions are filled from the template, so "2007-0" is displayed as
                // "2007-0M-DD".
                for (int i = myvalue.Length; i < (mystamp.Length); i++) 
                    output += mystamp[i];
                BTN_date.Text = output;
                BTN_save.Enabled = false;
            }
            // base.Refresh repaints the control, including OnPaintBackground, so the header and
            // part labels follow the new text.
            base.Refresh();
        }

        /// <summary>
        /// Ziffer zum Eingabepad hinzufügen
        /// </summary>
        /// <param name="KeyCode">Taste, die gedrückt wurde</param>
        public void AddKey(Keys KeyCode)
        {
            // Only top-row and numpad digits are handled here; Clear, Enter, Escape and Back are
            // checked below, and all other keys are ignored.
            if (((KeyCode >= Keys.D0) && (KeyCode <= Keys.D9)) || 
                ((KeyCode >= Keys.NumPad0) && (KeyCode <= Keys.NumPad9)))
            {
                //Anhand der Tastencodes die Ziffer auslesen und dem 
                //Eingabepad hinzufügen
                if (myvalue.Length == 10) Clear();
                // A complete date is cleared first, so a digit typed after a full date starts a
                // new one.
                if (myvalue.Length < 10)
                {
                    // The old text is kept so that a rejected digit can be undone.
                    string myold = myvalue;
                    // The filler completes the partial text for a trial parse. Digit 3 switches to
                    // "2007-10-10": "2007-04-3" then tests as "2007-04-30" and is accepted,
                    // whereas the default filler would give "2007-04-31", which April rejects.
                    // With the default filler, "2007-0" followed by 0 tests "2007-00-01" and is
                    // rejected.
                    string mystamp = "2007-01-01";
                    switch (KeyCode)
                    {
                        case Keys.D0: myvalue += "0"; break;
                        case Keys.D1: myvalue += "1"; break;
                        case Keys.D2: myvalue += "2"; break;
                        case Keys.D3: myvalue += "3"; mystamp = "2007-10-10"; 
                            break;
                        case Keys.D4: myvalue += "4"; break;
                        case Keys.D5: myvalue += "5"; break;
                        case Keys.D6: myvalue += "6"; break;
                        case Keys.D7: myvalue += "7"; break;
                        case Keys.D8: myvalue += "8"; break;
                        case Keys.D9: myvalue += "9"; break;
                        case Keys.NumPad0: myvalue += "0"; break;
                        case Keys.NumPad1: myvalue += "1"; break;
                        case Keys.NumPad2: myvalue += "2"; break;
                        case Keys.NumPad3: myvalue += "3"; mystamp = 
                            "2007-10-10"; break;
                        case Keys.NumPad4: myvalue += "4"; break;
                        case Keys.NumPad5: myvalue += "5"; break;
                        case Keys.NumPad6: myvalue += "6"; break;
                        case Keys.NumPad7: myvalue += "7"; break;
                        case Keys.NumPad8: myvalue += "8"; break;
                        case Keys.NumPad9: myvalue += "9"; break;
                    }
                    // Dashes are added automatically after the year and the month, so "2007"
                    // becomes "2007-" and the user only types digits.
                    if (myvalue.Length == 4) myvalue += "-";
                    if (myvalue.Length == 7) myvalue += "-";
                    try
                    {
                        string mytest = myvalue;
                        for (int i = myvalue.Length; i < (mystamp.Length); i++) 
                            mytest += mystamp[i];
                        // A parse failure is the rejection signal: the catch restores the old
                        // text, and nothing is redrawn.
                        DateTime.Parse(mytest);
                        Refresh();
                    }
                    catch (Exception) { myvalue = myold; }
                }
            }
            // Clear removes the last digit and, if the text ends in a dash (lengths 5 and 8), the
            // dash as well; "2007-" becomes "200". On empty text nothing happens.
            if (KeyCode == Keys.Clear)
            {
                if (myvalue.Length > 0)
                {
                    if ((myvalue.Length == 5) || (myvalue.Length == 8)) 
                        myvalue = myvalue.Substring(0, myvalue.Length - 1);
                    myvalue = myvalue.Substring(0, myvalue.Length - 1);
                    Refresh();
                }
            }
            // Enter and Escape act like the Save and Cancel buttons, but no button is passed as
            // the sender. Enter saves only while Save is enabled, so an incomplete date stays.
            if (KeyCode == Keys.Enter && BTN_save.Enabled) BTN_save_Click(null, EventArgs.Empty);
            // Escape always cancels, whatever has been typed.
            if (KeyCode == Keys.Escape) 
                BTN_cancel_Click(null, EventArgs.Empty);
            // Back removes characters the same way as Clear, but it redraws even when the text is
            // already empty.
            if (KeyCode == Keys.Back)
            {
                if ((myvalue.Length == 5) || (myvalue.Length == 8))
                    myvalue = myvalue.Substring(0, myvalue.Length - 1);
                if (myvalue.Length > 0) myvalue = 
                    myvalue.Substring(0, myvalue.Length - 1);
                Refresh();
            }
        }
        /// <summary>
        /// Steuerelement-Kopf ändern
        /// </summary>
        /// <param name="newheader">neuer Kopf</param>
        public void SetHeader(string newheader)
        {
            // The given header is remembered, because Refresh on an incomplete date would
            // otherwise replace it with "Set date".
            header = newheader;
            setheader = newheader;
            Refresh();
        }

        /// <summary>
        /// Aktuellen Eingabewert löschen
        /// </summary>
        public void Clear() { myvalue = ""; Refresh(); }
        /// <summary>
        /// Eingegebener Wert
        /// </summary>
        public DateTime Value
        {
            // Reading Value resets newval, so NewValueAvailable stays true only until the first
            // read. Before any complete date has been parsed, mydatetime still holds the default
            // DateTime.
            get { newval = false; return mydatetime.Date; }
            set
            {
                // Month and day are zero-padded, so month 3 becomes "03"; with a four-digit year
                // the text is ten characters long, and Refresh parses it and enables Save.
                myvalue = value.Year + "-";
                if (value.Month < 10) myvalue += "0" + value.Month;
                else myvalue += value.Month;
                myvalue += "-";
                if (value.Day < 10) myvalue += "0" + value.Day;
                else myvalue += value.Day;
                // Setting Value does not set newval; only Save does.
                Refresh();
            }
        }
        /// <summary>
        /// Neuer Wert wurde eingegeben?
        /// </summary>
        public bool NewValueAvailable { get { return newval; } }
        private void BTN_cancel_Click(object sender, EventArgs e)
        {
            // Cancel clears the new-value flag; Done carries no arguments and is raised only when
            // something has subscribed.
            newval = false;
            if (Done != null) Done();
        }

        private void BTN_save_Click(object sender, EventArgs e)
        {
            // Save marks the value as new before Done is raised, so a handler already sees
            // NewValueAvailable as true.
            newval = true;
            if (Done != null) Done();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            // The Today button fills in the current date. The time of day is dropped, because the
            // setter builds only the date text.
            Value = DateTime.Now;
        }
    }
}
