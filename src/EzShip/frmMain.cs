/*
 * Collects one shipment on a form, where claims and volumes wait in list boxes until Ship writes
 * the shipment, claim and volume rows under a new BOL number and passes that number to PrintBOL.
 * Each list item is a myObject whose text is what the user sees. Its Tag carries the Claim or
 * Volume that Ship casts back, so anything added to those lists must have that shape. A successful
 * ship prints, shows the BOL in the status bar and clears the form. History can reload a saved
 * shipment's address fields, and the Status button reuses the status window created at load.
 */
using System;
using System.Windows.Forms;
using NorleRio;

namespace EzShip {
  /// <summary>
  /// Takes a new shipment, numbers, saves and prints it, and opens the history and status windows.
  /// </summary>
  public partial class frmMain : Form {

    /// <summary>
    /// Created once in frmMain_Load and shown again by the Status button.
    /// </summary>
    private frmStatus status;

    public frmMain() {
      InitializeComponent();
    }

    private void frmMain_Load(object sender, EventArgs e) {
      Global.CenterForm(this);
      status = new frmStatus();
      // Gives the status window this form's status bar label.
      status.StatusLabel = lblStatus;
      status.Show(this);
    }

    /// <summary>
    /// Resets every input and both lists; New calls it, and so does a successful ship.
    /// </summary>
    private void ClearForm() {
      txtName.Clear();
      txtAddress.Clear();
      txtCity.Clear();
      chkHazMat.Checked = false;
      chkPickup.Checked = false;
      txtEmail.Clear();
      txtClaimNo.Clear();
      txtVendorRA.Clear();
      lstClaims.Items.Clear();
      txtLength.Clear();
      txtWidth.Clear();
      txtHeight.Clear();
      txtWeight.Clear();
      lstVolumes.Items.Clear();
    }

    private void btnNew_Click(object sender, EventArgs e) {
      ClearForm();
    }

    private void btnAddClaim_Click(object sender, EventArgs e) {
      // A blank or all-space claim number adds nothing; the vendor RA may be empty.
      if (txtClaimNo.Text.Trim().Length == 0)
        return;
      // Example: claim 123 with RA 45 is listed as "123 / 45", untrimmed.
      myObject o = new myObject(txtClaimNo.Text + " / " + txtVendorRA.Text);
      o.Tag = new Claim(txtClaimNo.Text, txtVendorRA.Text);
      lstClaims.Items.Add(o);
      txtClaimNo.Clear();
      txtVendorRA.Clear();
    }

    private void btnRemoveClaim_Click(object sender, EventArgs e) {
      if (lstClaims.SelectedItem != null)
        lstClaims.Items.Remove(lstClaims.SelectedItem);
    }

    private void txtVolume_KeyPress(object sender, KeyPressEventArgs e) {
      Global.NumberKeysOnly(e, true);
    }

    /// <summary>
    /// The four numbers are parsed once into a Volume, and the list text is built from that Volume
    /// with the same "0.00" pattern PrintBOL prints.
    /// </summary>
    private void btnAddVolume_Click(object sender, EventArgs e) {
      Volume v = new Volume(Global.ToDouble(txtLength.Text), Global.ToDouble(txtWidth.Text),
        Global.ToDouble(txtHeight.Text), Global.ToDouble(txtWeight.Text));
      myObject o = new myObject(Global.DoubleToString(v.Length, "0.00") + " x " + Global.DoubleToString(v.Width, "0.00")
        + " x " + Global.DoubleToString(v.Height, "0.00") + ", " + Global.DoubleToString(v.Weight, "0.00"));
      o.Tag = v;
      lstVolumes.Items.Add(o);
      txtLength.Clear();
      txtWidth.Clear();
      txtHeight.Clear();
      txtWeight.Clear();
    }

    private void btnRemoveVolume_Click(object sender, EventArgs e) {
      if (lstVolumes.SelectedItem != null)
        lstVolumes.Items.Remove(lstVolumes.SelectedItem);
    }

    private void btnShip_Click(object sender, EventArgs e) {
      // Only the ship-to name is checked; every other field may be blank.
      if (txtName.Text.Trim().Length == 0) {
        MessageBox.Show(this, "Enter the ship-to name.", "Ship", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      AppSettings set = new AppSettings();
      // The BOL number is taken from the store number setting, default "1", before any insert, so
      // every row below shares it.
      string bol = Global.NextBOL(set.GetKeyDefault(Global.StoreNo, "1"));
      SqlStmt ss = new SqlStmt("mainconn");
      ss.Add("@bol_no", bol);
      ss.Add("@ship_date", DateTime.Now);
      ss.Add("@st_name", txtName.Text);
      ss.Add("@st_addr_1", txtAddress.Text);
      ss.Add("@st_city", txtCity.Text);
      ss.Add("@pick_flag", chkPickup.Checked);
      ss.Add("@dg_flag", chkHazMat.Checked);
      ss.Add("@pick_email", txtEmail.Text);
      // Errors are collected from LastError after each insert instead of stopping, so every insert
      // is attempted.
      ss.DoSQL("INSERT INTO shipment (bol_no, ship_date, st_name, st_addr_1, st_city, pick_flag, dg_flag, pick_email) "
        + "VALUES (@bol_no, @ship_date, @st_name, @st_addr_1, @st_city, @pick_flag, @dg_flag, @pick_email)");
      string error = ss.LastError;
      foreach (myObject o in lstClaims.Items) {
        // The cast assumes the item was added by btnAddClaim_Click.
        Claim c = (Claim)o.Tag;
        ss.Add("@bol_no", bol);
        ss.Add("@claim_no", c.ClaimNo);
        ss.Add("@vendor_ra", c.VendorRA);
        ss.DoSQL("INSERT INTO claim (bol_no, claim_no, vendor_ra) VALUES (@bol_no, @claim_no, @vendor_ra)");
        error += ss.LastError;
      }
      foreach (myObject o in lstVolumes.Items) {
        Volume v = (Volume)o.Tag;
        ss.Add("@bol_no", bol);
        ss.Add("@length", v.Length);
        ss.Add("@width", v.Width);
        ss.Add("@height", v.Height);
        ss.Add("@weight", v.Weight);
        ss.DoSQL("INSERT INTO volume (bol_no, length, width, height, weight) VALUES (@bol_no, @length, @width, @height, @weight)");
        error += ss.LastError;
      }
      ss.Close();
      // Any collected error text blocks printing and leaves the form filled.
      if (error.Length > 0) {
        MessageBox.Show(this, error, "Ship", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // PrintBOL reads the rows just inserted back by this BOL number.
      new PrintBOL().Print(bol);
      lblStatus.Text = "BOL " + bol;
      ClearForm();
    }

    private void btnHistory_Click(object sender, EventArgs e) {
      frmHistory f = new frmHistory();
      // Only a Yes result loads anything: name, address, city and e-mail are copied, while the
      // flags, claims and volumes on the form stay as they were.
      if (f.ShowDialog(this) == DialogResult.Yes) {
        SqlStmt ss = new SqlStmt("mainconn");
        ss.Add("@bol_no", f.bol_no);
        if (ss.DoSQL("SELECT * FROM shipment WHERE bol_no = @bol_no")) {
          txtName.Text = ss.fetch("st_name");
          txtAddress.Text = ss.fetch("st_addr_1");
          txtCity.Text = ss.fetch("st_city");
          txtEmail.Text = ss.fetch("pick_email");
        }
        ss.Close();
      }
      // The dialog is disposed whatever the result.
      f.Dispose();
    }

    private void btnStatus_Click(object sender, EventArgs e) {
      // Shows the window created at load again rather than a new one.
      status.Show();
    }
  }
}
