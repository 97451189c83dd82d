/*
 * Shows the fill-up data of the vehicle picked in the top panel in one of three view pages, and
 * lets the user load a different database from a file. Refresh rebuilds the vehicle list from Data
 * and then refreshes each page. The refreshing flag keeps the vehicle combo's change handler from
 * writing Config or calling Refresh again while Refresh itself refills that combo. The view combo
 * only changes which page is in front.
 */
using System;
using System.Windows.Forms;

// extra references
using AutoManager_core;

// Communication
using OpenNETCF.Desktop.Communication;
using System.Reflection;

using System.IO;

namespace AutoManager_W
{
    public partial class AutoManagerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// True only while Refresh runs, so index changes caused by clearing and refilling
        /// COB_vehicle do not change Config.ActiveCarID.
        /// </summary>
        private bool refreshing = false;

        public AutoManagerForm()
        {
            InitializeComponent();
            // Raises COB_viewmodule_SelectedIndexChanged, which puts the summary page in front.
            // All three pages are docked Fill at the same spot, so the z-order alone decides which
            // one is visible.
            this.COB_viewmodule.SelectedIndex = 0;
            // Shows the database that Program.Main loaded before the form was created.
            this.Refresh();
        }

        

        #region Menu functions
        private void mi_load_Click(object sender, System.EventArgs e)
        {
            // Two entries in description|pattern form: *.AMB backups and *.db databases.
            this.openFileDialog1.Filter = "AutoManager Backup-File|*.AMB|AutoManager Database|*.db";
            // Clears the designer's default "openFileDialog1" so the dialog opens with an empty
            // name.
            this.openFileDialog1.FileName = "";
            DialogResult dr;


            dr = this.openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // On success the whole form is refreshed, so the vehicle list and pages show the
                // loaded data.
                if (Data.LoadDatabase(this.openFileDialog1.FileName, false))
                {
                    this.Refresh();

                    MessageBox.Show("Importing database done.", "Import done.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                }
                else MessageBox.Show("Error loading backup file!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                
            }
        }
        #endregion

        #region Refresh all data
        public override void Refresh()
        {
            this.refreshing = true;
            
            base.Refresh();

            // Saved before Clear drops the selection. Example: index 2 is restored if at least 3
            // cars are loaded. Otherwise it falls back to 0, or to -1 when there are no cars.
            int tmpIndex = this.COB_vehicle.SelectedIndex;

            this.COB_vehicle.Items.Clear();
            for (int i = 0; i < Data.CarCount; i++)
            {
                this.COB_vehicle.Items.Add(Data.GetCar(i));
            }
            if ((tmpIndex >= 0) && (tmpIndex < this.COB_vehicle.Items.Count)) this.COB_vehicle.SelectedIndex = tmpIndex;
            else
            {
                if (this.COB_vehicle.Items.Count > 0) this.COB_vehicle.SelectedIndex = 0;
                else this.COB_vehicle.SelectedIndex = -1;
            }

            // Pages are refreshed only after the vehicle selection is settled, so they read the
            // final choice.
            this.fillups_ListViewer_TABPAGE1.Refresh();
            this.fillups_Summary_TABPAGE1.Refresh();
            this.fillups_GraphicalViewer_TABPAGE1.Refresh();
            this.refreshing = false;
}
        #endregion

        private void COB_vehicle_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Runs before ActiveCarID is set below, and also during Refresh. The filter reset
            // therefore goes to whichever car Config.ActiveCar gives at that moment.
            if (Config.ActiveCar != null)
            {
                AutoManager_core.Filter f = new AutoManager_core.Filter();
                f.Type = AutoManager_core.Filter.FilterTypes.None;
                Config.ActiveCar.Filter = f;
            }
            
            

            if (!this.refreshing)
            {
                Config.ActiveCarID = this.COB_vehicle.SelectedIndex;
                this.Refresh();
            }
        }

        /// <summary>
        /// Indexes 0 to 3 follow the item order set in the designer. Indexes 2 and 3 share the
        /// graphical page and differ only in the mode set before it is brought to front.
        /// </summary>
        private void COB_viewmodule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.COB_viewmodule.SelectedIndex == 0) this.fillups_Summary_TABPAGE1.BringToFront();
            if (this.COB_viewmodule.SelectedIndex == 1) this.fillups_ListViewer_TABPAGE1.BringToFront();
            if (this.COB_viewmodule.SelectedIndex == 2)
            {
                this.fillups_GraphicalViewer_TABPAGE1.SetGraphicalMode(AutoManager_WM.Tabs.Fillups.Fillups_GraphicalViewer_TABPAGE.GraphicalMode.Verbrauchsverlauf);
                this.fillups_GraphicalViewer_TABPAGE1.BringToFront();
            }
            if (this.COB_viewmodule.SelectedIndex == 3)
            {
                this.fillups_GraphicalViewer_TABPAGE1.SetGraphicalMode(AutoManager_WM.Tabs.Fillups.Fillups_GraphicalViewer_TABPAGE.GraphicalMode.Benzinpreisverlauf);
                this.fillups_GraphicalViewer_TABPAGE1.BringToFront();
            }
        }

        private void mi_loadfromdevice_Click(object sender, System.EventArgs e)
        {
            string pathOnDevice = "";
            DialogResult dr;

            // Connect is only tried when a device is reported present.
            RAPI rapiconn = new RAPI();
            if (!rapiconn.DevicePresent)
            {
                dr = MessageBox.Show("Please connect your device via Microsoft Active Sync / Windows Mobile Device Center.", "Error connecting device!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                rapiconn.Connect();
                if (rapiconn.Connected)
                {
                    if (rapiconn.DeviceFileExists(rapiconn.GetDeviceSystemFolderPath(SystemFolders.Personal) + "\\" + pathOnDevice))
                    {
                        // Temporary target file placed in the folder of the executing module. The
                        // copy below overwrites it.
                        String tmpFile = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\AutoManagerPathToDB.tmp";
                        rapiconn.CopyFileFromDevice(tmpFile, rapiconn.GetDeviceSystemFolderPath(SystemFolders.Personal) + "\\" + pathOnDevice, true);
                    }
                }
                else
                {
                    MessageBox.Show(null, "Error reading database from device!", "Caution!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Reached on every path, including when no device is present.
            rapiconn.Dispose();
        }

    }
}
