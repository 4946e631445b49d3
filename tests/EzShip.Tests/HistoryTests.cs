/*
 * Drives frmHistory against the emptied test database: each test seeds shipments through Db, shows
 * the form, and checks its list, the dialogs it opens or the print it produces. The layout test
 * resizes one instance, closes it, and opens a second to see that the column width and the window
 * size come back. The pickup test answers frmPickup twice through Ui.Modal, once with OK and once
 * with Cancel, and checks the commands table after each. The reprint test reads the print queue
 * with lpstat and reads the PDFs under $HOME/PDF with pdftotext.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EzShip.Tests {
  public class HistoryTests {
    [Fact]
    public void ListsNewestFirstAndRemembersLayout() {
      Db.Reset();
      Db.AddShipment("5000201", "First Co", false, "");
      Db.AddShipment("5000202", "Second Co", true, "");
      using (frmHistory h = new frmHistory()) {
        h.Show();
        ListView list = Ui.Find<ListView>(h, "lstView");
        // The shipment added second must be listed first, and sub-item 1 holds the BOL number.
        Assert.Equal(new[] { "5000202", "5000201" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        // After the date and the BOL, the columns are the pickup flag, the dangerous goods flag,
        // the name, the address and the city. Second Co was added with pickup true and dg false.
        Assert.Equal("Yes|No|Second Co|1 Dock Rd|Springfield",
          string.Join("|", list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text)));
        // MMM dd/yyyy is 11 characters for a three-letter month, so only that prefix is compared
        // and anything after it is ignored.
        Assert.Equal(DateTime.Now.ToString("MMM dd/yyyy"), list.Items[0].Text.Substring(0, 11));
        list.Columns[4].Width = 150;
        h.Width = 640;
        h.Height = 320;
        h.Close();
      }
      // A new instance must restore the width and size that were set before the first one closed.
      using (frmHistory h = new frmHistory()) {
        h.Show();
        Assert.Equal(150, Ui.Find<ListView>(h, "lstView").Columns[4].Width);
        Assert.Equal(640, h.Width);
        Assert.Equal(320, h.Height);
        h.Close();
      }
    }

    [Fact]
    public void PickupRequestSavesCommandAndSettingsOnOkOnly() {
      Db.Reset();
      Db.AddShipment("5000301", "Pick Co", true, "dock@pick.test");
      using (frmHistory h = new frmHistory()) {
        h.Show();
        Ui.Find<ListView>(h, "lstView").Items[0].Selected = true;
        string email = null;
        // The email field must come up filled from the selected shipment's pick_email before the
        // test fills in the rest and accepts.
        Ui.Modal(() => Ui.Tool(h, "btnPickup").PerformClick(), f => f is frmPickup, f => {
          frmPickup p = (frmPickup)f;
          email = p.txtEmail.Text;
          p.txtContact.Text = "Pat";
          p.txtPhone.Text = "555-0100";
          p.dtpEarly.Value = DateTime.Today.AddHours(9.5);
          p.chkLift.Checked = true;
          p.txtNotes1.Text = "Dock 4";
          p.AcceptButton.PerformClick();
        });
        Assert.Equal("dock@pick.test", email);
        // Exactly one commands row is expected: heated is 0 because it was left unchecked,
        // liftgate is 1, the early time of 9.5 hours reads 09:30, and reqdate falls on the next
        // day.
        Assert.Equal(new[] { "P|5000301|Pat|555-0100|dock@pick.test|0|1|Dock 4|09:30:00|" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") },
          Db.Rows("SELECT CONCAT_WS('|', command, bol_no, claims_associate, phone, email, heated, liftgate, notes1, TIME(early), "
          + "DATE(reqdate)) AS r FROM commands"));

        string contact = null, early = null;
        // Reopening must show the contact and time saved by the first OK, and Cancel must then add
        // no row.
        Ui.Modal(() => Ui.Tool(h, "btnPickup").PerformClick(), f => f is frmPickup, f => {
          frmPickup p = (frmPickup)f;
          contact = p.txtContact.Text;
          early = p.dtpEarly.Value.ToString("HH:mm");
          p.CancelButton.PerformClick();
        });
        Assert.Equal("Pat 09:30", contact + " " + early);
        Assert.Single(Db.Rows("SELECT bol_no AS r FROM commands"));
        h.Close();
      }
    }

    static string[] Pdfs() {
      string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
      return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0];
    }

    static string Run(string program, string arguments) {
      Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
      string output = p.StandardOutput.ReadToEnd();
      p.WaitForExit();
      return output;
    }

    [Fact]
    public void RePrintPrintsTheBolAndUnknownBolPrintsNothing() {
      Db.Reset();
      Db.AddShipment("5000401", "Print Co", false, "");
      Db.Exec("INSERT INTO claim (bol_no, claim_no, vendor_ra) VALUES (@bol, @claim, @ra)", "@bol", "5000401", "@claim", "CL-4242", "@ra", "RA-9");
      // The queue must be empty first, so that only this test's jobs can add a PDF.
      Assert.True(Ui.Wait(() => Run("lpstat", "-o") == ""), "earlier print jobs still queued");
      string[] before = Pdfs();
      // A BOL that does not exist must print nothing, and the Single check below relies on that.
      new PrintBOL().Print("NO-SUCH-BOL");
      using (frmHistory h = new frmHistory()) {
        h.Show();
        Ui.Find<ListView>(h, "lstView").Items[0].Selected = true;
        Ui.Tool(h, "btnReprint").PerformClick();
        h.Close();
      }
      // A new PDF alone is not enough, because the file may appear before its job leaves the
      // queue; the wait also needs the queue empty.
      Assert.True(Ui.Wait(() => Pdfs().Length > before.Length && Run("lpstat", "-o") == ""), "no PDF came out");
      string[] added = Pdfs().Except(before).ToArray();
      Assert.Single(added);
      // The path is quoted in case it holds spaces, and "-" sends the text to standard output,
      // which Run returns.
      string text = Run("pdftotext", "\"" + added[0] + "\" -");
      Assert.Contains("5000401", text);
      Assert.Contains("Print Co", text);
      Assert.Contains("CL-4242", text);
    }
  }
}
