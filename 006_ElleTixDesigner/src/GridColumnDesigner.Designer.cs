namespace ElleTix.Designer
{
    partial class GridColumnDesigner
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

        private void InitializeComponent()
        {
            this.grMain = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.btnGen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControlType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRefTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllowEmpty = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAllowDuplicate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAllowHidden = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMultiValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsViewColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShowOnColumnChooser = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShowOnQuickAdd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAlwaysLoad = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.colControlType,
            this.colRefTable,
            this.colAllowEmpty,
            this.colAllowDuplicate,
            this.colAllowHidden,
            this.colMultiValue,
            this.colIsViewColumn,
            this.colShowOnColumnChooser,
            this.colShowOnQuickAdd,
            this.colAlwaysLoad});
            this.grMain.Location = new System.Drawing.Point(1, 30);
            this.grMain.Name = "grMain";
            this.grMain.RowHeadersVisible = false;
            this.grMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grMain.Size = new System.Drawing.Size(764, 404);
            this.grMain.TabIndex = 1;
            this.grMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grMain_CellDoubleClick);
            this.grMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grMain_CellFormatting);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(768, 30);
            this.panel1.TabIndex = 6;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(186, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Thiết kế cột để hiển thị lên lưới";
            // 
            // btnGen
            // 
            this.btnGen.Location = new System.Drawing.Point(4, 440);
            this.btnGen.Name = "btnGen";
            this.btnGen.Size = new System.Drawing.Size(90, 23);
            this.btnGen.TabIndex = 7;
            this.btnGen.Text = "Sinh cột";
            this.btnGen.UseVisualStyleBackColor = true;
            this.btnGen.Click += new System.EventHandler(this.btnGen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(675, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(579, 440);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(100, 440);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 23);
            this.btnRemove.TabIndex = 10;
            this.btnRemove.Text = "Xóa";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Caption";
            this.dataGridViewTextBoxColumn1.HeaderText = "Tiêu đề";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 130;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Field";
            this.dataGridViewTextBoxColumn2.HeaderText = "Trường dữ liệu";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 130;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "RefTable";
            this.dataGridViewTextBoxColumn3.HeaderText = "Bảng tham chiếu";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 130;
            // 
            // colField
            // 
            this.colField.DataPropertyName = "Field";
            this.colField.Frozen = true;
            this.colField.HeaderText = "Trường dữ liệu";
            this.colField.Name = "colField";
            this.colField.ReadOnly = true;
            this.colField.Width = 130;
            // 
            // colCaption
            // 
            this.colCaption.DataPropertyName = "Caption";
            this.colCaption.Frozen = true;
            this.colCaption.HeaderText = "Tiêu đề";
            this.colCaption.Name = "colCaption";
            this.colCaption.Width = 140;
            // 
            // colControlType
            // 
            this.colControlType.DataPropertyName = "ControlType";
            this.colControlType.Frozen = true;
            this.colControlType.HeaderText = "Loại control";
            this.colControlType.Name = "colControlType";
            this.colControlType.Width = 110;
            // 
            // colRefTable
            // 
            this.colRefTable.DataPropertyName = "RefTable";
            this.colRefTable.Frozen = true;
            this.colRefTable.HeaderText = "Bảng tham chiếu";
            this.colRefTable.Name = "colRefTable";
            this.colRefTable.ReadOnly = true;
            this.colRefTable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRefTable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // colAllowHidden
            // 
            this.colAllowHidden.DataPropertyName = "AllowHidden";
            this.colAllowHidden.HeaderText = "Ẩn";
            this.colAllowHidden.Name = "colAllowHidden";
            this.colAllowHidden.Width = 50;
            // 
            // colMultiValue
            // 
            this.colMultiValue.DataPropertyName = "ShowOnQuickAddAsMultiValue";
            this.colMultiValue.HeaderText = "Thêm nhanh nhiều giá trị";
            this.colMultiValue.Name = "colMultiValue";
            this.colMultiValue.Width = 80;
            // 
            // colIsViewColumn
            // 
            this.colIsViewColumn.DataPropertyName = "IsViewColumn";
            this.colIsViewColumn.HeaderText = "Cột hiển thị";
            this.colIsViewColumn.Name = "colIsViewColumn";
            this.colIsViewColumn.Width = 50;
            // 
            // colShowOnColumnChooser
            // 
            this.colShowOnColumnChooser.DataPropertyName = "ShowOnColumnChooser";
            this.colShowOnColumnChooser.HeaderText = "Hiện thị trên hộp chọn cột";
            this.colShowOnColumnChooser.Name = "colShowOnColumnChooser";
            // 
            // colShowOnQuickAdd
            // 
            this.colShowOnQuickAdd.DataPropertyName = "ShowOnQuickAdd";
            this.colShowOnQuickAdd.HeaderText = "Thêm nhanh";
            this.colShowOnQuickAdd.Name = "colShowOnQuickAdd";
            this.colShowOnQuickAdd.Width = 70;
            // 
            // colAlwaysLoad
            // 
            this.colAlwaysLoad.DataPropertyName = "AlwaysLoad";
            this.colAlwaysLoad.HeaderText = "Luôn tải dữ liệu";
            this.colAlwaysLoad.Name = "colAlwaysLoad";
            // 
            // GridColumnDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 467);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "GridColumnDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thiết kế cột";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GridColumnDesigner_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnGen;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewComboBoxColumn colControlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRefTable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAllowEmpty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAllowDuplicate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAllowHidden;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMultiValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsViewColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colShowOnColumnChooser;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colShowOnQuickAdd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAlwaysLoad;
    }
}
