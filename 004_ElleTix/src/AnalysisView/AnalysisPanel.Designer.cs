namespace AnalysisView
{
    internal partial class AnalysisPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.treeView = new ElleTix.Sys.No1TreeTable();
            this.mdiClientPanel1 = new MdiClientHost.MdiClientPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiClientPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.treeView);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.mdiClientPanel1);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(888, 491);
            this.kryptonSplitContainer1.SplitterDistance = 236;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.AutoLoad = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DoubleRaiseEditEvent = false;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "tvMain";
            this.treeView.ReadOnly = true;
            this.treeView.Size = new System.Drawing.Size(236, 491);
            this.treeView.TabIndex = 0;
            this.treeView.Table = DbMapping.Tables.SANALYSIS;
            this.treeView.OnAfterLoadData += new System.EventHandler(this.treeView_OnAfterLoadData);
            // 
            // mdiClientPanel1
            // 
            this.mdiClientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdiClientPanel1.Location = new System.Drawing.Point(0, 0);
            this.mdiClientPanel1.Name = "mdiClientPanel1";
            this.mdiClientPanel1.Size = new System.Drawing.Size(647, 491);
            this.mdiClientPanel1.TabIndex = 0;
            // 
            // AnalysisMg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Name = "AnalysisMg";
            this.Size = new System.Drawing.Size(888, 491);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiClientPanel1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ElleTix.Sys.No1TreeTable treeView;
        private MdiClientHost.MdiClientPanel mdiClientPanel1;
    }
}
