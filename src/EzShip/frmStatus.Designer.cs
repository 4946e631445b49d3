using System.Windows.Forms;
using System;

namespace EzShip {
  partial class frmStatus {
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatus));
      this.tmrMain = new System.Windows.Forms.Timer(this.components);
      this.btnHide = new System.Windows.Forms.Button();
      this.listView = new System.Windows.Forms.ListView();
      this.columnStatus = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // tmrMain
      // 
      this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
      // 
      // btnHide
      // 
      this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHide.Location = new System.Drawing.Point(283, 184);
      this.btnHide.Name = "btnHide";
      this.btnHide.Size = new System.Drawing.Size(76, 24);
      this.btnHide.TabIndex = 1;
      this.btnHide.Text = "Hide";
      this.btnHide.UseVisualStyleBackColor = true;
      this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
      // 
      // listView
      // 
      this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStatus});
      this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listView.Location = new System.Drawing.Point(-2, -1);
      this.listView.Name = "listView";
      this.listView.Size = new System.Drawing.Size(374, 179);
      this.listView.TabIndex = 2;
      this.listView.UseCompatibleStateImageBehavior = false;
      this.listView.View = System.Windows.Forms.View.Details;
      // 
      // columnStatus
      // 
      this.columnStatus.Text = "Status";
      this.columnStatus.Width = 349;
      // 
      // frmStatus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 220);
      this.ControlBox = false;
      this.Controls.Add(this.listView);
      this.Controls.Add(this.btnHide);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmStatus";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Communication Status";
      this.Resize += new System.EventHandler(this.frmStatus_Resize);
      this.Load += new System.EventHandler(this.frmStatus_Load);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ToolStripStatusLabel _lblStatus;
    private System.Windows.Forms.Timer tmrMain;
    private System.Windows.Forms.Button btnHide;
    private ListView listView;
    private ColumnHeader columnStatus;
  }
}
