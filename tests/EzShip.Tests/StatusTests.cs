/*
 * Checks that frmStatus lists each line added to the status file while it is shown and leaves its
 * label alone, then, once hidden, passes the newest line to StatusLabel while still adding it to
 * the list. The status file is deleted first so that only this test's lines count.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EzShip.Tests {
  public class StatusTests {
    [Fact]
    public void ShowsNewLinesAndHandsNewestToLabelWhileHidden() {
      File.Delete(Ui.StatusFile);
      ToolStripStatusLabel label = new ToolStripStatusLabel();
      using (frmStatus f = new frmStatus()) {
        f.StatusLabel = label;
        f.Show();
        ListView list = Ui.Find<ListView>(f, "listView");
        Ui.AppendStatus("Dialing");
        Ui.AppendStatus("Connected");
        Assert.True(Ui.Wait(() => list.Items.Count == 2));
        Assert.Equal("Connected", list.Items[1].Text);
        Assert.Equal("", label.Text);

        f.Hide();
        Ui.AppendStatus("Sent 1 request");
        Assert.True(Ui.Wait(() => label.Text == "Sent 1 request"));
        Assert.Equal(3, list.Items.Count);
        f.Close();
      }
    }
  }
}
