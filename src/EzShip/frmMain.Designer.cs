namespace EzShip {
  partial class frmMain {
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
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.btnNew = new System.Windows.Forms.ToolStripButton();
      this.btnShip = new System.Windows.Forms.ToolStripButton();
      this.btnHistory = new System.Windows.Forms.ToolStripButton();
      this.btnStatus = new System.Windows.Forms.ToolStripButton();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblName = new System.Windows.Forms.Label();
      this.txtName = new System.Windows.Forms.TextBox();
      this.lblAddress = new System.Windows.Forms.Label();
      this.txtAddress = new System.Windows.Forms.TextBox();
      this.lblCity = new System.Windows.Forms.Label();
      this.txtCity = new System.Windows.Forms.TextBox();
      this.chkHazMat = new System.Windows.Forms.CheckBox();
      this.chkPickup = new System.Windows.Forms.CheckBox();
      this.lblEmail = new System.Windows.Forms.Label();
      this.txtEmail = new System.Windows.Forms.TextBox();
      this.lblClaimNo = new System.Windows.Forms.Label();
      this.txtClaimNo = new System.Windows.Forms.TextBox();
      this.lblVendorRA = new System.Windows.Forms.Label();
      this.txtVendorRA = new System.Windows.Forms.TextBox();
      this.btnAddClaim = new System.Windows.Forms.Button();
      this.lstClaims = new System.Windows.Forms.ListBox();
      this.btnRemoveClaim = new System.Windows.Forms.Button();
      this.lblLength = new System.Windows.Forms.Label();
      this.txtLength = new System.Windows.Forms.TextBox();
      this.lblWidth = new System.Windows.Forms.Label();
      this.txtWidth = new System.Windows.Forms.TextBox();
      this.lblHeight = new System.Windows.Forms.Label();
      this.txtHeight = new System.Windows.Forms.TextBox();
      this.lblWeight = new System.Windows.Forms.Label();
      this.txtWeight = new System.Windows.Forms.TextBox();
      this.btnAddVolume = new System.Windows.Forms.Button();
      this.lstVolumes = new System.Windows.Forms.ListBox();
      this.btnRemoveVolume = new System.Windows.Forms.Button();
      this.toolStrip.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew,
            this.btnShip,
            this.btnHistory,
            this.btnStatus});
      this.toolStrip.Location = new System.Drawing.Point(0, 0);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size(452, 25);
      this.toolStrip.TabIndex = 0;
      // 
      // btnNew
      // 
      this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnNew.Name = "btnNew";
      this.btnNew.Text = "New";
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // btnShip
      // 
      this.btnShip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnShip.Name = "btnShip";
      this.btnShip.Text = "Ship";
      this.btnShip.Click += new System.EventHandler(this.btnShip_Click);
      // 
      // btnHistory
      // 
      this.btnHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnHistory.Name = "btnHistory";
      this.btnHistory.Text = "History";
      this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
      // 
      // btnStatus
      // 
      this.btnStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnStatus.Name = "btnStatus";
      this.btnStatus.Text = "Status";
      this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
      this.statusStrip.Location = new System.Drawing.Point(0, 398);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new System.Drawing.Size(452, 22);
      this.statusStrip.TabIndex = 1;
      // 
      // lblStatus
      // 
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Spring = true;
      this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblName
      // 
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(12, 35);
      this.lblName.Name = "lblName";
      this.lblName.TabIndex = 2;
      this.lblName.Text = "Ship-to name:";
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(110, 32);
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(330, 20);
      this.txtName.TabIndex = 3;
      // 
      // lblAddress
      // 
      this.lblAddress.AutoSize = true;
      this.lblAddress.Location = new System.Drawing.Point(12, 63);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.TabIndex = 4;
      this.lblAddress.Text = "Address:";
      // 
      // txtAddress
      // 
      this.txtAddress.Location = new System.Drawing.Point(110, 60);
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.Size = new System.Drawing.Size(330, 20);
      this.txtAddress.TabIndex = 5;
      // 
      // lblCity
      // 
      this.lblCity.AutoSize = true;
      this.lblCity.Location = new System.Drawing.Point(12, 91);
      this.lblCity.Name = "lblCity";
      this.lblCity.TabIndex = 6;
      this.lblCity.Text = "City:";
      // 
      // txtCity
      // 
      this.txtCity.Location = new System.Drawing.Point(110, 88);
      this.txtCity.Name = "txtCity";
      this.txtCity.Size = new System.Drawing.Size(330, 20);
      this.txtCity.TabIndex = 7;
      // 
      // chkHazMat
      // 
      this.chkHazMat.AutoSize = true;
      this.chkHazMat.Location = new System.Drawing.Point(110, 116);
      this.chkHazMat.Name = "chkHazMat";
      this.chkHazMat.TabIndex = 8;
      this.chkHazMat.Text = "HazMat";
      this.chkHazMat.UseVisualStyleBackColor = true;
      // 
      // chkPickup
      // 
      this.chkPickup.AutoSize = true;
      this.chkPickup.Location = new System.Drawing.Point(200, 116);
      this.chkPickup.Name = "chkPickup";
      this.chkPickup.TabIndex = 9;
      this.chkPickup.Text = "Pickup";
      this.chkPickup.UseVisualStyleBackColor = true;
      // 
      // lblEmail
      // 
      this.lblEmail.AutoSize = true;
      this.lblEmail.Location = new System.Drawing.Point(12, 147);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.TabIndex = 10;
      this.lblEmail.Text = "Pickup e-mail:";
      // 
      // txtEmail
      // 
      this.txtEmail.Location = new System.Drawing.Point(110, 144);
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.Size = new System.Drawing.Size(330, 20);
      this.txtEmail.TabIndex = 11;
      // 
      // lblClaimNo
      // 
      this.lblClaimNo.AutoSize = true;
      this.lblClaimNo.Location = new System.Drawing.Point(12, 183);
      this.lblClaimNo.Name = "lblClaimNo";
      this.lblClaimNo.TabIndex = 12;
      this.lblClaimNo.Text = "Claim no.:";
      // 
      // txtClaimNo
      // 
      this.txtClaimNo.Location = new System.Drawing.Point(110, 180);
      this.txtClaimNo.Name = "txtClaimNo";
      this.txtClaimNo.Size = new System.Drawing.Size(100, 20);
      this.txtClaimNo.TabIndex = 13;
      // 
      // lblVendorRA
      // 
      this.lblVendorRA.AutoSize = true;
      this.lblVendorRA.Location = new System.Drawing.Point(220, 183);
      this.lblVendorRA.Name = "lblVendorRA";
      this.lblVendorRA.TabIndex = 14;
      this.lblVendorRA.Text = "Vendor RA:";
      // 
      // txtVendorRA
      // 
      this.txtVendorRA.Location = new System.Drawing.Point(290, 180);
      this.txtVendorRA.Name = "txtVendorRA";
      this.txtVendorRA.Size = new System.Drawing.Size(90, 20);
      this.txtVendorRA.TabIndex = 15;
      // 
      // btnAddClaim
      // 
      this.btnAddClaim.Location = new System.Drawing.Point(386, 179);
      this.btnAddClaim.Name = "btnAddClaim";
      this.btnAddClaim.Size = new System.Drawing.Size(54, 23);
      this.btnAddClaim.TabIndex = 16;
      this.btnAddClaim.Text = "Add";
      this.btnAddClaim.UseVisualStyleBackColor = true;
      this.btnAddClaim.Click += new System.EventHandler(this.btnAddClaim_Click);
      // 
      // lstClaims
      // 
      this.lstClaims.Location = new System.Drawing.Point(12, 208);
      this.lstClaims.Name = "lstClaims";
      this.lstClaims.Size = new System.Drawing.Size(368, 69);
      this.lstClaims.TabIndex = 17;
      // 
      // btnRemoveClaim
      // 
      this.btnRemoveClaim.Location = new System.Drawing.Point(386, 208);
      this.btnRemoveClaim.Name = "btnRemoveClaim";
      this.btnRemoveClaim.Size = new System.Drawing.Size(54, 23);
      this.btnRemoveClaim.TabIndex = 18;
      this.btnRemoveClaim.Text = "Remove";
      this.btnRemoveClaim.UseVisualStyleBackColor = true;
      this.btnRemoveClaim.Click += new System.EventHandler(this.btnRemoveClaim_Click);
      // 
      // lblLength
      // 
      this.lblLength.AutoSize = true;
      this.lblLength.Location = new System.Drawing.Point(12, 293);
      this.lblLength.Name = "lblLength";
      this.lblLength.TabIndex = 19;
      this.lblLength.Text = "L:";
      // 
      // txtLength
      // 
      this.txtLength.Location = new System.Drawing.Point(30, 290);
      this.txtLength.Name = "txtLength";
      this.txtLength.Size = new System.Drawing.Size(50, 20);
      this.txtLength.TabIndex = 20;
      this.txtLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVolume_KeyPress);
      // 
      // lblWidth
      // 
      this.lblWidth.AutoSize = true;
      this.lblWidth.Location = new System.Drawing.Point(88, 293);
      this.lblWidth.Name = "lblWidth";
      this.lblWidth.TabIndex = 21;
      this.lblWidth.Text = "W:";
      // 
      // txtWidth
      // 
      this.txtWidth.Location = new System.Drawing.Point(108, 290);
      this.txtWidth.Name = "txtWidth";
      this.txtWidth.Size = new System.Drawing.Size(50, 20);
      this.txtWidth.TabIndex = 22;
      this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVolume_KeyPress);
      // 
      // lblHeight
      // 
      this.lblHeight.AutoSize = true;
      this.lblHeight.Location = new System.Drawing.Point(166, 293);
      this.lblHeight.Name = "lblHeight";
      this.lblHeight.TabIndex = 23;
      this.lblHeight.Text = "H:";
      // 
      // txtHeight
      // 
      this.txtHeight.Location = new System.Drawing.Point(184, 290);
      this.txtHeight.Name = "txtHeight";
      this.txtHeight.Size = new System.Drawing.Size(50, 20);
      this.txtHeight.TabIndex = 24;
      this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVolume_KeyPress);
      // 
      // lblWeight
      // 
      this.lblWeight.AutoSize = true;
      this.lblWeight.Location = new System.Drawing.Point(244, 293);
      this.lblWeight.Name = "lblWeight";
      this.lblWeight.TabIndex = 25;
      this.lblWeight.Text = "Weight:";
      // 
      // txtWeight
      // 
      this.txtWeight.Location = new System.Drawing.Point(290, 290);
      this.txtWeight.Name = "txtWeight";
      this.txtWeight.Size = new System.Drawing.Size(90, 20);
      this.txtWeight.TabIndex = 26;
      this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVolume_KeyPress);
      // 
      // btnAddVolume
      // 
      this.btnAddVolume.Location = new System.Drawing.Point(386, 289);
      this.btnAddVolume.Name = "btnAddVolume";
      this.btnAddVolume.Size = new System.Drawing.Size(54, 23);
      this.btnAddVolume.TabIndex = 27;
      this.btnAddVolume.Text = "Add";
      this.btnAddVolume.UseVisualStyleBackColor = true;
      this.btnAddVolume.Click += new System.EventHandler(this.btnAddVolume_Click);
      // 
      // lstVolumes
      // 
      this.lstVolumes.Location = new System.Drawing.Point(12, 318);
      this.lstVolumes.Name = "lstVolumes";
      this.lstVolumes.Size = new System.Drawing.Size(368, 69);
      this.lstVolumes.TabIndex = 28;
      // 
      // btnRemoveVolume
      // 
      this.btnRemoveVolume.Location = new System.Drawing.Point(386, 318);
      this.btnRemoveVolume.Name = "btnRemoveVolume";
      this.btnRemoveVolume.Size = new System.Drawing.Size(54, 23);
      this.btnRemoveVolume.TabIndex = 29;
      this.btnRemoveVolume.Text = "Remove";
      this.btnRemoveVolume.UseVisualStyleBackColor = true;
      this.btnRemoveVolume.Click += new System.EventHandler(this.btnRemoveVolume_Click);
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(452, 420);
      this.Controls.Add(this.lblName);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.lblAddress);
      this.Controls.Add(this.txtAddress);
      this.Controls.Add(this.lblCity);
      this.Controls.Add(this.txtCity);
      this.Controls.Add(this.chkHazMat);
      this.Controls.Add(this.chkPickup);
      this.Controls.Add(this.lblEmail);
      this.Controls.Add(this.txtEmail);
      this.Controls.Add(this.lblClaimNo);
      this.Controls.Add(this.txtClaimNo);
      this.Controls.Add(this.lblVendorRA);
      this.Controls.Add(this.txtVendorRA);
      this.Controls.Add(this.btnAddClaim);
      this.Controls.Add(this.lstClaims);
      this.Controls.Add(this.btnRemoveClaim);
      this.Controls.Add(this.lblLength);
      this.Controls.Add(this.txtLength);
      this.Controls.Add(this.lblWidth);
      this.Controls.Add(this.txtWidth);
      this.Controls.Add(this.lblHeight);
      this.Controls.Add(this.txtHeight);
      this.Controls.Add(this.lblWeight);
      this.Controls.Add(this.txtWeight);
      this.Controls.Add(this.btnAddVolume);
      this.Controls.Add(this.lstVolumes);
      this.Controls.Add(this.btnRemoveVolume);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.toolStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "frmMain";
      this.Text = "EzShip";
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton btnNew;
    private System.Windows.Forms.ToolStripButton btnShip;
    private System.Windows.Forms.ToolStripButton btnHistory;
    private System.Windows.Forms.ToolStripButton btnStatus;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.Label lblAddress;
    private System.Windows.Forms.TextBox txtAddress;
    private System.Windows.Forms.Label lblCity;
    private System.Windows.Forms.TextBox txtCity;
    private System.Windows.Forms.CheckBox chkHazMat;
    private System.Windows.Forms.CheckBox chkPickup;
    private System.Windows.Forms.Label lblEmail;
    private System.Windows.Forms.TextBox txtEmail;
    private System.Windows.Forms.Label lblClaimNo;
    private System.Windows.Forms.TextBox txtClaimNo;
    private System.Windows.Forms.Label lblVendorRA;
    private System.Windows.Forms.TextBox txtVendorRA;
    private System.Windows.Forms.Button btnAddClaim;
    private System.Windows.Forms.ListBox lstClaims;
    private System.Windows.Forms.Button btnRemoveClaim;
    private System.Windows.Forms.Label lblLength;
    private System.Windows.Forms.TextBox txtLength;
    private System.Windows.Forms.Label lblWidth;
    private System.Windows.Forms.TextBox txtWidth;
    private System.Windows.Forms.Label lblHeight;
    private System.Windows.Forms.TextBox txtHeight;
    private System.Windows.Forms.Label lblWeight;
    private System.Windows.Forms.TextBox txtWeight;
    private System.Windows.Forms.Button btnAddVolume;
    private System.Windows.Forms.ListBox lstVolumes;
    private System.Windows.Forms.Button btnRemoveVolume;
  }
}
