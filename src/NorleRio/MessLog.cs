/*
 * Buffers timestamped log lines in the list itself and appends them to a file on an explicit
 * Flush, when the buffer reaches maxItems, or in the finalizer. In one-per-day mode the file name
 * gets a day number, either day of week 1 to 7 or day of month. When that number changes at flush
 * time the name moves on, and with overwrite set the old file of that number is deleted first.
 * ApplicationPath turns the executing assembly's location into a directory, used for relative log
 * names.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;


namespace NorleRio {

public class MessLog : ArrayList {

private const string DATEFORMAT = "HH:mm:ss.fff dd/MM/yy";

/// <summary>
/// Add flushes when the count reaches this value; zero or less turns that off.
/// </summary>
public int maxItems = 250;

private string fLogFileName, fLogPath;

private bool OverWrite = false; // for 1 per day/month/etc
private bool OnePerDay = false;
/// <summary>
/// Chooses day of month (1 to 31) over day of week (1 to 7) for the file number.
/// </summary>
private bool FullMonth = false;

private string OpenFile;
private bool noStartMsg = false;

private void startMessL() {
  if (fLogFileName.Length == 0)
    fLogFileName = "Messages.log";
  // A name that neither starts with a backslash nor has a drive colon is treated as relative to
  // the application path.
  if (!fLogFileName.StartsWith("\\") && fLogFileName.Substring(1, 1) != ":")
    fLogFileName = ApplicationPath() + fLogFileName;
  fLogFileName = Path.GetFullPath(fLogFileName);

  fLogPath = Path.GetDirectoryName(fLogFileName);

  // set openFile
  if (OnePerDay)
    OpenFile = GetDtFileName();
  else {
    OpenFile = fLogFileName;
    if (OverWrite && myFile.Exists(OpenFile)) myFile.Delete(OpenFile);
  }

  try { // create dir if not there
    if (!myDirectory.Exists(Path.GetDirectoryName(OpenFile)))
      myDirectory.Create(Path.GetDirectoryName(OpenFile));
  } catch { }

  // Only buffered here, so it reaches the file with the first flush.
  if (!noStartMsg)
    Add("Start Log"); //flush at first msg!
}

public MessLog(string FileName) {
  fLogFileName = FileName;
  OverWrite = true;
  OnePerDay = true;
  FullMonth = false;
  noStartMsg = false;
  startMessL();
}

public MessLog(string FileName, bool noLeadMsg) {
  fLogFileName = FileName;
  OverWrite = true;
  OnePerDay = true;
  FullMonth = false;
  noStartMsg = noLeadMsg;
  startMessL();
}

public MessLog(string FileName, bool OverWr, bool OnePD, bool KeepMonth) {
  fLogFileName = FileName;
  FullMonth = KeepMonth;
  OverWrite = OverWr;
  OnePerDay = OnePD;
  noStartMsg = false;
  startMessL();
}

public MessLog(string FileName, bool OverWr, bool OnePD, bool KeepMonth, bool noLeadMsg) {
  fLogFileName = FileName;
  FullMonth = KeepMonth;
  OverWrite = OverWr;
  OnePerDay = OnePD;
  noStartMsg = noLeadMsg;
  startMessL();
}

/// <summary>
/// Writes whatever is still buffered when the object is collected.
/// </summary>
~MessLog() {
  if (!noStartMsg)
    Flush("End Log"); //flush at end
  else
    Flush("");
}

public override int Add(object mess) {
  // Lines look like "HH:mm:ss.fff dd/MM/yy - message"; the index returned is 0 when this add
  // emptied the buffer by flushing.
  int i = base.Add(DateTime.Now.ToString(DATEFORMAT) + " - " + mess);
  if (maxItems > 0) {
    if (this.Count >= maxItems) {
      this.iFlush("");
      i = 0;
    }
  }
  return i;
}

public void Flush(string msg) {
  this.iFlush(msg);
}

public void Flush() {
  this.iFlush("");
}

private void iFlush(string msg) {

  // Nothing is written when the buffer is empty and no message is given.
  if (this.Count > 0 || msg.Length > 0) {

    if (OnePerDay) {

      int Day;
      if (FullMonth)
        Day = DateTime.Now.Day;
      else
        Day = (int)DateTime.Now.DayOfWeek + 1;
      // LogDay holds the number last used by GetDtFileName, so a new day picks a new name and,
      // with overwrite, clears the file that number used before.
      if (this.LogDay != Day) {
        this.OpenFile = this.GetDtFileName();
        if (OverWrite && myFile.Exists(OpenFile)) myFile.Delete(OpenFile);
      }
    }

    try { // to avoid locked access
      FileStream f = new FileStream(this.OpenFile, FileMode.OpenOrCreate);
      try {
        
        StreamWriter sw = new StreamWriter(f);

        try {
          // OpenOrCreate starts at offset 0, so the stream is moved to the end to append.
          f.Seek(0, SeekOrigin.End);
          for (int ind = 0; ind < this.Count; ind++)
            sw.WriteLine(this[ind]);
          if (msg.Length > 0)
            sw.WriteLine(DateTime.Now.ToString(DATEFORMAT) + " - " + msg);
        } finally {
          sw.Close();
        }
      }
      finally {
        f.Close();
      }
    } catch { }

    // The buffer is cleared whether or not the write succeeded.
    this.Clear();
  }
}

private int LogDay = -1;
public string GetDtFileName() {

  string Extension = Path.GetExtension(fLogFileName);

  if (this.FullMonth)
    LogDay = DateTime.Now.Day;
  else
    LogDay = (int)DateTime.Now.DayOfWeek + 1;

  // Example: folder c:\app\log, name Messages.log and LogDay 3 give c:\app\log\Messages3.log.
  return fLogPath + @"\" + Path.GetFileNameWithoutExtension(fLogFileName) + LogDay + Extension;
}

public static string ApplicationPath() {
  string filePath = Assembly.GetExecutingAssembly().GetName().CodeBase.ToLower();
  int pos = filePath.LastIndexOf("/");
  if (pos >= 0)
    filePath = filePath.Replace('/', '\\'); // for -file://
  if (filePath.StartsWith("file:")) {
    // exe in same dir as dll.
    filePath = filePath.Substring(5); // remove -file:\\ or "
    pos = filePath.IndexOf(":");
    if (pos >= 0) // -file:\\z:\dir\sub
      filePath = filePath.Substring(pos - 1); // get z:\dir\sub
  }
  pos = filePath.LastIndexOf("\\");
  if (pos == -1) // if not specified, remove exe name
    filePath = "";
  else
    filePath = filePath.Remove(pos + 1, filePath.Length - pos - 1); // remove exe name or bin
  if (filePath.EndsWith("\\bin\\")) // remove bin if that's the last sub dir
    filePath = filePath.Substring(0, filePath.Length - 4);
  return filePath;
}

} // class MessLog
} // namespace NorleRio
