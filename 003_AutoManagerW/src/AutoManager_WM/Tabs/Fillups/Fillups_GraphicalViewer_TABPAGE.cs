/*
 * Draws a line chart of the active car's fill-ups over time, showing either consumption per
 * fill-up or price per unit depending on the mode set through SetGraphicalMode. All drawing
 * happens in OnPaint into an off-screen bitmap. It first finds the date range and the smallest and
 * largest non-negative values. It then draws the date axis and month labels, measuring text
 * heights into bufferBottom and bufferTop. Only after that does it call Recalculate, whose
 * ConvertX and ConvertY mapping reads all of those fields. Finally the points are joined, the two
 * extremes are labelled, and the bitmap is copied to the screen; a resize or a mode change
 * repaints everything from scratch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AutoManager_WM.Tabs.Fillups
{
    public class Fillups_GraphicalViewer_TABPAGE : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Resize to a full repaint, so the chart is rebuilt for the new size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FillUps_GraphicalViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "FillUps_GraphicalViewer";
            this.Size = new System.Drawing.Size(172, 94);
            this.Resize += new System.EventHandler(this.GraphicalViewer_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both OnPaint and Recalculate switch on this value. A member without a case in both would
        /// leave its points at (0,0) and find no extremes.
        /// </summary>
        public enum GraphicalMode
        {
            Verbrauchsverlauf,
            Benzinpreisverlauf,
        }

        private GraphicalMode gmode = GraphicalMode.Verbrauchsverlauf;

        /// <summary>
        /// MaxY and MinY hold the extremes of the non-negative values, with -1 meaning none found
        /// yet; OnPaint resets them on each paint. MaxX is the span in days and MinX is set to 0.
        /// </summary>
        double MaxY = 0;
        double MaxX = 0;
        double MinY = 0;
        double MinX = 0;
        /// <summary>
        /// Indexes of the fill-ups that carry the MaxStr and MinStr labels. They stay 0 when no
        /// value is valid, so the empty labels then sit at the first point.
        /// </summary>
        int MaxYID = 0;
        int MinYID = 0;
        string MaxStr = "";
        string MinStr = "";
        /// <summary>
        /// One screen point per fill-up, in fill-up index order, rebuilt by Recalculate.
        /// </summary>
        Point[] ConvertedPoints = new Point[0];
        /// <summary>
        /// Dates of the first and last fill-up by index, set in OnPaint; every X position counts
        /// days from StartDT.
        /// </summary>
        DateTime StartDT = DateTime.Now, EndDT = DateTime.Now;

        public Fillups_GraphicalViewer_TABPAGE()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(222,222,222);
            this.ForeColor = Color.Black;
        }

        /// <summary>
        /// Refresh repaints at once, and OnPaint recomputes the extremes and points for the new
        /// mode.
        /// </summary>
        public void SetGraphicalMode(GraphicalMode mode)
        {
            gmode = mode;
            this.Refresh();
        }

        /// <summary>
        /// Must run after OnPaint has set MinX, MaxX, MinY, MaxY, StartDT and the doubled buffers,
        /// because ConvertX and ConvertY read them all.
        /// </summary>
        private void Recalculate()
        {
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // Waitcursor
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                if (AutoManager_core.Config.ActiveCar != null)
                {
                    ConvertedPoints = new Point[AutoManager_core.Config.ActiveCar.FillUp_Count];
                    for (int i = 0; i < AutoManager_core.Config.ActiveCar.FillUp_Count; i++)
                    {
                        // Only whole days count: a gap of 1.9 days gives 1, so fill-ups on nearby
                        // days can share an X.
                        int datediff = (AutoManager_core.Config.ActiveCar.GetFillup(i).DateTime - StartDT).Days;

                        switch (gmode)
                        {
                            case GraphicalMode.Benzinpreisverlauf:
                                ConvertedPoints[i] = new Point(ConvertX(datediff), ConvertY(AutoManager_core.Config.ActiveCar.GetFillup(i).CostsPerUnit.Value));
                                break;

                            case GraphicalMode.Verbrauchsverlauf:
                                // A negative consumption becomes Y -1 in ConvertY, which the
                                // consumption branch of OnPaint draws as a red cross instead of a
                                // point.
                                ConvertedPoints[i] = new Point(ConvertX(datediff), ConvertY(AutoManager_core.Config.ActiveCar.GetFillupConsumption(i, false)));
                                break;
                        }
                    }
                }

                Cursor.Current = Cursors.Default;
                Cursor.Hide();
            }
        }

        int ConvertY(double value)
        {
            // -1 marks a value that is not plotted; only the consumption drawing checks for it.
            if (value < 0) return -1;

            value -= MinY;
            double maxvalue = MaxY - MinY;

            // Maps MinY to the bottom of the plot area and MaxY to the top. Example: Height 100,
            // bufferBottom 20, bufferTop 10, MinY 5, MaxY 9, value 7 gives 100 - 20 - (2*70/4) =
            // 45. Equal values (MaxY equals MinY) lie halfway up.
            if (maxvalue == 0) return this.Height - bufferBottom - (this.Height - bufferBottom - bufferTop) / 2;
            return this.Height - bufferBottom - (int)((value * (this.Height - bufferBottom - bufferTop)) / maxvalue);
        }

        int ConvertX(double value)
        {
            value -= MinX;
            double maxvalue = MaxX - MinX;

            // Leaves a 2-pixel margin on the left and uses Width - 8 for the day range. Example:
            // Width 108, MaxX 50 days, day 25 gives 2 + 25*100/50 = 52. The fill-ups of one day
            // lie on the left.
            if (maxvalue == 0) return 2;
            return 2 + (int)((value * (this.Width - 8)) / maxvalue);
        }

        int bufferBottom = 0;
        int bufferTop = 0;

        protected override void OnPaint(PaintEventArgs e)
        {
            // Punktwerte festlegen
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // bufferTop only ever grows by comparison with measured heights, so it has to
                // start from 0 on each paint or it would keep the doubled value of the last one.
                bufferBottom = 0;
                bufferTop = 0;

                // Everything is drawn into this bitmap and copied in one DrawImage. Together with
                // the empty OnPaintBackground, the screen never shows a half-drawn chart.
                Image img = new Bitmap(this.Width, this.Height);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);
                g.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

                System.Drawing.Font f = new Font(System.Drawing.FontFamily.GenericSansSerif, 8, System.Drawing.FontStyle.Bold);

                if (AutoManager_core.Config.ActiveCar.FillUp_Count > 0)
                {
                    // With no fill-ups, the dates of the previous paint (or construction time)
                    // stay in place.
                    StartDT = AutoManager_core.Config.ActiveCar.GetFillup(0).DateTime;
                    EndDT = AutoManager_core.Config.ActiveCar.GetFillup(AutoManager_core.Config.ActiveCar.FillUp_Count - 1).DateTime;
                }

                // MaxY & MinY herausfinden
                MaxY = -1;
                MinY = -1;
                MaxYID = 0;
                MinYID = 0;
                MaxStr = "";
                MinStr = "";
                for (int i = 0; i < AutoManager_core.Config.ActiveCar.FillUp_Count; i++)
                {
                    switch (gmode)
                    {
                        case GraphicalMode.Benzinpreisverlauf:
                            double tmpvalue = AutoManager_core.Config.ActiveCar.GetFillup(i).CostsPerUnit.Value;

                            // The first non-negative value replaces the -1 sentinel in both MaxY
                            // and MinY. The comparisons are strict, so on ties the earliest
                            // fill-up keeps the label.
                            if (tmpvalue >= 0)
                            {
                                if (MaxY == -1 || tmpvalue > MaxY)
                                {
                                    MaxY = tmpvalue;
                                    MaxYID = i;
                                    MaxStr = Math.Round(MaxY, 3) + "/" + AutoManager_core.FillUp.ToShortVolumeUnit(AutoManager_core.Config.ActiveCar.GetFillup(i).Unit);
                                }
                                if (MinY == -1 || tmpvalue < MinY)
                                {
                                    MinY = tmpvalue;
                                    MinYID = i;
                                    MinStr = Math.Round(MinY, 3) + "/" + AutoManager_core.FillUp.ToShortVolumeUnit(AutoManager_core.Config.ActiveCar.GetFillup(i).Unit);
                                }
                            }
                            break;

                        case GraphicalMode.Verbrauchsverlauf:
                            // Same rules as for price; the labels use the consumption's own
                            // formatted string.
                            tmpvalue = AutoManager_core.Config.ActiveCar.GetFillupConsumption(i, false);
                            if (tmpvalue >= 0)
                            {
                                if (MaxY == -1 || tmpvalue > MaxY)
                                {
                                    MaxY = tmpvalue;
                                    MaxYID = i;
                                    MaxStr = AutoManager_core.Config.ActiveCar.GetFillupConsumptionString(i, false);
                                }
                                if (MinY == -1 || tmpvalue < MinY)
                                {
                                    MinY = tmpvalue;
                                    MinYID = i;
                                    MinStr = AutoManager_core.Config.ActiveCar.GetFillupConsumptionString(i, false);
                                }
                            }
                            break;
                    }
                }

                // MaxX und MinX herausfinden
                MaxX = (EndDT - StartDT).Days;
                MinX = 0;

                // Beginne mit dem Zeichnen der X-Achse
                SizeF stringsize = g.MeasureString(StartDT.ToShortDateString(),f);
                // The taller of the two date labels sets the axis height here; it is doubled later
                // for the plot.
                bufferBottom = (int)stringsize.Height;

                SizeF endstringsize = g.MeasureString(EndDT.ToShortDateString(), f);
                if (endstringsize.Height > bufferBottom)
                    bufferBottom = (int)endstringsize.Height;

                g.DrawString(StartDT.ToShortDateString(), f, new SolidBrush(this.ForeColor), 1, this.Height-bufferBottom-1);
                // The end date is right-aligned with a 4-pixel margin.
                g.DrawString(EndDT.ToShortDateString(), f, new SolidBrush(this.ForeColor), this.Width - endstringsize.Width - 4, this.Height - bufferBottom - 1);

                g.DrawLine(new Pen(this.ForeColor, 2), 0, this.Height - bufferBottom, this.Width, this.Height - bufferBottom);

                // Durchlaufe die Tage, bis die vollen Monate rum sind und schreibe die Monate darunter
                f = new Font(System.Drawing.FontFamily.GenericMonospace, 8, System.Drawing.FontStyle.Regular);

                int lastX = -1;
                // Every day is walked, and each 1st of a month gets a grid line. The label goes to
                // the left of the line, because that line ends the month.
                for (DateTime date = StartDT; date <= EndDT; date = date.AddDays(1))
                {
                    if (date.Day == 1)
                    {
                        int x = ConvertX((date - StartDT).Days);
                        g.DrawLine(new Pen(Color.LightGray),
                            x, 0,
                            x, this.Height - bufferBottom-2);

                        // One day back gives the month that ends at this line: a line on 1 March
                        // is labelled Feb.
                        string month = ToShortMonth(date.Subtract(new TimeSpan(1, 0, 0, 0)).Month);
                        SizeF size = g.MeasureString(month, f);
                        if (size.Height > bufferTop)
                            bufferTop = (int)size.Height;

                        // Monatsname mittig zwischen den Monatslinien
                        if (lastX == -1)
                        {
                            // The first label is centred between the left edge and the first line,
                            // e.g. line at x 60 and width 20 gives 30 - 10 = 20. It is skipped if
                            // the gap is narrower than the text.
                            if (x >= size.Width)
                                g.DrawString(month, f, new SolidBrush(Color.LightGray), x / 2 - (int)(size.Width / 2), 0);
                        }
                        else
                        {
                            // Centred between two lines, e.g. 60 and 120 with width 20 gives 60 +
                            // 30 - 10 = 80.
                            if (x - lastX >= size.Width)
                                g.DrawString(month, f, new SolidBrush(Color.LightGray), lastX + (x - lastX) / 2 - (int)(size.Width / 2), 0);
                        }
                        lastX = x;
                    }
                }
                // Monat des letzten Tages:
                SizeF sizestart = g.MeasureString(ToShortMonth(EndDT.Month), f);
                if (sizestart.Height > bufferTop)
                    bufferTop = (int)sizestart.Height;

                if (lastX != -1)
                {
                    if (this.Width - lastX >= sizestart.Width)
                        g.DrawString(ToShortMonth(EndDT.Month), f, new SolidBrush(Color.LightGray), this.Width - (this.Width - lastX) / 2 - (int)(sizestart.Width / 2), 0);
                }
                else
                {
                    if (this.Width >= sizestart.Width)
                        g.DrawString(ToShortMonth(EndDT.Month), f, new SolidBrush(Color.LightGray), this.Width / 2 - (int)(sizestart.Width / 2), 0);
                }

                // Doubling reserves one extra text height at each end. Date text 13 high gives
                // bufferBottom 26, so the lowest point stays above the axis with room for the min
                // label below it, and the max label above the top point fits under the month
                // names.
                bufferTop += bufferTop;
                bufferBottom += bufferBottom;

                // x- und y- Umrechnungswerte berechnen
                Recalculate();

                // Beginne mit dem Zeichnen der eigentlichen Werte
                f = new Font(System.Drawing.FontFamily.GenericSansSerif, 7, System.Drawing.FontStyle.Italic);
                // Label sizes are used to centre and clamp the extreme labels.
                SizeF MaxSize = g.MeasureString(MaxStr, f);
                SizeF MinSize = g.MeasureString(MinStr, f);

                // Verbindungslinien und Punkte zeichnen
                Point[] ConvPoints = ConvertedPoints;

                // Linienbreite
                float LineWidth = 1, OutlineWidth = 2;

                // Punkte und Linien (Benzinpreisverlauf)
                if (gmode == GraphicalMode.Benzinpreisverlauf)
                {
                    // Price mode marks every point and joins them all. A wide gray line under a
                    // thin black one gives the line an outline.
                    for (int i = 0; i < ConvPoints.Length; i++)
                        g.FillEllipse(new SolidBrush(this.ForeColor), ConvPoints[i].X - 2, ConvPoints[i].Y - 2, 2, 2);
                    if (ConvPoints.Length > 1)
                    {
                        g.DrawLines(new Pen(Color.Gray, OutlineWidth), ConvPoints);
                        g.DrawLines(new Pen(Color.Black, LineWidth), ConvPoints);
                    }
                }

                // Punkte und Linien (Verbrauchsverlauf)
                if (gmode == GraphicalMode.Verbrauchsverlauf)
                {
                    // Lines join only neighbours that are both valid, so a missing value breaks
                    // the line on both sides. Its red cross is drawn at mid-height at its date.
                    for (int i = 0; i < ConvPoints.Length; i++)
                    {
                        if (ConvPoints[i].Y >= 0)
                        {
                            g.FillEllipse(new SolidBrush(this.ForeColor), ConvPoints[i].X - 2, ConvPoints[i].Y - 2, 2, 2);
                            if (i > 0 && ConvPoints[i - 1].Y >= 0)
                            {
                                g.DrawLine(new Pen(Color.Gray, OutlineWidth), ConvPoints[i].X, ConvPoints[i].Y, ConvPoints[i - 1].X, ConvPoints[i - 1].Y);
                                g.DrawLine(new Pen(Color.Black, LineWidth), ConvPoints[i].X, ConvPoints[i].Y, ConvPoints[i - 1].X, ConvPoints[i - 1].Y);
                            }
                        }
                        else
                        {
                            g.DrawLine(new Pen(Color.Red, LineWidth), ConvPoints[i].X - 4, this.Height / 2 - 4, ConvPoints[i].X + 4, this.Height / 2 + 4);
                            g.DrawLine(new Pen(Color.Red, LineWidth), ConvPoints[i].X + 4, this.Height / 2 - 4, ConvPoints[i].X - 4, this.Height / 2 + 4);
                        }
                    }
                }

                // Maximum und Minimum beschriften
                for (int i = 0; i < ConvPoints.Length; i++)
                {
                    // The max label sits above its point on a short line, clamped to the left
                    // edge. The min label sits below its point, clamped to the right edge.
                    if (i == MaxYID)
                    {
                        int x = ConvPoints[i].X - (int)(MaxSize.Width / 2);
                        if (x < 0) x = 0;
                        g.DrawLine(new Pen(Color.Black, LineWidth), x, ConvPoints[i].Y, x + (int)MaxSize.Width, ConvPoints[i].Y);
                        g.DrawString(MaxStr, f, new SolidBrush(Color.Black), x, ConvPoints[i].Y - MaxSize.Height);
                    }
                    if (i == MinYID)
                    {
                        int x = ConvPoints[i].X - (int)(MinSize.Width / 2);
                        if (x + MinSize.Width > this.Width) x = this.Width - (int)MinSize.Width;

                        g.DrawLine(new Pen(Color.Black, LineWidth), x, ConvPoints[i].Y, x + (int)MinSize.Width, ConvPoints[i].Y);
                        g.DrawString(MinStr, f, new SolidBrush(Color.Black), x, ConvPoints[i].Y);
                    }
                }

                // Bild zeichnen
                e.Graphics.DrawImage(img, 0, 0);

                // The Graphics drawing on the bitmap is disposed before the bitmap itself.
                g.Dispose();
                img.Dispose();
            }

            base.OnPaint(e);
        }
        /// <summary>
        /// OnPaint fills the whole area itself through the bitmap, so a separate background fill is
        /// not needed.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do nothing
        }
        /// <summary>
        /// Returns "" for any number outside 1–12.
        /// </summary>
        string ToShortMonth(int month)
        {
            switch (month)
            {
                case 1: return "Jan";
                case 2: return "Feb";
                case 3: return "Mar";
                case 4: return "Apr";
                case 5: return "May";
                case 6: return "Jun";
                case 7: return "Jul";
                case 8: return "Aug";
                case 9: return "Sep";
                case 10: return "Oct";
                case 11: return "Nov";
                case 12: return "Dec";
            }
            return "";
        }

        private void GraphicalViewer_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }
    }
}
