/*
 * Tails a status text file on a timer and shows each new nonblank line in a list view, copying it
 * to a status label while the form is hidden. Each tick reads from the last offset it reached, and
 * clears the list and rereads from the start when the file has shrunk. The same tick then polls a
 * remoted object on the local machine and hides the form once its flag returns to 0 after an
 * earlier tick saw it nonzero.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace EzShip {
  public partial class frmStatus : Form {

    /// <summary>
    /// Byte offset in status.txt up to which lines have already been shown.
    /// </summary>
    private long position = 0;

    /// <summary>
    /// Set once a tick sees a nonzero flag, so the form hides only after that, not on the first
    /// idle tick.
    /// </summary>
    bool OkToHide = false;
    /// <summary>
    /// Ticks write to this label, so it must be assigned before lines arrive.
    /// </summary>
    public ToolStripStatusLabel StatusLabel {
      set { this._lblStatus = value; }
    }

    public frmStatus() {
      InitializeComponent();
    }

    private void frmStatus_Load(object sender, EventArgs e) {
      this.tmrMain.Enabled = true;
    }

    private void tmrMain_Tick(object sender, EventArgs e) {
      if (File.Exists(NorleRio.MessLog.ApplicationPath() + @"log\status.txt")) {
        try {
          FileStream StatFile = new FileStream(NorleRio.MessLog.ApplicationPath() + @"log\status.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
          StreamReader rd = new StreamReader(StatFile);
          long len = StatFile.Length;
          // Example: position 100 and length 150 seek to 100 and read 50 bytes; length 40 skips
          // the seek and reads from 0.
          if (len != position) {
            if (len > position) // if we deleted the file start from the beginning  
              StatFile.Seek(position, SeekOrigin.Begin);
            else
              this.listView.Items.Clear();

            string all = rd.ReadToEnd();
            position = StatFile.Position;
            if (all.Length > 0) {
              // Splitting on both characters leaves empty entries between CR and LF, which the
              // length test skips.
              string[] lines = all.Split(new char[2] { '\r', '\n' });
              foreach (string line in lines) {
                if (line.Length > 0) {
                  this.listView.Items.Add(line);
                  this.listView.EnsureVisible(this.listView.Items.Count - 1); // scroll down
                  if (!this.Visible)
                    this._lblStatus.Text = line;
                  else
                    this._lblStatus.Text = "";
                  // Keeps the window painting while many lines are added.
                  Application.DoEvents();
                }

              } //foreach
            } //if
          } // if something changed in stat file
          rd.Close();
        } catch { } //try
      } // if StatusFile exists

      NorleRio.CommObject obj = (NorleRio.CommObject)Activator.GetObject(
        typeof(NorleRio.CommObject),
        "tcp://localhost:8082/CommService");
      // The Equals call serves as a probe, and any exception leaves this false and skips the hide
      // logic.
      bool isObject = false;
      try {
        isObject = !obj.Equals(null);
      } catch { /* remoting connection failure */ }
      if (isObject) {
        if (obj.SendFlag == 0) {
          // done 
          if (this.OkToHide) {
            this.Hide();
            OkToHide = false;
          }
        } else {
          OkToHide = true;
        }
      }

    } //tmrMain_Tick

    private void btnHide_Click(object sender, EventArgs e) {
      this.Hide();
    }

    private void frmStatus_Resize(object sender, EventArgs e) {
      this.listView.Columns[0].Width = this.Width - 30;
    }
  } //class
} //namespace
