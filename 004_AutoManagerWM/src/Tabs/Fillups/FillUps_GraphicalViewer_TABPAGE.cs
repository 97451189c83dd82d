/*
 * Draws a chart of the active car's fill-ups into a cached bitmap, and OnPaint only copies that
 * bitmap to the screen. Refresh queues UpdateRunner on a pool thread, which hands RepaintImage to
 * the UI thread through BeginInvoke. RepaintImage rebuilds the bitmap only when it was discarded,
 * or when the fill-up count or the first or last date has changed. A rebuild first finds the Y
 * range of the selected mode's values, then draws the date axis and month grid, which sets the
 * bufferBottom and bufferTop margins. Only then does Recalculate turn each fill-up into pixels
 * through ConvertX and ConvertY, which read those ranges and margins, so this order is required.
 * SetGraphicalMode and resizing dispose the bitmap so the next pass rebuilds it, and the
 * repainting flag keeps the Application.DoEvents calls from starting a second rebuild.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Threading;
using AutoManager_core;
using System.Drawing.Imaging;

namespace AutoManager_WM.Tabs.Fillups
{
    /// Enables the user to view a graphical representation of the fill-ups in AutoManager.
    public partial class Fillups_GraphicalViewer_TABPAGE : System.Windows.Forms.UserControl, ITabpage
    {
        /// <summary>
        /// Sets the background and foreground colours used to draw the chart. Nothing is rendered
        /// here; the first rendering starts when the window handle exists (OnHandleCreated).
        /// </summary>
        public Fillups_GraphicalViewer_TABPAGE()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(222, 222, 222);
            this.ForeColor = Color.Black;
        }

        /// <summary>
        /// The localization function that translates fields.
        /// </summary>
        public void Localize()
        {
        }

        /// <summary>
        /// Benzinpreisverlauf plots each fill-up's CostsPerUnit.Value, and Verbrauchsverlauf plots
        /// GetFillupConsumption(i, false). The rendering code chooses min/max labels, points and
        /// line drawing by this value.
        /// </summary>
        public enum GraphicalMode { Verbrauchsverlauf, Benzinpreisverlauf };

        /// <summary>
        /// Verbrauchsverlauf is the starting mode.
        /// </summary>
        private GraphicalMode gmode = GraphicalMode.Verbrauchsverlauf;

        /// <summary>
        /// Set the mode with which the viewer renders the data:
        ///     Gasoline price or consumption
        ///     Consumption is default.
        /// </summary>
        /// <param name="mode"></param>
        public void SetGraphicalMode(GraphicalMode mode)
        {
            // Choosing the current mode again does nothing and keeps the cached bitmap.
            if (mode != this.gmode)
            {
                this.gmode = mode;

                // Reset the image so it will be rerendered
                if (this.myImage != null)
                {
                    // RepaintImage rebuilds only when myImage is null, so disposing and clearing
                    // it here forces the new mode to be drawn.
                    this.myImage.Dispose();
                    this.myImage = null;
                }

                // Refresh queues the rebuild through UpdateRunner unless a rendering is already
                // running.
                this.Refresh(); // Update the data
            }
        }

        /// <summary>
        /// Value ranges for the axis mapping, set in RepaintImage before Recalculate reads them.
        /// MaxY and MinY stay -1 when no fill-up has a non-negative value. MinX is 0 and MaxX is
        /// the whole number of days from the first to the last fill-up.
        /// </summary>
        double MaxY = 0, MaxX = 0;
        double MinY = 0, MinX = 0;

        /// <summary>
        /// Index of the fill-up holding the largest and smallest value, and the label text drawn
        /// next to each.
        /// </summary>
        int MaxYID = 0, MinYID = 0;
        string MaxStr = "", MinStr = "";


        /// <summary>
        /// One pixel position per fill-up, filled by Recalculate. It is empty until the first
        /// rendering.
        /// </summary>
        Point[] ConvertedPoints = new Point[0];

        /// <summary>
        /// First and last fill-up dates of the last rendering. RepaintImage compares them with the
        /// current data to detect a change of shown range.
        /// </summary>
        DateTime StartDT = DateTime.Now, EndDT = DateTime.Now;

        /// <summary>
        /// Bottom margin (date labels) and top margin (month labels) in pixels. Each rebuild resets
        /// them to 0, measures them and doubles them before ConvertY reads them.
        /// </summary>
        private int bufferBottom = 0, bufferTop = 0;

        /// <summary>
        /// Recalculate the points.
        /// </summary>
        private void Recalculate()
        {
            // Without an active car, ConvertedPoints keeps its previous content.
            if (AutoManager_core.Config.ActiveCar != null)
            {
                // Get the points to plot
                if (AutoManager_core.Config.ActiveCar != null)
                {
                    int no_FillUps = AutoManager_core.Config.ActiveCar.FillUp_Count;
                    // The array has one entry per fill-up, including those without a value; those
                    // get Y -1.
                    this.ConvertedPoints = new Point[no_FillUps];

                    for (int i = 0; i < no_FillUps; i++)
                    {
                        // Keeps the UI responsive during long loops; the repainting flag stops
                        // nested calls from restarting the render.
                        Application.DoEvents();
                        // Whole days since StartDT, so fill-ups on the same day share one X.
                        // Example: StartDT Jan 1, fill-up Jan 31 gives xd 30.
                        int xd = (AutoManager_core.Config.ActiveCar.GetFillup(i).DateTime - this.StartDT).Days;
                        #region Dependent on the mode
                        switch (this.gmode)
                        {
                            case GraphicalMode.Benzinpreisverlauf:
                                // A negative CostsPerUnit value maps to Y -1 in ConvertY.
                                this.ConvertedPoints[i] = new Point(this.ConvertX(xd),
                                    this.ConvertY(AutoManager_core.Config.ActiveCar.GetFillup(i).CostsPerUnit.Value));
                                break;
                            case GraphicalMode.Verbrauchsverlauf:
                                // A negative consumption (no value for this fill-up) maps to Y -1
                                // and is later drawn as a red cross.
                                this.ConvertedPoints[i] = new Point(this.ConvertX(xd),
                                    this.ConvertY(AutoManager_core.Config.ActiveCar.GetFillupConsumption(i, false)));
                                break;
                        }
                        #endregion
                    }

                }
            }

        }

        /// <summary>
        /// Convert a Y value to a displayable location.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The location on the screen or -1 if there is value is not available.</returns>
        private int ConvertY(double value)
        {
            // Negative input means no value. The -1 result is what the Verbrauchsverlauf drawing
            // code tests for.
            if (value < 0) // -1
                return -1;

            value -= this.MinY;
            double d = this.MaxY - this.MinY;
            // Maps MinY to the bottom edge above bufferBottom and MaxY to bufferTop. Example:
            // Height 94, margins 30 and 20, MinY 5, MaxY 9, value 7 gives 94 - 30 - (int)(2 * 44 /
            // 4) = 42. Equal values (MaxY equals MinY) lie halfway up.
            if (d == 0)
                return this.Height - bufferBottom - (this.Height - bufferBottom - bufferTop) / 2;
            return this.Height - bufferBottom - (int)(value * (this.Height - bufferBottom - bufferTop) / d);
        }

        /// <summary>
        /// Convert a X value to a displayable location.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The location on the screen.</returns>
        private int ConvertX(double value)
        {
            // Leaves 2 pixels on the left and 6 on the right. Example: Width 172, MaxX 100, value
            // 50 gives 2 + (int)(50 * 164 / 100) = 84. The fill-ups of one day lie on the left.
            value -= this.MinX;
            double d = this.MaxX - this.MinX;
            if (d == 0)
                return 2;
            return 2 + (int)(value * (this.Width - 8) / d);
        }

        /// <summary>
        /// Fill-up count of the last finished rendering; -1 until the first one finishes.
        /// </summary>
        private int lastCount = -1;


        #region OnPaint code

        /// <summary>
        /// True while RepaintImage renders or retries. Refresh then queues no further work, and
        /// Resize keeps the bitmap.
        /// </summary>
        bool repainting = false;


        /// <summary>
        /// Cached chart. Null means it must be rebuilt, and OnPaint then fills the control with the
        /// back colour.
        /// </summary>
        private Image myImage = null;

        /// <summary>
        /// Painting only copies the cache; all drawing of the chart happens in RepaintImage.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (myImage != null)
                e.Graphics.DrawImage(this.myImage, 0, 0);
            else // Just make it one color
                using (SolidBrush brush = new SolidBrush(this.BackColor)) e.Graphics.FillRectangle(brush, this.ClientRectangle);

        }

        /// <summary>
        /// OnPaint covers the whole client area itself, either with the bitmap or with a filled
        /// rectangle.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Disable paintbackground
        }

        /// <summary>
        /// Signature of RepaintImage, so it can be passed to BeginInvoke.
        /// </summary>
        private delegate void Refiller_delegate();

        /// <summary>
        /// Called when repainting the image (from the image cache) is necessary.
        /// Rerenders the image when it is necessary.
        /// </summary>
        private void RepaintImage()
        {
            // A nested call, for example one queued and then run from inside Application.DoEvents,
            // returns at once.
            if (repainting)
                return;

            repainting = true;
            // Up to ten tries. A successful pass clears repainting and ends the loop; an exception
            // leaves it set and waits two seconds before the next try. After the last try it is
            // cleared, so a later call renders again.
            for (int attempt = 0; attempt < 10 && this.repainting; attempt++)
            {
                try
                {
                    // With no active car the count is 0, and nothing is drawn below.
                    int newCount = AutoManager_core.Config.ActiveCar != null ? AutoManager_core.Config.ActiveCar.FillUp_Count : 0;
                    // With no car the bitmap is left as it was, and the flag is cleared so the
                    // loop ends.
                    if (AutoManager_core.Config.ActiveCar != null)
                    {
                        #region Render the background

                        // Another filter may show as many fill-ups over other dates.
                        if (lastCount != newCount || (newCount > 0 && (StartDT != AutoManager_core.Config.ActiveCar.GetFillup(0).DateTime
                            || EndDT != AutoManager_core.Config.ActiveCar.GetFillup(newCount - 1).DateTime)))
                        {
                            if (this.myImage != null)
                            {
                                this.myImage.Dispose();
                                this.myImage = null; // Reset image
                            }
                        }

                        // Rebuild path: runs on the first call, after a mode change or resize, or
                        // when the data changed above.
                        if (this.myImage == null)
                        {
                            // Margins start at 0 so the label measuring below sets them afresh.
                            bufferBottom = 0;
                            bufferTop = 0;
                            // The bitmap matches the control's current size, which is why Resize
                            // discards it.
                            this.myImage = new Bitmap(this.Width, this.Height);
                            Graphics gra = Graphics.FromImage(myImage);

                            // Paint the background fully with the back color
                            gra.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

                            // Bold 8-point font for the start and end date labels.
                            Font font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);

                            // Get Start and End Dates
                            if (newCount > 0)
                            {
                                // The X axis spans from fill-up 0's date to the last fill-up's
                                // date. With no fill-ups both are now, and MaxX becomes 0.
                                StartDT = AutoManager_core.Config.ActiveCar.GetFillup(0).DateTime;
                                EndDT = AutoManager_core.Config.ActiveCar.GetFillup(newCount - 1).DateTime;
                            }
                            else
                                StartDT = EndDT = DateTime.Now;

                            // Recalc the minimum and maximum values.
                            this.MaxY = -1;
                            // -1 means no value found yet, so the first non-negative value becomes
                            // both maximum and minimum. If no value is found, both stay -1 and
                            // both indices stay 0.
                            this.MinY = -1;
                            this.MaxYID = 0;
                            this.MinYID = 0;
                            this.MaxStr = "";
                            this.MinStr = "";

                            // Strict comparisons keep the first index on ties. Example: values
                            // 6.5, 7.2, 5.9 give MaxYID 1 and MinYID 2.
                            for (int j = 0; j < newCount; j++)
                            {
                                Application.DoEvents();
                                double value = -1;
                                #region Dependent on the mode
                                switch (this.gmode)
                                {
                                    case GraphicalMode.Benzinpreisverlauf:
                                        {
                                            value = AutoManager_core.Config.ActiveCar.GetFillup(j).CostsPerUnit.Value;
                                            if (value >= 0)
                                            {
                                                if (this.MaxY == -1 || value > this.MaxY)
                                                {
                                                    this.MaxY = value;
                                                    this.MaxYID = j;
                                                    // The label is the value rounded to 3 decimals, a
                                                    // "/" and the fill-up's short volume unit.
                                                    this.MaxStr = Math.Round(this.MaxY, 3) + "/" +
                                                        AutoManager_core.FillUp.ToShortVolumeUnit(AutoManager_core.Config.ActiveCar.GetFillup(j).Unit);
                                                }
                                                if (this.MinY == -1 || value < this.MinY)
                                                {
                                                    this.MinY = value;
                                                    this.MinYID = j;
                                                    this.MinStr = Math.Round(this.MinY, 3) + "/" +
                                                        AutoManager_core.FillUp.ToShortVolumeUnit(AutoManager_core.Config.ActiveCar.GetFillup(j).Unit);
                                                }
                                            }

                                            break;
                                        }
                                    case GraphicalMode.Verbrauchsverlauf:
                                        {
                                            // Negative consumption is skipped here, so it never
                                            // becomes the minimum or maximum.
                                            value = AutoManager_core.Config.ActiveCar.GetFillupConsumption(j, false);
                                            if (value >= 0)
                                            {
                                                if (this.MaxY == -1 || value > this.MaxY)
                                                {
                                                    this.MaxY = value;
                                                    this.MaxYID = j;
                                                    // The label text comes from the car's own
                                                    // consumption string for this fill-up.
                                                    this.MaxStr = AutoManager_core.Config.ActiveCar.GetFillupConsumptionString(j, false);
                                                }
                                                if (this.MinY == -1 || value < this.MinY)
                                                {
                                                    this.MinY = value;
                                                    this.MinYID = j;
                                                    this.MinStr = AutoManager_core.Config.ActiveCar.GetFillupConsumptionString(j, false);
                                                }
                                            }

                                            break;
                                        }
                                }
                                #endregion
                            }

                            // Whole days between the first and last fill-up. Example: Jan 1 to Mar
                            // 2 of a non-leap year gives 60.
                            this.MaxX = (this.EndDT - this.StartDT).Days;
                            this.MinX = 0;

                            #region Plot min and max values on the horizontal line
                            SizeF sizef_1 = gra.MeasureString(this.StartDT.ToShortDateString(), font);
                            // The bottom margin is the height of the taller of the two date
                            // labels.
                            this.bufferBottom = (int)(sizef_1.Height);
                            SizeF sizef_2 = gra.MeasureString(this.EndDT.ToShortDateString(), font);
                            if (sizef_2.Height > this.bufferBottom)
                                this.bufferBottom = (int)sizef_2.Height;

                            // Both labels are drawn with their top just at the axis line, so they
                            // sit below it. The start date is at the left edge and the end date is
                            // right-aligned 4 pixels from the right edge.
                            gra.DrawString(this.StartDT.ToShortDateString(), font,
                                    new SolidBrush(this.ForeColor), 1, this.Height - bufferBottom - 1);

                            gra.DrawString(this.EndDT.ToShortDateString(), font,
                                new SolidBrush(this.ForeColor), (this.Width - sizef_2.Width - 4), this.Height - bufferBottom - 1);

                            // The 2-pixel axis line lies at the top of the bottom margin.
                            gra.DrawLine(new Pen(this.ForeColor, 2), 0, this.Height - bufferBottom, this.Width,
                                this.Height - bufferBottom);
                            this.Invalidate(); // Force a redraw of the control

                            #endregion

                            #region Plot days if there is enough space

                            // Month labels use a regular monospace 8-point font.
                            font = new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular);
                            DateTime dt = this.StartDT;
                            int prevXcoordinate = -1;
                            // For each day, which is another month
                            while (dt <= this.EndDT)
                            {
                                Application.DoEvents();
                                // Each first day of a month gets a light grid line. The label is
                                // the month that just ended, centred between the previous grid
                                // line (or the left edge) and this one, and only if the gap is at
                                // least the text width. Example: Jan 15 to Mar 10 gives "Jan" at
                                // Feb 1 and "Feb" at Mar 1.
                                if (dt.Day == 1)
                                {
                                    int X = this.ConvertX((dt - this.StartDT).Days);
                                    gra.DrawLine(new Pen(Color.LightGray), X, 0, X, this.Height - bufferBottom - 2);
                                    this.Invalidate(); // Force a redraw of the control

                                    // One day earlier lies in the month that ends at this grid
                                    // line.
                                    string month = this.ToShortMonth(dt.Subtract(new TimeSpan(1, 0, 0, 0)).Month);
                                    SizeF size = gra.MeasureString(month, font);
                                    // The top margin grows to the tallest month label.
                                    if (size.Height > bufferTop)
                                        this.bufferTop = (int)size.Height;

                                    if (prevXcoordinate == -1) // No other month before this.
                                    {
                                        // The first label is centred in the span from the left
                                        // edge to the first grid line.
                                        if (X >= size.Width) // If there is enough room to display it.
                                            gra.DrawString(month, font, new SolidBrush(Color.LightGray),
                                                X / 2 - (int)(size.Width / 2f), 0);
                                    }
                                    else
                                    {
                                        if ((X - prevXcoordinate) >= size.Width) // If there is enough room to display it.
                                            gra.DrawString(month, font, new SolidBrush(Color.LightGray),
                                                prevXcoordinate + (X - prevXcoordinate) / 2 - (int)(size.Width / 2f), 0);
                                    }

                                    prevXcoordinate = X;
                                }

                                dt = dt.AddDays(1);
                            }

                            // Draw the last one:
                            SizeF sizef = gra.MeasureString(this.ToShortMonth(this.EndDT.Month), font);
                            if (sizef.Height > bufferTop)
                                this.bufferTop = (int)sizef.Height;

                            // The label for EndDT's month goes in the span after the last grid
                            // line. Without any grid line it is centred on the full width.
                            if (prevXcoordinate != -1) // There is a month before this.
                            {
                                if ((this.Width - prevXcoordinate) >= sizef.Width) // If there is enough room to display it.
                                    gra.DrawString(this.ToShortMonth(this.EndDT.Month), font, new SolidBrush(Color.LightGray),
                                        this.Width - (this.Width - prevXcoordinate) / 2 - (int)(sizef.Width / 2f), 0);
                            }
                            else
                            {
                                if (this.Width >= sizef.Width) // If there is enough room to display it.
                                    gra.DrawString(this.ToShortMonth(this.EndDT.Month), font, new SolidBrush(Color.LightGray),
                                        this.Width / 2 - (int)(sizef.Width / 2f), 0);
                            }

                            this.Invalidate(); // Force a redraw of the control
                            #endregion

                            // Each margin becomes twice its measured label height; a 13-pixel
                            // label gives 26. This must happen before Recalculate, because
                            // ConvertY reads both margins.
                            bufferTop += bufferTop; // Extra distance
                            bufferBottom += bufferBottom; // Extra distance

                            #region Plot all points
                            // Uses MinY, MaxY, MaxX and the doubled margins computed above.
                            this.Recalculate(); // Recalculate the points

                            // Italic 7-point font for the max and min labels, measured now to
                            // place them later.
                            font = new Font(FontFamily.GenericSansSerif, 7, FontStyle.Italic);
                            SizeF maxtextsize = gra.MeasureString(this.MaxStr, font);
                            SizeF mintextsize = gra.MeasureString(this.MinStr, font);
                            Point[] pnts = this.ConvertedPoints;

                            // lw is the thin black line and lw2 the wider grey line under it; both
                            // are doubled when Media.IsVGA.
                            float lw = 1f;
                            #region Resolution Specific
                            if (Media.IsVGA)
                                lw *= 2;
                            #endregion

                            float lw2 = 2f;
                            #region Resolution Specific
                            if (Media.IsVGA)
                                lw2 *= 2;
                            #endregion

                            #region Dependent on the mode
                            switch (this.gmode)
                            {
                                case GraphicalMode.Benzinpreisverlauf:
                                    {

                                        // Every point gets a dot, with no check of its Y value.
                                        for (int i = 0; i < pnts.Length; i++)
                                        {
                                            Application.DoEvents();

                                            // A 2-by-2 dot whose top-left corner is 2 pixels up
                                            // and left of the point.
                                            gra.FillEllipse(new SolidBrush(this.ForeColor), pnts[i].X - 2, pnts[i].Y - 2, 2, 2);
                                            this.Invalidate(); // Force a redraw of the control

                                        }

                                        // Draw the lines connecting the points, where there are two
                                        if (pnts.Length > 1)
                                        {
                                            // The wide grey line drawn first and the thin black
                                            // line on top give each segment a light border.
                                            gra.DrawLines(new Pen(Color.LightGray, lw2), pnts);
                                            gra.DrawLines(new Pen(Color.Black, lw), pnts);
                                        }
                                        this.Invalidate(); // Force a redraw of the control

                                        break;
                                    }
                                case GraphicalMode.Verbrauchsverlauf:
                                    {
                                        // A point with a value gets a dot, and a segment to the
                                        // previous point if that one also has a value, so a
                                        // missing value breaks the line. A point without a value
                                        // gets a red 8-by-8 cross at half the control's height.
                                        for (int i = 0; i < pnts.Length; i++)
                                        {
                                            Application.DoEvents();
                                            if (pnts[i].Y >= 0)
                                            {
                                                gra.FillEllipse(new SolidBrush(this.ForeColor), pnts[i].X - 2, pnts[i].Y - 2, 2, 2);

                                                // Draw the lines connecting the points.
                                                if (i > 0 && pnts[i - 1].Y >= 0)
                                                {
                                                    gra.DrawLine(new Pen(Color.LightGray, lw2), pnts[i].X, pnts[i].Y,
                                                        pnts[i - 1].X, pnts[i - 1].Y);
                                                    gra.DrawLine(new Pen(Color.Black, lw), pnts[i].X, pnts[i].Y,
                                                        pnts[i - 1].X, pnts[i - 1].Y);
                                                }
                                            }
                                            else
                                            {
                                                gra.DrawLine(new Pen(Color.Red, lw), pnts[i].X - 4, this.Height / 2 - 4,
                                                    pnts[i].X + 4, this.Height / 2 + 4);
                                                gra.DrawLine(new Pen(Color.Red, lw), pnts[i].X + 4, this.Height / 2 - 4,
                                                    pnts[i].X - 4, this.Height / 2 + 4);
                                            }
                                            this.Invalidate(); // Force a redraw of the control
                                        }

                                        break;
                                    }
                            }
                            #endregion

                            #endregion

                            #region Plot the minimum and maximum value.

                            // The maximum label goes above a bar at the point's height and the
                            // minimum label below it. If no value was found, both indices are 0,
                            // so fill-up 0 gets two empty labels.
                            for (int i = 0; i < pnts.Length; i++)
                            {
                                Application.DoEvents();
                                if (i == this.MaxYID)
                                {
                                    int x = pnts[i].X - (int)(maxtextsize.Width / 2f);
                                    // The maximum label is kept from running off the left edge.
                                    if (x < 0) x = 0;

                                    gra.DrawLine(new Pen(Color.Black, lw), x, pnts[i].Y, x + (int)maxtextsize.Width,
                                        pnts[i].Y);

                                    gra.DrawString(MaxStr, font, new SolidBrush(Color.Black),
                                        x, pnts[i].Y - maxtextsize.Height);
                                }
                                if (i == this.MinYID)
                                {
                                    int x = pnts[i].X - (int)(mintextsize.Width / 2f);
                                    // The minimum label is kept from running off the right edge.
                                    if (x + mintextsize.Width > this.Width) x = this.Width - (int)mintextsize.Width;

                                    gra.DrawLine(new Pen(Color.Black, lw), x, pnts[i].Y, x + (int)mintextsize.Width,
                                        pnts[i].Y);

                                    gra.DrawString(MinStr, font, new SolidBrush(Color.Black),
                                        x, pnts[i].Y);
                                }

                                this.Invalidate(); // Force a redraw of the control
                            }

                            #endregion
                            // The Graphics object is released before the render counts as
                            // finished.
                            gra.Dispose();

                            // The next call with the same count and the same first and last dates
                            // reuses this bitmap.
                            this.lastCount = newCount;
                            this.Invalidate(); // Force a redraw of the control
                        }

                        #endregion
                    }

                    // Success ends the retry loop.
                    repainting = false;
                }
                catch (Exception)
                {
                    // Blocks the thread running RepaintImage, which is the UI thread when reached
                    // through BeginInvoke.
                    Thread.Sleep(2000);
                }

            }
            repainting = false;
        }

        /// <summary>
        /// Returns the three-letter English abbreviation for months 1 to 12, and "" for any other
        /// number.
        /// </summary>
        private string ToShortMonth(int month)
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
        #endregion

        /// <summary>
        /// During a rendering the bitmap in use is kept; otherwise it is discarded so the next
        /// rendering uses the new size. Refresh runs in both cases.
        /// </summary>
        private void GraphicalViewer_Resize(object sender, EventArgs e)
        {
            if (!repainting)
            {
                if (this.myImage != null)
                {
                    this.myImage.Dispose();
                    this.myImage = null; // Reset image
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// base.Refresh repaints from the cache at once; a new rendering is queued only if none is
        /// running.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            if (!repainting)
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateRunner));

            this.Invalidate();
        }

        private void UpdateRunner(Object stateInfo)
        {
            // A page without a window yet is drawn when it gets one (OnHandleCreated).
            if (!this.IsHandleCreated) return;
            // Calls from a pool thread must go through BeginInvoke, because the control and its
            // Graphics belong to the UI thread; while the window is still being made,
            // InvokeRequired answers false there too.
            Refiller_delegate del = new Refiller_delegate(RepaintImage);
            // BeginInvoke returns without waiting, so RepaintImage runs later on the UI thread.
            this.BeginInvoke(del);
        }
        /// <summary>
        /// UpdateRunner ignores calls made before the handle exists, so the first rendering is
        /// started here.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Refresh();
        }

    }
}
