namespace EzShip {
  partial class frmPickup {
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
      this.lblEmail = new System.Windows.Forms.Label();
      this.txtEmail = new System.Windows.Forms.TextBox();
      this.lblReqDate = new System.Windows.Forms.Label();
      this.dtpReqDate = new System.Windows.Forms.DateTimePicker();
      this.lblEarly = new System.Windows.Forms.Label();
      this.dtpEarly = new System.Windows.Forms.DateTimePicker();
      this.lblLatest = new System.Windows.Forms.Label();
      this.dtpLatest = new System.Windows.Forms.DateTimePicker();
      this.lblContact = new System.Windows.Forms.Label();
      this.txtContact = new System.Windows.Forms.TextBox();
      this.lblPhone = new System.Windows.Forms.Label();
      this.txtPhone = new System.Windows.Forms.TextBox();
      this.chkHeated = new System.Windows.Forms.CheckBox();
      this.chkLift = new System.Windows.Forms.CheckBox();
      this.lblNotes1 = new System.Windows.Forms.Label();
      this.txtNotes1 = new System.Windows.Forms.TextBox();
      this.lblNotes2 = new System.Windows.Forms.Label();
      this.txtNotes2 = new System.Windows.Forms.TextBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblEmail
      // 
      this.lblEmail.AutoSize = true;
      this.lblEmail.Location = new System.Drawing.Point(12, 15);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.TabIndex = 0;
      this.lblEmail.Text = "E-mail:";
      // 
      // txtEmail
      // 
      this.txtEmail.Location = new System.Drawing.Point(100, 12);
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.Size = new System.Drawing.Size(260, 20);
      this.txtEmail.TabIndex = 1;
      // 
      // lblReqDate
      // 
      this.lblReqDate.AutoSize = true;
      this.lblReqDate.Location = new System.Drawing.Point(12, 43);
      this.lblReqDate.Name = "lblReqDate";
      this.lblReqDate.TabIndex = 2;
      this.lblReqDate.Text = "Pickup date:";
      // 
      // dtpReqDate
      // 
      this.dtpReqDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpReqDate.Location = new System.Drawing.Point(100, 40);
      this.dtpReqDate.Name = "dtpReqDate";
      this.dtpReqDate.Size = new System.Drawing.Size(120, 20);
      this.dtpReqDate.TabIndex = 3;
      // 
      // lblEarly
      // 
      this.lblEarly.AutoSize = true;
      this.lblEarly.Location = new System.Drawing.Point(12, 71);
      this.lblEarly.Name = "lblEarly";
      this.lblEarly.TabIndex = 4;
      this.lblEarly.Text = "Earliest:";
      // 
      // dtpEarly
      // 
      this.dtpEarly.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      this.dtpEarly.ShowUpDown = true;
      this.dtpEarly.Location = new System.Drawing.Point(100, 68);
      this.dtpEarly.Name = "dtpEarly";
      this.dtpEarly.Size = new System.Drawing.Size(120, 20);
      this.dtpEarly.TabIndex = 5;
      // 
      // lblLatest
      // 
      this.lblLatest.AutoSize = true;
      this.lblLatest.Location = new System.Drawing.Point(12, 99);
      this.lblLatest.Name = "lblLatest";
      this.lblLatest.TabIndex = 6;
      this.lblLatest.Text = "Latest:";
      // 
      // dtpLatest
      // 
      this.dtpLatest.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      this.dtpLatest.ShowUpDown = true;
      this.dtpLatest.Location = new System.Drawing.Point(100, 96);
      this.dtpLatest.Name = "dtpLatest";
      this.dtpLatest.Size = new System.Drawing.Size(120, 20);
      this.dtpLatest.TabIndex = 7;
      // 
      // lblContact
      // 
      this.lblContact.AutoSize = true;
      this.lblContact.Location = new System.Drawing.Point(12, 127);
      this.lblContact.Name = "lblContact";
      this.lblContact.TabIndex = 8;
      this.lblContact.Text = "Contact:";
      // 
      // txtContact
      // 
      this.txtContact.Location = new System.Drawing.Point(100, 124);
      this.txtContact.Name = "txtContact";
      this.txtContact.Size = new System.Drawing.Size(260, 20);
      this.txtContact.TabIndex = 9;
      // 
      // lblPhone
      // 
      this.lblPhone.AutoSize = true;
      this.lblPhone.Location = new System.Drawing.Point(12, 155);
      this.lblPhone.Name = "lblPhone";
      this.lblPhone.TabIndex = 10;
      this.lblPhone.Text = "Phone:";
      // 
      // txtPhone
      // 
      this.txtPhone.Location = new System.Drawing.Point(100, 152);
      this.txtPhone.Name = "txtPhone";
      this.txtPhone.Size = new System.Drawing.Size(260, 20);
      this.txtPhone.TabIndex = 11;
      // 
      // chkHeated
      // 
      this.chkHeated.AutoSize = true;
      this.chkHeated.Text = "Heated";
      this.chkHeated.UseVisualStyleBackColor = true;
      this.chkHeated.Location = new System.Drawing.Point(100, 180);
      this.chkHeated.Name = "chkHeated";
      this.chkHeated.TabIndex = 12;
      // 
      // chkLift
      // 
      this.chkLift.AutoSize = true;
      this.chkLift.Text = "Liftgate";
      this.chkLift.UseVisualStyleBackColor = true;
      this.chkLift.Location = new System.Drawing.Point(100, 208);
      this.chkLift.Name = "chkLift";
      this.chkLift.TabIndex = 13;
      // 
      // lblNotes1
      // 
      this.lblNotes1.AutoSize = true;
      this.lblNotes1.Location = new System.Drawing.Point(12, 239);
      this.lblNotes1.Name = "lblNotes1";
      this.lblNotes1.TabIndex = 14;
      this.lblNotes1.Text = "Notes 1:";
      // 
      // txtNotes1
      // 
      this.txtNotes1.Location = new System.Drawing.Point(100, 236);
      this.txtNotes1.Name = "txtNotes1";
      this.txtNotes1.Size = new System.Drawing.Size(260, 20);
      this.txtNotes1.TabIndex = 15;
      // 
      // lblNotes2
      // 
      this.lblNotes2.AutoSize = true;
      this.lblNotes2.Location = new System.Drawing.Point(12, 267);
      this.lblNotes2.Name = "lblNotes2";
      this.lblNotes2.TabIndex = 16;
      this.lblNotes2.Text = "Notes 2:";
      // 
      // txtNotes2
      // 
      this.txtNotes2.Location = new System.Drawing.Point(100, 264);
      this.txtNotes2.Name = "txtNotes2";
      this.txtNotes2.Size = new System.Drawing.Size(260, 20);
      this.txtNotes2.TabIndex = 17;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(204, 298);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 18;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(285, 298);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 19;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // frmPickup
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(372, 333);
      this.Controls.Add(this.lblEmail);
      this.Controls.Add(this.txtEmail);
      this.Controls.Add(this.lblReqDate);
      this.Controls.Add(this.dtpReqDate);
      this.Controls.Add(this.lblEarly);
      this.Controls.Add(this.dtpEarly);
      this.Controls.Add(this.lblLatest);
      this.Controls.Add(this.dtpLatest);
      this.Controls.Add(this.lblContact);
      this.Controls.Add(this.txtContact);
      this.Controls.Add(this.lblPhone);
      this.Controls.Add(this.txtPhone);
      this.Controls.Add(this.chkHeated);
      this.Controls.Add(this.chkLift);
      this.Controls.Add(this.lblNotes1);
      this.Controls.Add(this.txtNotes1);
      this.Controls.Add(this.lblNotes2);
      this.Controls.Add(this.txtNotes2);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPickup";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Pickup Request";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblEmail;
    public System.Windows.Forms.TextBox txtEmail;
    private System.Windows.Forms.Label lblReqDate;
    public System.Windows.Forms.DateTimePicker dtpReqDate;
    private System.Windows.Forms.Label lblEarly;
    public System.Windows.Forms.DateTimePicker dtpEarly;
    private System.Windows.Forms.Label lblLatest;
    public System.Windows.Forms.DateTimePicker dtpLatest;
    private System.Windows.Forms.Label lblContact;
    public System.Windows.Forms.TextBox txtContact;
    private System.Windows.Forms.Label lblPhone;
    public System.Windows.Forms.TextBox txtPhone;
    public System.Windows.Forms.CheckBox chkHeated;
    public System.Windows.Forms.CheckBox chkLift;
    private System.Windows.Forms.Label lblNotes1;
    public System.Windows.Forms.TextBox txtNotes1;
    private System.Windows.Forms.Label lblNotes2;
    public System.Windows.Forms.TextBox txtNotes2;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
  }
}
