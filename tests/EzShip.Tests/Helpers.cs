using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorleRio;

namespace EzShip.Tests {
  /// <summary>
  /// The test database (ezship_test): emptied before each test that reads it.
  /// </summary>
  static class Db {
    public static void Reset() {
      SqlStmt ss = new SqlStmt("mainconn");
      foreach (string table in new[] { "shipment", "claim", "volume", "commands" })
        ss.DoSQL("DELETE FROM " + table);
      ss.Close();
    }

    public static void Exec(string sql, params object[] nameValues) {
      SqlStmt ss = new SqlStmt("mainconn");
      ss.DoSql(sql, new ArrayList(nameValues));
      ss.Close();
    }

    public static void AddShipment(string bol, string name, bool pickup, string email) {
      Exec("INSERT INTO shipment (bol_no, ship_date, st_name, st_addr_1, st_city, pick_flag, dg_flag, pick_email) "
        + "VALUES (@bol, @date, @name, @addr, @city, @pick, @dg, @email)", "@bol", bol, "@date", DateTime.Now,
        "@name", name, "@addr", "1 Dock Rd", "@city", "Springfield", "@pick", pickup, "@dg", false, "@email", email);
    }

    /// <summary>
    /// The column r of each row.
    /// </summary>
    public static string[] Rows(string sql, params object[] nameValues) {
      SqlStmt ss = new SqlStmt("mainconn");
      ss.DoSql(sql, new ArrayList(nameValues));
      List<string> rows = new List<string>();
      while (ss.dbSkip())
        rows.Add(ss.fetch("r"));
      ss.Close();
      return rows.ToArray();
    }
  }

  static class Ui {
    public static T Find<T>(Control parent, string name) where T : Control {
      return (T)parent.Controls.Find(name, true).Single();
    }

    public static ToolStripItem Tool(Control form, string name) {
      return form.Controls.OfType<ToolStrip>().Select(s => s.Items[name]).Single(i => i != null);
    }

    /// <summary>
    /// Pumps the message loop until the condition holds, for at most twenty seconds.
    /// </summary>
    public static bool Wait(Func<bool> condition) {
      Stopwatch watch = Stopwatch.StartNew();
      while (!condition() && watch.ElapsedMilliseconds < 20000) {
        Application.DoEvents();
        Thread.Sleep(20);
      }
      return condition();
    }

    /// <summary>
    /// Runs open, which shows a modal window, and hands that window to answer once it is up.
    /// A window that never comes up leaves answer uncalled.
    /// </summary>
    public static void Modal(Action open, Func<Form, bool> isDialog, Action<Form> answer) {
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 100;
      timer.Tick += (s, e) => {
        Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && isDialog(x));
        if (f != null) {
          timer.Stop();
          answer(f);
        }
      };
      timer.Start();
      open();
      timer.Dispose();
    }

    public static string StatusFile = MessLog.ApplicationPath() + @"log\status.txt";

    public static void AppendStatus(string line) {
      Directory.CreateDirectory(MessLog.ApplicationPath() + "log");
      File.AppendAllText(StatusFile, line + "\r\n");
    }
  }
}
