using System.Drawing;
using ElleTix.Sys;
namespace ElleTix.Designer {
    partial class FieldMapperDesigner {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.grMain = new System.Windows.Forms.DataGridView();
            this.colField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRefTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllowEmpty = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAllowDuplicate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGenControl = new System.Windows.Forms.Button();
            this.btnGenField = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.AllowUserToResizeRows = false;
            this.grMain.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colField,
            this.colCaption,
            this.colControl,
            this.colRefTable,
            this.colAllowEmpty,
            this.colAllowDuplicate});
            this.grMain.Location = new System.Drawing.Point(2, 31);
            this.grMain.Name = "grMain";
            this.grMain.RowHeadersVisible = false;
            this.grMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grMain.Size = new System.Drawing.Size(695, 351);
            this.grMain.TabIndex = 2;
            this.grMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grMain_CellDoubleClick);
            // 
            // colField
            // 
            this.colField.DataPropertyName = "Field";
            this.colField.HeaderText = "Trường dữ liệu";
            this.colField.Name = "colField";
            this.colField.ReadOnly = true;
            this.colField.Width = 160;
            // 
            // colCaption
            // 
            this.colCaption.DataPropertyName = "Caption";
            this.colCaption.HeaderText = "Tiêu đề";
            this.colCaption.Name = "colCaption";
            this.colCaption.ReadOnly = true;
            this.colCaption.Width = 140;
            // 
            // colControl
            // 
            this.colControl.DataPropertyName = "ControlName";
            this.colControl.HeaderText = "Control";
            this.colControl.Name = "colControl";
            this.colControl.ReadOnly = true;
            this.colControl.Width = 140;
            // 
            // colRefTable
            // 
            this.colRefTable.DataPropertyName = "RefTable";
            this.colRefTable.HeaderText = "Bảng tham chiếu";
            this.colRefTable.Name = "colRefTable";
            this.colRefTable.ReadOnly = true;
            this.colRefTable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRefTable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRefTable.Width = 150;
            // 
            // colAllowEmpty
            // 
            this.colAllowEmpty.DataPropertyName = "AllowEmpty";
            this.colAllowEmpty.HeaderText = "Trống";
            this.colAllowEmpty.Name = "colAllowEmpty";
            this.colAllowEmpty.Width = 50;
            // 
            // colAllowDuplicate
            // 
            this.colAllowDuplicate.DataPropertyName = "AllowDuplicate";
            this.colAllowDuplicate.HeaderText = "Trùng";
            this.colAllowDuplicate.Name = "colAllowDuplicate";
            this.colAllowDuplicate.Width = 50;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 30);
            this.panel1.TabIndex = 7;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(332, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Thiết kế các ánh xạ control vào trường trên cơ sở dữ liệu";
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(98, 388);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 23);
            this.btnRemove.TabIndex = 14;
            this.btnRemove.Text = "Xóa";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(511, 388);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(607, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnGenControl
            // 
            this.btnGenControl.Location = new System.Drawing.Point(2, 388);
            this.btnGenControl.Name = "btnGenControl";
            this.btnGenControl.Size = new System.Drawing.Size(90, 23);
            this.btnGenControl.TabIndex = 11;
            this.btnGenControl.Text = "Sinh control";
            this.btnGenControl.UseVisualStyleBackColor = true;
            this.btnGenControl.Click += new System.EventHandler(this.btnGenControl_Click);
            // 
            // btnGenField
            // 
            this.btnGenField.Location = new System.Drawing.Point(194, 388);
            this.btnGenField.Name = "btnGenField";
            this.btnGenField.Size = new System.Drawing.Size(90, 23);
            this.btnGenField.TabIndex = 15;
            this.btnGenField.Text = "Chọn field";
            this.btnGenField.UseVisualStyleBackColor = true;
            this.btnGenField.Click += new System.EventHandler(this.btnGenField_Click);
            // 
            // FieldMapperDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 416);
            this.Controls.Add(this.btnGenField);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGenControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FieldMapperDesigner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapper Designer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldMapperDesigner_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGenControl;
        private System.Windows.Forms.Button btnGenField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRefTable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAllowEmpty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAllowDuplicate;       
    }
}
