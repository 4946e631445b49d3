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
        Assert.Equal(new[] { "5000202", "5000201" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        Assert.Equal("Yes|No|Second Co|1 Dock Rd|Springfield",
          string.Join("|", list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text)));
        Assert.Equal(DateTime.Now.ToString("MMM dd/yyyy"), list.Items[0].Text.Substring(0, 11));
        list.Columns[4].Width = 150;
        h.Width = 640;
        h.Height = 320;
        h.Close();
      }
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
        Ui.Modal(() => Ui.Tool(h, "toolStripButton1").PerformClick(), f => f is frmPickup, f => {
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
        Assert.Equal(1, Db.Count("SELECT COUNT(*) AS n FROM commands WHERE command = 'P' AND bol_no = @bol AND claims_associate = 'Pat' "
          + "AND phone = '555-0100' AND email LIKE 'dock_pick.test' AND liftgate = 1 AND heated = 0 AND notes1 = 'Dock 4' "
          + "AND TIME(early) = '09:30:00' AND DATE(reqdate) = CURDATE() + INTERVAL 1 DAY", "5000301"));

        string contact = null, early = null;
        Ui.Modal(() => Ui.Tool(h, "toolStripButton1").PerformClick(), f => f is frmPickup, f => {
          frmPickup p = (frmPickup)f;
          contact = p.txtContact.Text;
          early = p.dtpEarly.Value.ToString("HH:mm");
          p.CancelButton.PerformClick();
        });
        Assert.Equal("Pat 09:30", contact + " " + early);
        Assert.Equal(1, Db.Count("SELECT COUNT(*) AS n FROM commands WHERE bol_no = @bol", "5000301"));
        h.Close();
      }
    }

    static string[] Pdfs() {
      string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
      return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0];
    }

    [Fact]
    public void RePrintPrintsTheBolAndUnknownBolPrintsNothing() {
      Db.Reset();
      Db.AddShipment("5000401", "Print Co", false, "");
      Db.Exec("INSERT INTO claim (bol_no, claim_no, vendor_ra) VALUES ('5000401', 'CL-4242', 'RA-9')");
      string[] before = Pdfs();
      new PrintBOL().Print("NO-SUCH-BOL");
      using (frmHistory h = new frmHistory()) {
        h.Show();
        Ui.Find<ListView>(h, "lstView").Items[0].Selected = true;
        Ui.Tool(h, "btnReprint").PerformClick();
        h.Close();
      }
      Assert.True(Ui.Wait(() => Pdfs().Length > before.Length), "no PDF came out");
      System.Threading.Thread.Sleep(2000);
      string[] added = Pdfs().Except(before).ToArray();
      Assert.Single(added);
      Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + added[0] + "\" -") {
        UseShellExecute = false, RedirectStandardOutput = true });
      string text = p.StandardOutput.ReadToEnd();
      p.WaitForExit();
      Assert.Contains("5000401", text);
      Assert.Contains("Print Co", text);
      Assert.Contains("CL-4242", text);
    }
  }
}
