using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Designer
{
    partial class ManagementControl : UserControl, ElleTix.Sys.IManagement
    {
		/// <summary>
		/// Controls are added fill-first, so docked edges claim space before the tabs.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolbox = new PropertyDesign.IToolboxItem();
this.mainToolStrip = new System.Windows.Forms.ToolStrip();
this.pendingAction = new System.Windows.Forms.ToolStripButton();
this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
this.clearDesignButton = new System.Windows.Forms.ToolStripButton();
this.designerHandle = new System.Windows.Forms.ToolStripButton();
this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
this.scrollOffset = new System.Windows.Forms.ToolStripButton();
this.saveVisualButton = new System.Windows.Forms.ToolStripButton();
this.indentState = new System.Windows.Forms.TabControl();
this.designPage = new System.Windows.Forms.TabPage();
this.secondaryTag = new System.Windows.Forms.TabPage();
this.errorMessage = new System.Windows.Forms.TabPage();
this.codePage = new System.Windows.Forms.TabPage();
this.editorSplitter = new ElleTix.Sys.Framework.CollapsibleSplitter();
this.propertyName = new System.Windows.Forms.Panel();
this.dirtyFlag = new ElleTix.Sys.Framework.CollapsibleSplitter();
this.indentState.SuspendLayout();
this.mainToolStrip.SuspendLayout();
this.SuspendLayout();
// 
// toolbox1
// 
SetToolboxDesignerHost(this.toolbox, null);
this.toolbox.Dock = System.Windows.Forms.DockStyle.Left;
SetToolboxFilePath(this.toolbox, null);
this.toolbox.Location = new System.Drawing.Point(0, 25);
this.toolbox.Name = "toolbox1";
SetToolboxSelectedCategory(this.toolbox, null);
this.toolbox.Size = new System.Drawing.Size(119, 417);
this.toolbox.TabIndex = 1;
// 
// toolStrip1
// 
this.mainToolStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pendingAction,
            this.firstSeparator,
            this.clearDesignButton,
            this.designerHandle,
            this.secondSeparator,
            this.scrollOffset,
            this.saveVisualButton});
this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
this.mainToolStrip.Name = "toolStrip1";
this.mainToolStrip.Size = new System.Drawing.Size(908, 25);
this.mainToolStrip.TabIndex = 2;
this.mainToolStrip.Text = "toolStrip1";
// 
// tsbSave
// 
this.pendingAction.Image = (System.Drawing.Image)GetResourceBlobA();
this.pendingAction.ImageTransparentColor = GetTransparentKeyColor();
this.pendingAction.Name = "tsbSave";
this.pendingAction.Size = new System.Drawing.Size(97, 22);
this.pendingAction.Text = "Lưu (Ctrl + S)";
this.pendingAction.Click += new System.EventHandler(this.OnFormResized);
// 
// toolStripSeparator1
// 
this.firstSeparator.Name = "toolStripSeparator1";
this.firstSeparator.Size = new System.Drawing.Size(6, 25);
// 
// tsbXoa
// 
this.clearDesignButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
this.clearDesignButton.Image = (System.Drawing.Image)GetResourceBlobB();
this.clearDesignButton.ImageTransparentColor = GetTransparentKeyColor();
this.clearDesignButton.Name = "tsbXoa";
this.clearDesignButton.Size = new System.Drawing.Size(113, 22);
this.clearDesignButton.Text = "Xóa trắng tạo lại";
this.clearDesignButton.Visible = false;
this.clearDesignButton.Click += new System.EventHandler(this.OnClearDesignClick);
// 
// tsbTab
// 
this.designerHandle.CheckOnClick = true;
this.designerHandle.Image = (System.Drawing.Image)GetResourceBlobC();
this.designerHandle.ImageTransparentColor = GetTransparentKeyColor();
this.designerHandle.Name = "tsbTab";
this.designerHandle.Size = new System.Drawing.Size(97, 22);
this.designerHandle.Text = "Tab (Ctrl + T)";
this.designerHandle.Click += new System.EventHandler(this.DIwnLenrEW);
// 
// toolStripSeparator2
// 
this.secondSeparator.Name = "toolStripSeparator2";
this.secondSeparator.Size = new System.Drawing.Size(6, 25);
// 
// tsbVisualStudio
// 
this.scrollOffset.Image = (System.Drawing.Image)GetResourceBlobD();
this.scrollOffset.ImageTransparentColor = GetTransparentKeyColor();
this.scrollOffset.Name = "tsbVisualStudio";
this.scrollOffset.Size = new System.Drawing.Size(95, 22);
this.scrollOffset.Text = "Visual Studio";
this.scrollOffset.Click += new System.EventHandler(this.OnLockChanged);
// 
// tsbSaveVisual
// 
this.saveVisualButton.Image = (System.Drawing.Image)GetResourceBlobE();
this.saveVisualButton.ImageTransparentColor = GetTransparentKeyColor();
this.saveVisualButton.Name = "tsbSaveVisual";
this.saveVisualButton.Size = new System.Drawing.Size(51, 22);
this.saveVisualButton.Text = "Save";
this.saveVisualButton.Click += new System.EventHandler(this.OnChangeRaised);
// 
// tabMain
// 
this.indentState.Controls.Add(this.designPage);
this.indentState.Controls.Add(this.codePage);
this.indentState.Controls.Add(this.secondaryTag);
this.indentState.Controls.Add(this.errorMessage);
this.indentState.Dock = System.Windows.Forms.DockStyle.Fill;
this.indentState.Location = new System.Drawing.Point(127, 25);
this.indentState.Name = "tabMain";
this.indentState.SelectedIndex = 0;
this.indentState.Size = new System.Drawing.Size(573, 417);
this.indentState.TabIndex = 0;
this.indentState.SelectedIndexChanged += new System.EventHandler(this.UpdateCommandState);
// 
// pageDesign
// 
this.designPage.Location = new System.Drawing.Point(4, 22);
this.designPage.Name = "pageDesign";
this.designPage.Padding = new System.Windows.Forms.Padding(3);
this.designPage.Size = new System.Drawing.Size(565, 391);
this.designPage.TabIndex = 0;
this.designPage.Text = "Design";
this.designPage.UseVisualStyleBackColor = true;
// 
// pageServerCode
// 
this.secondaryTag.Location = new System.Drawing.Point(4, 22);
this.secondaryTag.Name = "pageServerCode";
this.secondaryTag.Padding = new System.Windows.Forms.Padding(3);
this.secondaryTag.Size = new System.Drawing.Size(565, 391);
this.secondaryTag.TabIndex = 2;
this.secondaryTag.Text = "Asp.net code";
this.secondaryTag.UseVisualStyleBackColor = true;
// 
// pageJavascript
// 
this.errorMessage.Location = new System.Drawing.Point(4, 22);
this.errorMessage.Name = "pageJavascript";
this.errorMessage.Padding = new System.Windows.Forms.Padding(3);
this.errorMessage.Size = new System.Drawing.Size(565, 391);
this.errorMessage.TabIndex = 3;
this.errorMessage.Text = "Javascript code";
this.errorMessage.UseVisualStyleBackColor = true;
// 
// pageCode
// 
this.codePage.Location = new System.Drawing.Point(4, 22);
this.codePage.Name = "pageCode";
this.codePage.Padding = new System.Windows.Forms.Padding(3);
this.codePage.Size = new System.Drawing.Size(565, 391);
this.codePage.TabIndex = 1;
this.codePage.Text = "Code";
this.codePage.UseVisualStyleBackColor = true;
// 
// collapsibleSplitter3
// 
this.editorSplitter.AnimationDelay = 20;
this.editorSplitter.AnimationStep = 20;
this.editorSplitter.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
this.editorSplitter.ControlToHide = this.toolbox;
this.editorSplitter.ExpandParentForm = false;
this.editorSplitter.Location = new System.Drawing.Point(119, 25);
this.editorSplitter.Name = "collapsibleSplitter3";
this.editorSplitter.TabIndex = 4;
this.editorSplitter.TabStop = false;
this.editorSplitter.UseAnimations = false;
this.editorSplitter.VisualStyle = ElleTix.Sys.Framework.VisualStyles.DoubleDots;
// 
// pnlProperty
// 
this.propertyName.Dock = System.Windows.Forms.DockStyle.Right;
this.propertyName.Location = new System.Drawing.Point(708, 25);
this.propertyName.Name = "pnlProperty";
this.propertyName.Size = new System.Drawing.Size(200, 417);
this.propertyName.TabIndex = 2;
// 
// collapsibleSplitter2
// 
this.dirtyFlag.AnimationDelay = 20;
this.dirtyFlag.AnimationStep = 20;
this.dirtyFlag.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
this.dirtyFlag.ControlToHide = this.propertyName;
this.dirtyFlag.Dock = System.Windows.Forms.DockStyle.Right;
this.dirtyFlag.ExpandParentForm = false;
this.dirtyFlag.Location = new System.Drawing.Point(700, 25);
this.dirtyFlag.Name = "collapsibleSplitter2";
this.dirtyFlag.TabIndex = 3;
this.dirtyFlag.TabStop = false;
this.dirtyFlag.UseAnimations = false;
this.dirtyFlag.VisualStyle = ElleTix.Sys.Framework.VisualStyles.DoubleDots;
// 
// FormDesigner
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.indentState);
this.Controls.Add(this.editorSplitter);
this.Controls.Add(this.toolbox);
this.Controls.Add(this.dirtyFlag);
this.Controls.Add(this.propertyName);
this.Controls.Add(this.mainToolStrip);
this.Name = "FormDesigner";
this.ClientSize = new System.Drawing.Size(908, 442);
this.indentState.ResumeLayout(false);
this.mainToolStrip.ResumeLayout(false);
this.mainToolStrip.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();
		}
    }
}
