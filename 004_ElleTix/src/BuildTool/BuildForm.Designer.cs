#pragma warning disable 1591

namespace BuildTool {
    using System;
    
    
    partial class BuildForm {
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BuildForm));
            this.kryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblChiTiet = new global::System.Windows.Forms.Label();
            this.prMain = new global::System.Windows.Forms.ProgressBar();
            ((global::System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblChiTiet);
            this.kryptonPanel1.Controls.Add(this.prMain);
            this.kryptonPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new global::System.Drawing.Size(340, 66);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // lblChiTiet
            // 
            this.lblChiTiet.BackColor = global::System.Drawing.Color.Transparent;
            this.lblChiTiet.Location = new global::System.Drawing.Point(12, 33);
            this.lblChiTiet.Name = "lblChiTiet";
            this.lblChiTiet.Size = new global::System.Drawing.Size(316, 23);
            this.lblChiTiet.TabIndex = 2;
            // 
            // prMain
            // 
            this.prMain.Location = new global::System.Drawing.Point(12, 12);
            this.prMain.Name = "prMain";
            this.prMain.Size = new global::System.Drawing.Size(316, 18);
            this.prMain.TabIndex = 0;
            // 
            // BuildForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(340, 66);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BuildAssembly";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đóng gói";
            this.Shown += new global::System.EventHandler(this.BuildForm_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion

        private global::System.ComponentModel.IContainer components = null;
        private global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private global::System.Windows.Forms.Label lblChiTiet;
        private global::System.Windows.Forms.ProgressBar prMain;
    }
}
