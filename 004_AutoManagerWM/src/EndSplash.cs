/*
 * Full-screen, borderless form with no control box, shown while data is saved. A docked top panel
 * holds a bold label whose designer text the constructor replaces with a translated warning, and
 * the area below that panel shows a background image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AutoManager_core;

namespace AutoManager_WM
{
  public class EndSplash : System.Windows.Forms.Form {
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel BOTTOM;
    private System.Windows.Forms.Label label1;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public EndSplash() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Must run after InitializeComponent, which sets the label's default text; this line
      // overwrites it with the translated message.
      label1.Text = Config.Language.Translate("Please wait while AutoManager is saving data. Please do not turn off device!");
    }
        
    protected override void OnPaintBackground(PaintEventArgs e) {
    // Drawn at y = panel1.Height (85 from the designer), so the image starts right under the top
    // panel instead of being hidden behind it.
    e.Graphics.DrawImage(Media.GetImage("MA_background"), 0, panel1.Height);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) 
          {
            components.Dispose();
          }
      }
      base.Dispose( disposing );
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.BOTTOM = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 				
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(100)), ((System.Byte)(50)));
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.BOTTOM);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(240, 85);
      // 
      // label1
      // 
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(240, 84);
      this.label1.Text = "Please wait while GPSmeter is saving data! Please dont turn off device.";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // BOTTOM
      // 
      this.BOTTOM.BackColor = System.Drawing.Color.Black;
      this.BOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BOTTOM.Location = new System.Drawing.Point(0, 84);
      this.BOTTOM.Name = "BOTTOM";
      this.BOTTOM.Size = new System.Drawing.Size(240, 1);
      // 
      // EndSplash
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.Black;
      this.ClientSize = new System.Drawing.Size(240, 320);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "EndSplash";
      this.Text = "GPSmeter";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
