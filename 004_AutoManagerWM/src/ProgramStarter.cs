/*
 * Starts either the fill-up-only mode (first argument exactly "/filluponly") or the full program;
 * an exception escaping either is shown in a message box, then config and database are saved.
 */
using System;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Tankassistent;
using AutoManager_WM.Controls;
using AutoManager_WM;

namespace AutoManager_WM
{
	public sealed class ProgramStarter
	{
		[MTAThread()]
		static void Main(string[] args)
		{
			try
			{
				if (args.Length > 0 && args[0].Equals("/filluponly"))
					Program.RunFillUpAdder();
				else
					Program.Run();
				Cursor.Current = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor.Current = Cursors.Default;
				Application.DoEvents();
				MessageBox.Show("AutoManager saves all datasets and exits program. Please report: " + e.ToString(), "A fatal error occured!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

				// Any exception from saving is swallowed, so shutdown shows no second error.
				try
				{
					Config.Save();
					Data.SaveDatabase();
				}
				catch (Exception) { }
			}
		}
	}
}
