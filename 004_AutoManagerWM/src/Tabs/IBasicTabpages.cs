/*
 * Contracts for top-level tabs, which also supply a menu, and for their pages.
 */
using System.Windows.Forms;

namespace AutoManager_WM.Tabs
{
    interface ITabpage
    {
        void Localize();
    }    
    interface ITab
    {
        MenuItem GetTabMenu();
        void Localize();
    }
}
