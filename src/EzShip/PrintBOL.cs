/*
 * Loads one shipment row and its claim and volume rows by BOL number into instance fields, then
 * prints one page from them. Print does all database work and closes the statement before printing
 * starts. The PrintPage handler, doc_PrintPage, only reads the fields Print filled, so they must
 * be set before doc.Print runs. Heading draws each table's titles and rule and returns the y where
 * rows begin. The row loops advance y in fixed steps, so a longer claims table pushes the volumes
 * table down.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using NorleRio;

namespace EzShip {
  /// <summary>
  /// Prints the bill of lading of one saved shipment, with its claims and volumes.
  /// </summary>
  public class PrintBOL {

    /// <summary>
    /// Copied from the shipment row; shipDate holds text that is already formatted, not a date.
    /// </summary>
    private string bol, shipDate, name, address, city;
    private bool hazMat, pickup;
    /// <summary>
    /// Claim and Volume objects built from the claim and volume rows, in query order.
    /// </summary>
    private ArrayList claims = new ArrayList();
    private ArrayList volumes = new ArrayList();
    /// <summary>
    /// Read from app settings just before printing, not from the database.
    /// </summary>
    private string storeNo, associate;

    /// <summary>
    /// Prints nothing when no shipment has that BOL number.
    /// </summary>
    public void Print(string bol) {
      SqlStmt ss = new SqlStmt("mainconn");
      ss.Add("@bol_no", bol);
      // When no shipment row matches, no claims or volumes are read and the method returns after
      // closing the statement.
      bool found = ss.DoSQL("SELECT * FROM shipment WHERE bol_no = @bol_no");
      if (found) {
        this.bol = bol;
        shipDate = ss.dtfetch("ship_date").ToString("MMM dd/yyyy");
        name = ss.fetch("st_name");
        address = ss.fetch("st_addr_1");
        city = ss.fetch("st_city");
        hazMat = ss.tfetch("dg_flag");
        pickup = ss.tfetch("pick_flag");
        // The same statement is reused for the claim query, so @bol_no is supplied again.
        ss.Add("@bol_no", bol);
        bool rv = ss.DoSQL("SELECT * FROM claim WHERE bol_no = @bol_no");
        // DoSQL reports whether a row is current and dbSkip moves to the next one, so one Claim is
        // added per row and none when the query finds nothing.
        while (rv) {
          claims.Add(new Claim(ss.fetch("claim_no"), ss.fetch("vendor_ra")));
          rv = ss.dbSkip();
        }
        ss.Add("@bol_no", bol);
        rv = ss.DoSQL("SELECT * FROM volume WHERE bol_no = @bol_no");
        while (rv) {
          volumes.Add(new Volume(ss.dfetch("length"), ss.dfetch("width"), ss.dfetch("height"), ss.dfetch("weight")));
          rv = ss.dbSkip();
        }
      }
      // The statement is closed on both paths, before the early return and before printing.
      ss.Close();
      if (!found)
        return;

      AppSettings set = new AppSettings();
      storeNo = set.GetKeyDefault(Global.StoreNo, "1");
      associate = set.GetKeyDefault(Global.ClaimsAssociate, "");
      PrintDocument doc = new PrintDocument();
      doc.DocumentName = "BOL " + bol;
      doc.PrinterSettings.Copies = (short)Global.ToInt32(set.GetKeyDefault(Global.Copies, "1"));
      string printer = set.GetKeyDefault(Global.PrinterName, "");
      // An empty printer name keeps the system default printer that a new PrintSettings starts
      // with.
      if (printer.Length > 0)
        doc.PrinterSettings.PrinterName = printer;
      doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
      // Print raises PrintPage, which draws from the fields set above; doc_PrintPage never sets
      // HasMorePages, so one page prints however many rows there are.
      doc.Print();
      doc.Dispose();
    }

    // Two column titles over a rule; returns where the first row goes.
    private int Heading(Canvas c, int y, string left, string right) {
      c.DrawString(920, y, left);
      c.DrawString(3360, y, right);
      c.AddPoint(840, y + 250);
      c.AddPoint(8400, y + 250);
      c.DrawLine();
      // Example: titles at 3420 put the rule at 3670 and the first row at 3770.
      return y + 350;
    }

    // Canvas units are 1/15.4 point: a page is about 9200 wide (A4) and 12200 tall (Letter).
    private void doc_PrintPage(object sender, PrintPageEventArgs e) {
      e.Graphics.PageUnit = GraphicsUnit.Point;
      Canvas c = new Canvas(e.Graphics);
      c.pen = new Pen(Color.Black, c.penSize(10));
      c.font = new Font("Arial", c.fontSize(396), FontStyle.Bold);
      c.DrawString(840, 840, "Bill of Lading");
      c.font = new Font("Arial", c.fontSize(264), FontStyle.Bold);
      c.DrawString(5880, 900, "BOL No. " + bol);
      c.font = new Font("Arial", c.fontSize(220));
      c.DrawString(5880, 1180, "Date: " + shipDate);

      c.RectScaled(840, 1570, 4480, 2800);
      c.DrawString(920, 1650, "Shipper");
      c.DrawString(920, 1930, "Store " + storeNo);
      c.DrawString(920, 2210, "Claims associate: " + associate);
      c.RectScaled(4760, 1570, 8400, 2800);
      c.DrawString(4840, 1650, "Consignee");
      c.DrawString(4840, 1930, name);
      c.DrawString(4840, 2210, address);
      c.DrawString(4840, 2490, city);
      c.DrawString(920, 3020, "HazMat: " + Global.YesOrNo(hazMat) + "    Pickup: " + Global.YesOrNo(pickup));

      // Each claim row takes 220 units, so two claims leave y at 3770 + 440 = 4210.
      int y = Heading(c, 3420, "Claim No.", "Vendor RA");
      foreach (Claim cl in claims) {
        c.DrawString(920, y, cl.ClaimNo);
        c.DrawString(3360, y, cl.VendorRA);
        y += 220;
      }

      // A 220 gap separates the tables: with y at 4210 the volume titles sit at 4430 and the first
      // volume row at 4780.
      y = Heading(c, y + 220, "Volume (L x W x H)", "Weight");
      double total = 0;
      foreach (Volume v in volumes) {
        c.DrawString(920, y, Global.DoubleToString(v.Length, "0.00") + " x " + Global.DoubleToString(v.Width, "0.00")
          + " x " + Global.DoubleToString(v.Height, "0.00"));
        c.DrawString(3360, y, Global.DoubleToString(v.Weight, "0.00"));
        total += v.Weight;
        y += 220;
      }
      // Half a row of space before the summary; Pieces counts volume rows and the total adds up
      // their weights.
      y += 110;
      c.DrawString(920, y, "Pieces: " + volumes.Count + "    Total weight: " + Global.DoubleToString(total, "0.00"));
    }
  }
}
