using System;
using System.Data.OleDb;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Runtime.InteropServices;
using NorleRio;


namespace NorleRio
{
/// <summary>
/// Keeps one OLE DB connection, a reused command and at most one open reader. Named @ parameters
/// are rewritten to positional ? markers.
/// </summary>
public class SqlStmt {

/// <summary>
/// public property for the connection object so Linq
/// can also connect check form3
/// connDb.provider
/// </summary>
public OleDbConnection dbConnection {
  get { return connDb; }
}

// our Sql Server connection
private OleDbConnection connDb = null;
private OleDbCommand cmd = null;
private OleDbDataReader rdr = null;

public MessLog Mess = null; // optional

/// <summary>
/// Parameter names in the order they appear in the SQL text.
/// </summary>
private ArrayList HashKeys = new ArrayList(); // case sensitive keys, not variables, may contain ":"
public string LastError = "";

private Hashtable SQLParams = new Hashtable(); // variables to pass to SQL execution
public string ConnectionData = ""; // from constructor
private string ConfigStr = ""; // from previous DoSql(str, config), or from dbConnect

public int RowsAffected = 0; // only set on a non-SELECT statement (Insert, Update, Delete)

public SqlStmt() { }

public SqlStmt(string configString) { ConfigStr = configString; }

public SqlStmt(OleDbConnection pConnDb) {
  connDb = pConnDb;
}

/// <summary>
/// For values written straight into SQL text: it's becomes it''s.
/// </summary>
public string FixQuote(string Value) {
  return Value.Replace("'", "''");
}

/// <summary>
/// For a SELECT, returns true when a first row exists, with the reader already on it. Otherwise
/// returns true even if execution failed, so check LastError.
/// </summary>
public bool DoSQL(string selectStr, string configString, bool select) {
  DoSql(selectStr, select, configString);
  if (rdr != null)
    return dbSkip();
  else
    return !select;
}

public bool DoSQL(string selectStr, string configString) {
  // Remembered for later DoSQL(string) calls.
  ConfigStr = configString;
  return DoSQL(selectStr, configString, selectStr.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase));
}

public bool DoSQL(string selectStr) {
  return DoSQL(selectStr, ConfigStr, selectStr.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase));
}

/// <summary>
/// Attach w/ calling app params handled w/ SQLParams, and HashKeys
/// main work horse for oleDb commands
/// </summary>
/// <param name="selectStr">The SQL string using @field notation for hidden variables</param>
/// <param name="select">bool if command to execute is a SELECT</param>
/// <returns>SqlDataReader or null or !select</returns>
public OleDbDataReader DoSql(string selectStr, bool select, string configString) {

  LastError = "";
  try {
    // Clears any reader left by an earlier call before the command is reused.
    rdrClose(); // if open, when user forgot it... 
    if (dbConnect(configString)) {

      //Parse @ values from select string. We allow the order of variables
      // to be different than the order of addition.
      // As they are put into the order they appear in the sql string.
      if (SQLParams.Count > 0) {
        // ParseKeys returns lowercased names. Each is swapped for the caller's exact key so the
        // Hashtable lookup matches. Keys passed to Add must include the leading @.
        HashKeys.Clear();
        selectStr = ParseKeys(selectStr, HashKeys);
        string keyValue = "";

        foreach (DictionaryEntry value in SQLParams) {
          keyValue = ((string)value.Key).ToLower();
          for (int place = 0; place < HashKeys.Count; place++)
            if ((string)HashKeys[place] == keyValue)
              HashKeys[place] = value.Key;
        }
      }

      if (cmd == null)
        cmd = new OleDbCommand(selectStr, connDb);
      else {
        // re-use the command
        cmd.Parameters.Clear();
        cmd.CommandText = selectStr;
      }

      if (SQLParams.Count > 0) {
        // Markers are positional, so parameters are added in SQL text order, not in the order Add
        // was called.
        for (int ind = 0; ind < HashKeys.Count; ind++) {
          cmd.Parameters.AddWithValue((string)HashKeys[ind], SQLParams[HashKeys[ind]]);
        }
        // Parameters are used by one execution only and must be added again for the next call.
        SQLParams.Clear();
      }

      RowsAffected = 0;

      if (select)
        rdr = cmd.ExecuteReader();
      else {
        RowsAffected = cmd.ExecuteNonQuery();
        rdr = null;
      }
    } //if
    else
      SQLParams.Clear(); // dropped as well when no connection could be made
  } catch (Exception ex) {
    // Errors are not rethrown. They are logged if Mess is set, kept in LastError, and null is
    // returned.
    if (Mess != null)
      Mess.Flush("SQL Error - " + ex.Message);
    LastError = ex.Message;
    rdrClose(); // in case it was opened, and error occured, close it
  }

  return rdr;
}

/// <summary>
/// Uses the default connection (ConnectionData or the configured connection string).
/// </summary>
/// <param name="selectStr">The SQL string to process</param>
/// <returns>The SqlDataReader object to process against</returns>
public OleDbDataReader DoSql(string selectStr) {
  // Only text starting with SELECT runs as a reader. Leading spaces or other statements run as a
  // non-query.
  return DoSql(selectStr, selectStr.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase), "");
}
public OleDbDataReader DoSql(string selectStr, bool select) {
  return DoSql(selectStr, select, "");
}
/// <summary>
/// Generally used under a separate config file such as Desktop
/// if the default connection string
/// doesn't coorespond with the pertinate application.
/// </summary>
/// <param name="selectStr">The SQL string to process</param>
/// <param name="connectionString">used name to ConnectionStrings
/// key used in config.web for connection string</param>
/// <returns></returns>
public OleDbDataReader DoSql(string selectStr, string connectionString) {
  return DoSql(selectStr, selectStr.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase), connectionString);
}

/// <summary>
/// Pass variables to the SQL parser.
/// Note, variables are case-sensitive.
/// we build @letterOne, @userType, @Username
/// and we call a sql statement
/// "SELECT filingDate from Letters WHERE letterOne = @letterOne AND userType IN(@UserType + ':%',@UserType)\n"
/// It's comforting to have the numbers 1-3 in HashKeys. This way we
/// don't have to worry where the variables are in the SQL string.
/// Note, we recommend not to use variables to construct two table names,
/// note we may do without ColName = @name, and we may do with
/// ColName = @colName. 
/// </summary>
/// <param name="selectStr"></param>
/// <param name="Params">An Arraylist with key, value pairs</param>
/// <returns></returns>
public OleDbDataReader DoSql(string selectStr, ArrayList Params) {
  if (Params != null) {
    // Params holds name, value pairs in turn. An odd trailing item is ignored.
    for (int index = 0; index + 1 < Params.Count; index += 2) {
      Add(Params[index], Params[index + 1]);
    }
  }

  return DoSql(selectStr);
}

/// <summary>
/// Reads the next row.
/// </summary>
/// <returns>true or false</returns>
public bool dbSkip() {
  if (rdr != null) {
    try {
      // A read error is reported as the end of the rows.
      return rdr.Read();
    } catch {
      return false;
    }
  } else return false;
}

/// <summary>
/// Pass a variables to the SQL parser.
/// Note, variables are case-sensitive.
/// we build @letterOne, @userType, @Username
/// and we call a sql statement
/// "SELECT filingDate from Letters WHERE letterOne = @letterOne AND userType IN(@UserType + ':%',@UserType)\n"
/// It's comforting to have the numbers 1-3 in HashKeys. This way we
/// don't have to worry where the variables are in the SQL string.
/// Note, we recommend not to use variables to construct two table names,
/// note we may do with Column = @column, and we may do with
/// column = @column. 
/// </summary>
/// <param name="field">key in HashKeys</param>
/// <param name="data">value in HashKeys</param>
public void Add(object field, object data) {
  // passed in with DoSql
  SQLParams.Add(field, data);

}

public void Clear() {
  SQLParams.Clear();
}

/// <summary>
/// fetch compatible with CodeBase Fetch
/// </summary>
/// <param name="field">column name in the sql statement from a db.select</param>
/// <returns>The object value of the file</returns>
public object ofetch(string field) {
  // The fetch helpers return a default (null, "", false, 0, MinValue) when no reader is open, the
  // column is missing or conversion fails.
  if (rdr != null) {
    try {
      return rdr[field];
    } catch {
      return null;
    }
  } else return null;
}

public string fetch(string field) {
  if (rdr != null) {
    try {
      return rdr[field].ToString();
    } catch {
      return "";
    }
  } else return "";
}

public bool bfetch(string field) {
  if (rdr != null) {
    try {
      return (bool)rdr[field];
    } catch {
      return false;
    }
  } else return false;
}

public double dfetch(string field) {
  if (rdr != null) {
    try {
      return Convert.ToDouble(rdr[field]);
    } catch {
      return 0.0;
    }
  } else return 0.0;
}

/// <summary>
/// Any non-zero number counts as true.
/// </summary>
public bool tfetch(string field) { // logic field
  return ifetch(field) != 0;
}

public int ifetch(string field) {
  if (rdr != null) {
    try {
      return Convert.ToInt32(rdr[field]);
    } catch {
      return 0;
    }
  } else return 0;
}

public DateTime dtfetch(string field) {
  if (rdr != null) {
    try {
      return Convert.ToDateTime(rdr[field]);
    } catch {
      return DateTime.MinValue;
    }
  } else return DateTime.MinValue;
}

public bool dbConnect(string configString) {

  // Connects once. Later calls reuse the open connection even if another configString is passed.
  // A failure is kept in LastError, and the next call tries again.
  if (connDb == null) {
    try {
      string connectParams = "";
      // Lookup order is the explicit name, then ConnectionData, then ConfigStr. An empty name
      // means MobileDataConnectionString.
      if (configString.Length == 0) {
        if (ConnectionData.Length > 0)
          connectParams = ConnectionData;
        else
          connectParams = GetConnectionString(ConfigStr);
      } else
        connectParams = GetConnectionString(configString);
      // Case-sensitive test. Strings without OLEDB get the SQLOLEDB provider.
      if (connectParams.IndexOf("OLEDB") < 0)
        connectParams = "Provider=SQLOLEDB;" + connectParams;
      connDb = new OleDbConnection(connectParams);
      connDb.Open(); // in some cases we'll send one in
      // Close disposes only connections opened here. One given to the constructor stays with the
      // caller.
      closeDBConn = true;
    } catch (Exception ex) {
      LastError = ex.Message;
      if (connDb != null)
        connDb.Dispose();
      connDb = null;
    }
  }
  bool isOpen = false;
  if (connDb != null)
    isOpen = connDb.State == ConnectionState.Open;
  return isOpen;
}

public bool dbConnect() {
  return dbConnect("");
}

private bool closeDBConn = false;
public void rdrClose() {
  if (rdr != null) {
    if (!rdr.IsClosed)
      rdr.Close();
    rdr = null;
  }
}

public void Close() {
  rdrClose();
  if (cmd != null) {
    cmd.Dispose();
    cmd = null;
  }
  if (connDb != null)
    if (closeDBConn) {
      connDb.Close();
      connDb.Dispose();
      connDb = null;
    }
}

private static string GetConnectionString() {
  return GetConnectionString("");
}

private static string GetConnectionString(bool mobil) {
  if (mobil)
    return (GetConnectionString("MobileDataConnectionString"));
  else
    return (GetConnectionString("LocalSqlServer"));
}

private static string GetConnectionString(string ConnectName)
{
    if (ConnectName.Length == 0)
      ConnectName = "MobileDataConnectionString";

    // An unknown name throws here. dbConnect catches it, keeps it in LastError and reports the
    // connection as not open.
    return System.Configuration.ConfigurationManager.ConnectionStrings[ConnectName].ConnectionString;
}

private static string ParseKeys(string select, ArrayList keys) {
  keys.Clear();

  int start = -1;
  string key = "";
  while (true) {
    try {
      start = select.IndexOf("@", start + 1);
      if (start >= 0) {
        int ind;
        for (ind = start + 1; ind < select.Length; ind++) {
          if (select[ind] < 'A' && !(select[ind] >= '0' && select[ind] <= '9'))
            break;
          else if (select[ind] > 'z')
            break;
          else if (select[ind] != '_' && select[ind] > 'Z' && select[ind] < 'a')
            break;
        }
        key = select.Substring(start, ind - start);
        keys.Add(key);
      } else
        break;
    } catch {
      break;

    }
  }

  // We need to search for longest string and just replace the
  // Longest one first, then the 2nd longest etc...
  // I know it might cause the first item to be replaced in the middle
  // Of a key, but it's doubtful.
  string r = select;
  try {
    ArrayList SortedKeys = new ArrayList(keys);
    while (SortedKeys.Count > 0) {
      int longestPos = 0, largest = 0;
      for (int i = 0; i < SortedKeys.Count; i++) {
        int len = SortedKeys[i].ToString().Length;
        if (len > largest) {
          largest = len;
          longestPos = i;
        }
      }
      // Longest names go first, so replacing @Id cannot cut into @IdType.
      r = r.Replace((string)SortedKeys[longestPos], "?");
      SortedKeys.RemoveAt(longestPos);
    }
  } catch { }

  // Lowercased only after replacement, because Replace matches the original case.
  for (int ind = 0; ind < keys.Count; ind++)
    keys[ind] = keys[ind].ToString().ToLower();

  return r;
}


} // class SqlStmt
} // namespace
