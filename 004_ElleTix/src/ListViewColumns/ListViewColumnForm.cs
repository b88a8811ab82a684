/*
 * A borderless popup with no taskbar entry that shows a single-select small-icon list inside a
 * padded menu panel, and hides itself when it loses focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ListViewColumns
{
    internal class ListViewColumnForm : Form
    {

        private IContainer components = null;
        internal ListView MainListView;
        private No1MenuPanel menuPanel;

        public ListViewColumnForm()
        {
            InitializeComponent();
        }

        private void ListViewColumnForm_Deactivate(object sender, EventArgs e)
        {
            // Hide instead of Close, so the form and its list survive for the next display.
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual, so the caller must set Location before showing.
        /// </summary>
        private void InitializeComponent()
        {
            MainListView = new System.Windows.Forms.ListView();
            menuPanel = new No1MenuPanel();
            menuPanel.SuspendLayout();
            this.SuspendLayout();
            MainListView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            MainListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            MainListView.Location = new Point(27, 4);
            MainListView.MultiSelect = false;
            MainListView.Name = "lvMain";
            MainListView.Size = new Size(357, 343);
            MainListView.TabIndex = 0;
            MainListView.UseCompatibleStateImageBehavior = false;
            MainListView.View = System.Windows.Forms.View.SmallIcon;
            menuPanel.BackColor = Color.FromArgb(250, 250, 250);
            menuPanel.Controls.Add(this.MainListView);
            menuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            menuPanel.Location = new Point(0, 0);
            menuPanel.Name = "no1MenuPanel1";
            menuPanel.Padding = new Padding(27, 1, 1, 3);
            menuPanel.Size = new Size(389, 353);
            menuPanel.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(389, 353);
            this.Controls.Add(this.menuPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ListViewColumnForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ListViewColumnForm";
            this.Deactivate += new System.EventHandler(this.ListViewColumnForm_Deactivate);
            menuPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
