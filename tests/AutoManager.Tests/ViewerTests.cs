/*
 * Loads a three-vehicle database from a temporary file, builds the main form, and checks the
 * vehicle list and the active car's consumption. It then opens the list view and switches
 * vehicles, checking that the grid's row count follows the chosen car, even after a row beyond the
 * new list was current and after a car with no fill-ups.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoManager_core;
using Xunit;

namespace AutoManager.Tests
{
    public class ViewerTests
    {
        [Fact]
        public void Viewer_ShowsTheLoadedVehiclesAndTheActiveCarsFigures()
        {
            UI.FreshCar();
            // A GUID in the name keeps concurrent runs from sharing one file.
            string file = Path.Combine(Path.GetTempPath(), "viewer_" + Guid.NewGuid() + ".amb");
            File.WriteAllLines(file, new[] {
                "'DorsaVia AutoManager Database'",
                "'VEHICLE';'Golf';'';'';'0';'0';'0';'1'",
                "'FILLUP';'2020-06-01 00:00:00';'40';'10000';'0';'60';'';'0';'';'1'",
                "'FILLUP';'2020-06-15 00:00:00';'40';'10500';'0';'60';'';'0';'';'1'",
                "'VEHICLE';'Polo';'';'';'0';'0';'0';'1'",
                "'FILLUP';'2020-07-01 00:00:00';'40';'20000';'0';'60';'';'0';'';'1'",
                "'VEHICLE';'Up';'';'';'0';'0';'0';'1'" });
            Assert.True(Data.LoadDatabase(file, false));
            // The file is removed right after loading, so everything below relies only on what
            // LoadDatabase kept.
            File.Delete(file);
            // Car 0 is Golf: its fill-ups are 500 apart in the fourth field and the second carries
            // 40, and 40 per 500 gives 8 l/100km.
            Config.ActiveCarID = 0;

            AutoManager_W.AutoManagerForm form = new AutoManager_W.AutoManagerForm();
            ComboBox vehicles = UI.Field<ComboBox>(form, "COB_vehicle");
            Assert.Equal(new object[] { Data.GetCar(0), Data.GetCar(1), Data.GetCar(2) }, vehicles.Items.Cast<object>());
            object overview = UI.Field<object>(form, "fillups_Summary_TABPAGE1");
            Assert.Equal("8 l/100km", UI.Field<Label>(overview, "LBL_consumption").Text);

            // Listview: Golf's bottom row chosen, then Polo's shorter list.
            form.Show();
            UI.Field<ComboBox>(form, "COB_viewmodule").SelectedIndex = 1;
            DataGrid grid = UI.Field<DataGrid>(UI.Field<object>(form, "fillups_ListViewer_TABPAGE1"), "DG");
            // Row 1 is Golf's second row; Polo has only one, so this index lies past its end.
            grid.CurrentRowIndex = 1;
            vehicles.SelectedIndex = 1;
            Assert.Equal(1, ((System.Data.DataTable)grid.DataSource).Rows.Count);
            UI.GridKeys(grid, Keys.Down, Keys.Up, Keys.Tab, Keys.Return);

            // Up has no fill-ups: from the vehicle list, a click into its empty grid selects the grid if it can be selected, as Mono's WmLButtonDown does.
            vehicles.SelectedIndex = 2;
            vehicles.Select();
            if (grid.CanSelect) grid.Select();
            vehicles.SelectedIndex = 0;
            // Back on Golf, both its fill-ups are listed again.
            Assert.Equal(2, ((System.Data.DataTable)grid.DataSource).Rows.Count);
            Assert.True(grid.CanSelect);
            form.Close();
        }
    }
}
