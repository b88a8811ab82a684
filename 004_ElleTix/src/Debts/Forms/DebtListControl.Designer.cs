using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace Debts.Forms {
  // The designer code of the debt list, whose declarations were missing: who owes (left, with
  // its search box and totals), the documents still owed (right, with their filter) and the
  // payment of the amounts typed in "Tt lần này" (below).
  partial class DebtListControl {
    private void InitializeComponent() {
      splitContainer1 = new KryptonSplitContainer();
      splitContainer2 = new KryptonSplitContainer();
      control1 = new KryptonNavigator();
      control2 = new KryptonNavigator();
      kryptonPage1 = new KryptonPage();
      kryptonPage2 = new KryptonPage();
      lstRoot = new ElleTix.Sys.MiscDataGridView();
      lstDetail = new ElleTix.Sys.MiscDataGridView();
      summaryBand = new ElleTix.Sys.SummaryBand();
      control3 = new Panel();
      control4 = new Label();
      txtSearch = new ElleTix.Sys.No1TextBox();
      control8 = new Panel();
      txtFilter = new ElleTix.Sys.No1TextBox();
      control9 = new Button();
      control5 = new Panel();
      control6 = new Label();
      decPayTotal = new ElleTix.Sys.No1NumericUpDown();
      control7 = new Button();
      SuspendLayout();
      foreach (ElleTix.Sys.MiscDataGridView g in new[] { lstRoot, lstDetail }) {
        g.AllowUserToAddRows = false;
        g.AllowUserToDeleteRows = false;
        g.BackgroundColor = Color.White;
        g.Dock = DockStyle.Fill;
        g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      }
      lstRoot.Name = "lstRoot";
      lstRoot.ReadOnly = true;
      lstRoot.SearchTextBox = txtSearch;
      lstRoot.SelectionChanged += new EventHandler(OnFilterTextChanged);
      lstDetail.Name = "lstDetail";
      lstDetail.CellValueChanged += new DataGridViewCellEventHandler(OnDetailCellValueChanged);
      lstDetail.CellMouseClick += new DataGridViewCellMouseEventHandler(OnDetailCellMouseClick);
      lstDetail.OnCustomFilter += new ElleTix.Sys.MiscDataGridView.OnCustomFilterHandler(OnDetailCustomFilter);
      summaryBand.Dock = DockStyle.Bottom;
      summaryBand.Name = "summaryBand";
      control4.Text = "Tìm:";
      control4.AutoSize = true;
      control4.Location = new Point(4, 7);
      txtSearch.Name = "txtSearch";
      txtSearch.Location = new Point(40, 4);
      txtSearch.Width = 180;
      control3.Controls.AddRange(new Control[] { control4, txtSearch });
      control3.Dock = DockStyle.Top;
      control3.Height = 28;
      kryptonPage1.Text = "Danh sách nợ";
      kryptonPage1.Controls.Add(lstRoot);
      kryptonPage1.Controls.Add(summaryBand);
      kryptonPage1.Controls.Add(control3);
      txtFilter.Name = "txtFilter";
      txtFilter.Location = new Point(4, 4);
      txtFilter.Width = 180;
      txtFilter.TextChanged += new EventHandler(OnFilterTextChanged);
      control9.Text = "Bỏ lọc";
      control9.Location = new Point(190, 3);
      control9.Click += new EventHandler(OnClearFilterClick);
      control8.Controls.AddRange(new Control[] { txtFilter, control9 });
      control8.Dock = DockStyle.Top;
      control8.Height = 28;
      kryptonPage2.Text = "Chứng từ còn nợ";
      kryptonPage2.Controls.Add(lstDetail);
      kryptonPage2.Controls.Add(control8);
      ((KryptonNavigator)control1).Pages.Add(kryptonPage1);
      ((KryptonNavigator)control2).Pages.Add(kryptonPage2);
      control1.Dock = DockStyle.Fill;
      control2.Dock = DockStyle.Fill;
      control6.Text = "Tổng thanh toán:";
      control6.AutoSize = true;
      control6.Location = new Point(4, 9);
      decPayTotal.Name = "decPayTotal";
      decPayTotal.Maximum = decimal.MaxValue;
      decPayTotal.ReadOnly = true;
      decPayTotal.Location = new Point(110, 6);
      decPayTotal.Width = 140;
      control7.Text = "Thanh toán";
      control7.Location = new Point(260, 5);
      control7.Width = 90;
      control7.Click += new EventHandler(OnPayClick);
      control5.Controls.AddRange(new Control[] { control6, decPayTotal, control7 });
      control5.Dock = DockStyle.Fill;
      splitContainer2.Dock = DockStyle.Fill;
      splitContainer2.Orientation = Orientation.Horizontal;
      splitContainer2.FixedPanel = FixedPanel.Panel2;
      splitContainer2.Panel1.Controls.Add(control2);
      splitContainer2.Panel2.Controls.Add(control5);
      splitContainer1.Dock = DockStyle.Fill;
      splitContainer1.Panel1.Controls.Add(control1);
      splitContainer1.Panel2.Controls.Add(splitContainer2);
      Controls.Add(splitContainer1);
      Name = "DebtListControl";
      Size = new Size(900, 500);
      splitContainer1.SplitterDistance = 360;
      splitContainer2.SplitterDistance = 440;
      ResumeLayout(false);
    }
  }
}
