/*
 * Drives frmMain against the emptied test database, from its startup status window to saving a
 * shipment and pulling one back from history. The ship test enters claims and volumes through
 * their add buttons and works out the BOL it expects with Global.NextBOL before clicking Ship. It
 * then reads the shipment, claim and volume tables under that number. A second Ship on the cleared
 * form must bring up a window titled Ship and save nothing new, and modal dialogs are answered
 * through Ui.Modal.
 */
using System.Linq;
using System.Windows.Forms;
using NorleRio;
using Xunit;

namespace EzShip.Tests {
  public class MainTests {
    [Fact]
    public void StartShowsMainWindowAndSetsStatusWindowGoingWithItsLabel() {
      using (frmMain main = new frmMain()) {
        main.Show();
        // Showing the main window must open exactly one frmStatus, owned by it and visible.
        frmStatus status = Application.OpenForms.OfType<frmStatus>().Single();
        Assert.Same(main, status.Owner);
        Assert.True(status.Visible);

        // After the status window is hidden, a line added to the status file must show up in the
        // main window's lblStatus.
        Ui.Find<Button>(status, "btnHide").PerformClick();
        Ui.AppendStatus("Main label check");
        Assert.True(Ui.Wait(() => Ui.Tool(main, "lblStatus").Text == "Main label check"));
        main.Close();
      }
    }

    [Fact]
    public void ShipSavesUnderNextBolOrRefusesBlankName() {
      Db.Reset();
      using (frmMain main = new frmMain()) {
        main.Show();
        Ui.Find<TextBox>(main, "txtName").Text = "Acme Returns";
        Ui.Find<TextBox>(main, "txtAddress").Text = "9 Mill St";
        Ui.Find<TextBox>(main, "txtCity").Text = "Dover";
        Ui.Find<CheckBox>(main, "chkHazMat").Checked = true;
        foreach (string claim in new[] { "C-1", "C-2" }) {
          Ui.Find<TextBox>(main, "txtClaimNo").Text = claim;
          Ui.Find<TextBox>(main, "txtVendorRA").Text = "RA-" + claim;
          Ui.Find<Button>(main, "btnAddClaim").PerformClick();
        }
        foreach (string weight in new[] { "20", "32.5" }) {
          Ui.Find<TextBox>(main, "txtLength").Text = "12";
          Ui.Find<TextBox>(main, "txtWidth").Text = "10";
          Ui.Find<TextBox>(main, "txtHeight").Text = "8";
          Ui.Find<TextBox>(main, "txtWeight").Text = weight;
          Ui.Find<Button>(main, "btnAddVolume").PerformClick();
        }
        // The expected number is taken before Ship, using the store number from AppSettings or "1"
        // when it is unset, so Ship must use that same next BOL.
        string bol = Global.NextBOL(new AppSettings().GetKeyDefault(Global.StoreNo, "1"));

        Ui.Tool(main, "btnShip").PerformClick();

        SqlStmt ss = new SqlStmt("mainconn");
        ss.Add("@bol", bol);
        Assert.True(ss.DoSQL("SELECT * FROM shipment WHERE bol_no = @bol"));
        // dg_flag is True from chkHazMat, and pick_flag stays False because no pickup was chosen.
        Assert.Equal("Acme Returns|9 Mill St|Dover|True|False",
          string.Join("|", ss.fetch("st_name"), ss.fetch("st_addr_1"), ss.fetch("st_city"), ss.tfetch("dg_flag"), ss.tfetch("pick_flag")));
        ss.Close();
        Assert.Equal(new[] { "C-1|RA-C-1", "C-2|RA-C-2" },
          Db.Rows("SELECT CONCAT_WS('|', claim_no, vendor_ra) AS r FROM claim WHERE bol_no = @bol ORDER BY claim_no", "@bol", bol));
        // The rows are sorted by weight, and 32.5 must keep its decimal.
        Assert.Equal(new[] { "12|10|8|20", "12|10|8|32.5" },
          Db.Rows("SELECT CONCAT_WS('|', length, width, height, weight) AS r FROM volume WHERE bol_no = @bol ORDER BY weight", "@bol", bol));
        Assert.Equal("BOL " + bol, Ui.Tool(main, "lblStatus").Text);
        // Saving clears the name field, and the refusal check below depends on that.
        Assert.Equal("", Ui.Find<TextBox>(main, "txtName").Text);

        string refusal = null;
        // Ship with a blank name must raise a modal window titled Ship, which the test closes; the
        // shipment table still holds only the one BOL.
        Ui.Modal(() => Ui.Tool(main, "btnShip").PerformClick(), f => f.Text == "Ship", f => { refusal = f.Text; f.Close(); });
        Assert.Equal("Ship", refusal);
        Assert.Equal(new[] { bol }, Db.Rows("SELECT bol_no AS r FROM shipment"));
        main.Close();
      }
    }

    [Fact]
    public void SelectInHistoryBringsShipToBack() {
      Db.Reset();
      Db.AddShipment("5000101", "Old Co", false, "old@co.test");
      Db.AddShipment("5000102", "New Co", true, "new@co.test");
      using (frmMain main = new frmMain()) {
        main.Show();
        Ui.Modal(() => Ui.Tool(main, "btnHistory").PerformClick(), f => f is frmHistory, f => {
          // Because the list is newest first, item 1 is Old Co, so Select must copy that
          // shipment's fields back to the main form.
          Ui.Find<ListView>(f, "lstView").Items[1].Selected = true;
          Ui.Tool(f, "btnSelect").PerformClick();
        });
        Assert.Equal("Old Co|1 Dock Rd|Springfield|old@co.test", string.Join("|",
          new[] { "txtName", "txtAddress", "txtCity", "txtEmail" }.Select(n => Ui.Find<TextBox>(main, n).Text)));
        main.Close();
      }
    }
  }
}
