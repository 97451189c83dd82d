/*
 * Entry point that hands control straight to AutoManager_WM.Program.RunFillUpAdder, ignoring
 * command-line arguments.
 */
using AutoManager_WM;

namespace AutoManager_FUPA_WM
{
    class Program
    {
        static void Main(string[] args)
        {
            AutoManager_WM.Program.RunFillUpAdder();
        }
    }
}
