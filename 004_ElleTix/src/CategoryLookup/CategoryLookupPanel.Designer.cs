using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys.Properties;
using OwnerDrawControls;

namespace CategoryLookup
{
    partial class CategoryLookupPanel
    {
        private void InitializeControl()
        {
            this.ItemList = new OwnerDrawListBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.CategoryButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst
            // 
            this.ItemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ItemList.FormattingEnabled = true;
            this.ItemList.ItemHeight = 22;
            this.ItemList.Location = new System.Drawing.Point(1, 1);
            this.ItemList.Name = "lst";
            this.ItemList.Size = new System.Drawing.Size(375, 330);
            this.ItemList.TabIndex = 0;
            this.ItemList.TabStop = false;
            this.ItemList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ItemList_DrawItem);
            this.ItemList.FontChanged += new System.EventHandler(this.ItemList_FontChanged);
            this.ItemList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ItemList_MouseMove);
            // 
            // btnThem
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddButton.Image = Resources.Add;
            this.AddButton.Location = new System.Drawing.Point(1, 361);
            this.AddButton.Margin = new System.Windows.Forms.Padding(0);
            this.AddButton.Name = "btnThem";
            this.AddButton.Size = new System.Drawing.Size(122, 23);
            this.AddButton.TabIndex = 1;
            this.AddButton.TabStop = false;
            this.AddButton.Text = "Thêm";
            this.AddButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddButton.UseVisualStyleBackColor = true;
            // 
            // btnDanhSach
            // 
            this.CategoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CategoryButton.Location = new System.Drawing.Point(245, 361);
            this.CategoryButton.Margin = new System.Windows.Forms.Padding(0);
            this.CategoryButton.Name = "btnDanhSach";
            this.CategoryButton.Size = new System.Drawing.Size(131, 23);
            this.CategoryButton.TabIndex = 2;
            this.CategoryButton.TabStop = false;
            this.CategoryButton.Text = "Danh mục";
            this.CategoryButton.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RefreshButton.Image = Resources.Refresh;
            this.RefreshButton.Location = new System.Drawing.Point(123, 361);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.RefreshButton.Name = "btnRefresh";
            this.RefreshButton.Size = new System.Drawing.Size(122, 23);
            this.RefreshButton.TabIndex = 3;
            this.RefreshButton.TabStop = false;
            this.RefreshButton.Text = "Tải";
            this.RefreshButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RefreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshButton.UseVisualStyleBackColor = true;
            // 
            // CategoryLookupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ItemList);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.CategoryButton);
            this.Controls.Add(this.AddButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LookupDropDownForm";
            this.Size = new System.Drawing.Size(379, 385);
            this.ResumeLayout(false);
        }
    }
}
