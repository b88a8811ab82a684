/*
 * Shows a small wait form with a marquee bar while report data loads on a background worker, then
 * sets its result to OK or Abort. Loading starts when the form's Load event fires. The worker
 * either calls ReportHelper.LoadReportData and keeps its result in DataResult, or, when a view
 * loader was given, calls its LoadData. The form starts off screen, and a one-second timer brings
 * it into view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using ElleTix.Utils;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
using ReportHelpers;

using ElleTix.Sys;
namespace ReportDataLoading
{
	internal class LoadingDialog : ElleTix.Sys.No1Form
	{
		private Dictionary<DataRow, INo1Control> parameters;
		private string reportCode;
		private string functionCode;
		private INo1Report report;
		private ViewLoader viewLoader;
		private BackgroundWorker bgWorker;
		internal object DataResult;
		private IContainer components;
		private KryptonManager kryptonManager;
		private KryptonPanel kryptonPanel;
		private ProgressBar progressBar;
		private Label label;
		private System.Windows.Forms.Timer timer;

		public LoadingDialog(string functionCode, Dictionary<DataRow, INo1Control> parameters, string reportCode, INo1Report reportAfterInit)
		{
			bgWorker = new BackgroundWorker();
			components = null;
			InitializeComponent();
			this.parameters = parameters;
			this.functionCode = functionCode;
			this.reportCode = reportCode;
			report = reportAfterInit;
			ResizeByFactor();
			// Keeps the form above the visible screen until timer_Tick centres it.
			base.Top = -1000;
		}

		/// <summary>The wait dialog of a report read through its view: the view loader loads its rows.</summary>
		public LoadingDialog(ViewLoader viewLoader, INo1Report reportAfterInit) : this("", null, "", reportAfterInit)
		{
			this.viewLoader = viewLoader;
		}

		/// <summary>The data set read (DataResult).</summary>
		internal DataSet loadedData { get { return DataResult as DataSet; } }

		private void LoadingDialog_Load(object sender, EventArgs e)
		{
			bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
			bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
			bgWorker.RunWorkerAsync();
		}

		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			timer.Enabled = false;
			// On a form shown with ShowDialog, setting DialogResult closes it. An exception from
			// DoWork becomes Abort, and the error itself is not kept.
			DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
		}

		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (report != null)
			{
				report.BeforeGetData();
			}
			if (viewLoader == null)
			{
				// On the view-loader path DataResult stays null, so loadedData is null there too.
				DataResult = ReportHelper.LoadReportData(functionCode, parameters, reportCode, report);
			}
			else
			{
				viewLoader.LoadData();
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// Disabled first so the form is centred only once.
			timer.Enabled = false;
			// For example, a working-area height of 1040 and a form height of 110 give Top = 465.
			Top = (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
			Left = (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;
			Update();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			kryptonManager = new KryptonManager(components);
			kryptonPanel = new KryptonPanel();
			label = new Label();
			progressBar = new ProgressBar();
			timer = new System.Windows.Forms.Timer(components);
			((ISupportInitialize)kryptonPanel).BeginInit();
			kryptonPanel.SuspendLayout();
			SuspendLayout();
			kryptonPanel.Controls.Add(label);
			kryptonPanel.Controls.Add(progressBar);
			kryptonPanel.Dock = DockStyle.Fill;
			kryptonPanel.Location = new Point(0, 0);
			kryptonPanel.Name = "kryptonPanel";
			kryptonPanel.Size = new Size(292, 72);
			kryptonPanel.TabIndex = 0;
			label.AutoSize = true;
			label.BackColor = Color.Transparent;
			label.Location = new Point(9, 12);
			label.Name = "label1";
			label.Size = new Size(201, 13);
			label.TabIndex = 1;
			label.Text = "Chương trình đang thực hiện lấy dữ liệu...";
			progressBar.Location = new Point(12, 37);
			progressBar.Name = "progressBar1";
			progressBar.Size = new Size(268, 23);
			progressBar.Style = ProgressBarStyle.Marquee;
			progressBar.TabIndex = 0;
			timer.Enabled = true;
			timer.Interval = 1000;
			timer.Tick += new EventHandler(timer_Tick);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(292, 72);
			ControlBox = false;
			Controls.Add(kryptonPanel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "Working";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Vui lòng chờ...";
			Load += new EventHandler(LoadingDialog_Load);
			((ISupportInitialize)kryptonPanel).EndInit();
			kryptonPanel.ResumeLayout(false);
			kryptonPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
