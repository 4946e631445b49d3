/*
 * Checks the NorleRio helpers one at a time: BOL numbering, SqlStmt binding and error handling,
 * SqlHelper text building, Canvas drawing, MessLog buffering, and CBase on a copied .dbf file. The
 * BOL test and both SqlStmt tests use the test database, and only the BOL test empties it first.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using NorleRio;
using Xunit;

namespace EzShip.Tests {
  public class NorleRioTests {
    [Fact]
    public void NextBolNumbersByStoreDayAndYearAndStepsPastUsedOnes() {
      Db.Reset();
      // The prefix is the store number, the day of the year as three digits and the last digit of
      // the year. For store 77 on day 45 of a year ending in 6 it is "770456", so the first free
      // BOL is "77045601".
      string prefix = "77" + DateTime.Now.DayOfYear.ToString("000") + (DateTime.Now.Year % 10);
      Assert.Equal(prefix + "01", Global.NextBOL("77"));
      Db.AddShipment(prefix + "01", "Used", false, "");
      Assert.Equal(prefix + "02", Global.NextBOL("77"));
    }

    [Fact]
    public void SqlStmtBindsNamedParametersInTextOrder() {
      SqlStmt ss = new SqlStmt("mainconn");
      // @First is added first but its marker comes second in the text, and @first_name begins with
      // @first, so binding must follow the text order, match whole names and ignore case.
      ss.Add("@First", 2);
      ss.Add("@first_name", "one");
      Assert.True(ss.DoSQL("SELECT @first_name AS a, @first AS b"));
      Assert.Equal("one", ss.fetch("a"));
      Assert.Equal(2, ss.ifetch("b"));
      ss.Add("@Name", "n");
      ss.Add("@x", 3);
      // @Name is added once but used twice, so its one value must fill both markers.
      Assert.True(ss.DoSQL("SELECT @Name AS a, @Name AS b, @x AS c"));
      Assert.Equal("n n 3", ss.fetch("a") + " " + ss.fetch("b") + " " + ss.ifetch("c"));
      ss.Close();
    }

    [Fact]
    public void SqlStmtKeepsErrorsInLastErrorAndFetchesDefaults() {
      SqlStmt ss = new SqlStmt("mainconn");
      // A failed query returns false and leaves a message in LastError, and the fetches then give
      // "", 0 and DateTime.MinValue without throwing.
      Assert.False(ss.DoSQL("SELECT * FROM no_such_table"));
      Assert.NotEqual("", ss.LastError);
      Assert.Equal("", ss.fetch("id"));
      Assert.Equal(0, ss.ifetch("id"));
      Assert.Equal(DateTime.MinValue, ss.dtfetch("id"));
      Assert.True(ss.DoSQL("SELECT 1 AS id"));
      Assert.Equal("", ss.LastError);
      ss.Close();

      string conn = ConfigurationManager.ConnectionStrings["mainconn"].ConnectionString;
      SqlStmt retry = new SqlStmt();
      // A wrong password must fail into LastError, and the same object must then connect once
      // ConnectionData is set back to the right string.
      retry.ConnectionData = conn.Replace("Password=ezship", "Password=wrong");
      retry.DoSQL("DELETE FROM commands");
      Assert.NotEqual("", retry.LastError);
      retry.ConnectionData = conn;
      retry.Add("@id", 4);
      Assert.True(retry.DoSQL("SELECT @id AS id"));
      Assert.Equal(4, retry.ifetch("id"));
      retry.Close();
    }

    [Fact]
    public void SqlHelperBuildsInsertAndUpdateText() {
      CultureInfo culture = Thread.CurrentThread.CurrentCulture;
      // German culture writes 32.5 as "32,5", so adding the values under it shows that the built
      // text does not follow the current culture.
      Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
      SqlHelper h = new SqlHelper();
      string recent = DateTime.Today.AddDays(-2999).ToString("yyyy-MM-dd HH:mm:ss");
      h.Add("name", "O'Neil");
      h.Add("name", "ignored");
      h.Add("note", "");
      h.Add("qty", " ", false);
      h.Add("old", DateTime.Now.AddDays(-3001));
      h.Add("sent", DateTime.Today.AddDays(-2999));
      h.Add("flag", true);
      h.Add("ship to", 5);
      h.Add("weight", 32.5);
      Thread.CurrentThread.CurrentCulture = culture;
      // A repeated name keeps its first value and quotes are doubled. A blank string added with
      // false becomes null, a date 3001 days back becomes null while one 2999 days back is kept,
      // true becomes 1, and a column name with a space is double-quoted.
      Assert.Equal("INSERT INTO t (name, note, qty, old, sent, flag, \"ship to\", weight) VALUES ('O''Neil', '', null, null, '"
        + recent + "', 1, 5, 32.5)", h.BuildInsert("INSERT INTO t"));
      Assert.Equal("UPDATE t SET name='O''Neil', note='', qty=null, old=null, sent='" + recent
        + "', flag=1, \"ship to\"=5, weight=32.5 WHERE id = 1", h.BuildCmd("t", false, "WHERE id = 1"));
    }

    [Fact]
    public void CanvasFillsTheRectangleWithThePen() {
      using (Bitmap b = new Bitmap(20, 20))
      using (Graphics g = Graphics.FromImage(b)) {
        Canvas c = new Canvas(g);
        c.pen = new Pen(Color.Black, 1);
        // The filled area must reach at least the centre pixel (10,10) of the 20 by 20 bitmap, in
        // the pen's colour.
        c.FillRectScaled(0, 0, 308, 308);
        Assert.Equal(Color.Black.ToArgb(), b.GetPixel(10, 10).ToArgb());
      }
    }

    [Fact]
    public void MessLogWritesBufferedLinesToTheDayFile() {
      // The day file takes the weekday as 1 to 7 after the base name, so mess.log on a Sunday
      // (DayOfWeek 0) becomes mess1.log.
      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log",
        "mess" + ((int)DateTime.Now.DayOfWeek + 1) + ".log");
      File.Delete(file);
      MessLog log = new MessLog(@"log\mess.log", true);
      // With maxItems 3, nothing is written until the third line arrives; the fourth stays
      // buffered until Flush writes it along with the final line.
      log.maxItems = 3;
      log.Add("first");
      Assert.False(File.Exists(file));
      log.Add("second");
      log.Add("third");
      Assert.Equal(3, File.ReadAllLines(file).Length);
      log.Add("fourth");
      log.Flush("last");
      string[] lines = File.ReadAllLines(file);
      Assert.Equal(5, lines.Length);
      // Each line starts with the time to milliseconds and a two-digit-part date, followed by " -
      // " and the text.
      Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3} \d\d/\d\d/\d\d - fourth$", lines[3]);
      Assert.EndsWith(" - last", lines[4]);
    }

    [Fact]
    public void CBaseReadsWritesAndWalksADbf() {
      string file = Path.Combine(Path.GetTempPath(), "claims.dbf");
      // The copy keeps the replace calls from changing the data file that ships with the tests.
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "claims.dbf"), file, true);
      CBase db = new CBase();
      Assert.Equal(0, db.Use(file));
      Assert.Equal("C-1001", db.fetch("CLAIM_NO"));
      Assert.Equal(3, db.ifetch("QTY"));
      Assert.Equal(125.5, db.dfetch("AMOUNT"));
      Assert.Equal(new DateTime(2026, 3, 14), db.dtfetch("SHIP_DATE"));
      // skip returns 0 while it lands on a record and nonzero past the last one, so the file holds
      // exactly two records.
      Assert.Equal(0, db.skip());
      Assert.Equal("RA-78", db.fetch("VENDOR_RA"));
      db.replace("VENDOR_RA", "RA-99");
      db.replace("QTY", 7);
      db.replace("AMOUNT", 9.5);
      // The values replaced on the second record must survive Close(false) and read back after
      // reopening, with 9.5 keeping its decimal.
      db.Close(false);

      db.Use(file);
      db.skip();
      Assert.Equal("RA-99 7 9.5", db.fetch("VENDOR_RA") + " " + db.ifetch("QTY") + " " + db.dfetch("AMOUNT"));
      Assert.NotEqual(0, db.skip());
      db.Close(true);
    }
  }
}
