/*
 * Decides whether to open an automatic backup window and which dated file it should write.
 * RunBackupWorkflow passes a chain of gates (machine name, database server name, a setting,
 * retention days) and stops if a recent dated backup file already exists. Otherwise it creates
 * AutoBackupForm and attaches ReleaseSession, which clears the shared autoBackupForm field.
 */
using AutoBackup;
using ElleTix.PluginHelper;
using System;

namespace App.Shell
{
	partial class MainForm : ElleTix.Sys.No1Form, ElleTix.PluginHelper.IMain
	{
		void RunBackupWorkflow(object c, EventArgs e)
		{
			// Stops the status control's timer first, so every early return below leaves it off.
			SetTimerEnabled(statusControl, false);
			if (!AreStringsDifferent(GetMachineName(), "DEV-MACHINE"))
				return;
			if (!AreStringsEqual(GetDatabaseServerName(GetConfigDb()), "localhost") &&
				!StartsWithText(GetDatabaseServerName(GetConfigDb()), "Embbeded-"))
				return;
			if (GetAutoBackupEnabled() != 30)
				return;
			int h = GetBackupRetentionDays();
			// Clamps retention to 0..30: 45 becomes 30, -3 becomes 0, and 0 ends the method.
			h = MaxOf(0, MinOf(h, 30));
			if (h <= 0)
				return;
			string i = (string)GetBackupPath();
			if (GetStringLength(i) == 0)
				i = (string)ConcatStrings(GetAppStartupPath(), "\\Data\\Backup\\");
			else if (!EndsWithText(i, "\\"))
				i = (string)ConcatStrings(i, "\\");
			bool j = false;
			// Checks today and the previous h-1 days, stopping at the first file found; with h = 3
			// on the 10th it looks for files dated the 10th, 9th and 8th.
			for (int m = 0; m < h; m++)
			{
				DateTime r = GetCurrentTime().AddDays(-m);
				string found = (string)CombinePaths(i, ConcatThreeStrings("bak_", r.ToString("MM_dd_yyyy"), ".gbk"));
				if (FileExists(found))
				{
					j = true;
					break;
				}
			}
			if (j)
				return;
			// Uses the same MM_dd_yyyy name pattern the loop searches for, so a later run's check
			// can find this file.
			string o = (string)ConcatFour(i, "bak_", GetCurrentTime().ToString("MM_dd_yyyy"), ".gbk");
			autoBackupForm = new AutoBackupForm(o);
			AttachHandler(autoBackupForm, new EventHandler(ReleaseSession));
			RunWatcher(autoBackupForm);
		}

		void ReleaseSession(object c, EventArgs e)
		{
			autoBackupForm = null;
		}

		void OpenInteractionHistory(object c, EventArgs e)
		{
			ElleTix.Sys.MiraRix.MainWindow.CreatePage<ElleTix.Sys.GUI.Tracking>("Lịch sử tương tác");
		}

		protected override void Dispose(bool c)
		{
			if (c && components != null)
				((IDisposable)components).Dispose();
			// The base class disposes whether or not components was present.
			base.Dispose(c);
		}
	}
}
