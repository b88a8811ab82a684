/*
 * Runs the timer-driven automatic backup: after host, database-server and setting checks, it looks
 * for a dated archive within the retention window and, if none exists, starts a
 * BackupArchiveWriter whose completion handler clears activeBackup. It also opens the
 * interaction-history page and disposes the status label.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Sys.GUI;
using ElleTix.PluginHelper;

namespace App.Activation
{
	internal partial class MainForm : No1Form, IMain
	{
		[System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] 
		void RunScheduledBackup(object c, EventArgs e)  // Auto backup
		{
			{
				// Disables the timer before any early return, so every exit below leaves it off.
				SetTimerEnabled(backupButton, false);

				if (!IsStringDifferent(GetMachineName(), "DEV-HOST.example"))
					return;

				bool y;
				// Continues only for a localhost server or one whose name starts with "Embbeded-";
				// any other server exits.
				if (IsStringEqual(GetServerName(GetDbConfig()), "localhost"))
					y = false;
				else
					y = !StartsWithText(GetServerName(GetDbConfig()), "Embbeded-");

				if (y)
					return;

				if (GetAutoBackupEnabled() != 30)
					return;

				int g = GetBackupRetentionDays();
				// Clamps to 0–30: 45 becomes 30, and -2 becomes 0 and exits.
				g = Math.Max(0, Math.Min(g, 30));
				if (g <= 0)
					return;

				string i = Convert.ToString(GetBackupPath());
				if (i.Length != 0)
				{
					if (!i.EndsWith(@"\"))
						i = i + @"\";
				}
				else
				{
					i = GetStartupPath() + @"\Data\Backup\";
				}

				string o;
				bool j = false;
				// With g = 3, this checks today's, yesterday's and the previous day's
				// bak_MM_dd_yyyy.gbk, and any hit skips the backup.
				for (int m = 0; m < g; m++)
				{
					o = Path.Combine(i, "bak_" + GetNow().AddDays(-m).ToString("MM_dd_yyyy") + ".gbk");
					if (File.Exists(o))
					{
						j = true;
						break;
					}
				}

				if (!j)
				{
					o = i + "bak_" + GetNow().ToString("MM_dd_yyyy") + ".gbk";
					activeBackup = new EventHost.BackupArchiveWriter(o);
					AttachHandler(activeBackup, new EventHandler(OnBackupCompleted));
					RunPending(activeBackup);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] 
		void OnBackupCompleted(object c, EventArgs e)
		{
			// Drops the reference once the writer reports completion.
			activeBackup = null;
		}

		[System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] 
		void OnHistoryClick(object c, EventArgs e)  // Lịch sử tương tác
		{
			MiraRix.Current.CreatePage<Tracking>("Lịch sử tương tác");
		}

		[System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] 
		protected override void Dispose(bool c)
		{
			if (c && statusLabel != null)
			{
				DisposeItem(statusLabel);
			}

			base.Dispose(c);
		}
	}
}
