/*
 * Wraps native handles from CodeBase: one code base handle and at most one open data file. Use
 * closes any previous file, opens a new one and moves to its top record. The field methods then
 * read or assign named fields of the current record, and skip moves between records.
 */
using System;

namespace NorleRio {
public class CBase {

  private IntPtr _cb;
  private IntPtr d4 = IntPtr.Zero;

  public CBase(IntPtr cb) {
    _cb = cb;
  }

  public CBase() {
    _cb = CodeBase.code4initP();
  }

  public IntPtr cbMain {
    get { return _cb; }
  }

  public IntPtr data4 {
    get { return d4; }
  }

  public int Use(string fileName) {
    // Closes only the previous data file and keeps the code base handle for reuse.
    Close(false);
    d4 = CodeBase.d4open(_cb, fileName);
    return CodeBase.d4top(d4);
  }

  public void replace(string field, string data) {
    CodeBase.f4assign(CodeBase.d4field(d4, field), data);
  }

  public void replace(string field, int data) {
    CodeBase.f4assignInt(CodeBase.d4field(d4, field), data);
  }

  public void replace(string field, double data) {
    CodeBase.f4assignDouble(CodeBase.d4field(d4, field), data);
  }

  public string fetch(string field) {
    // Trailing padding is stripped from the field text.
    return CodeBase.f4str(CodeBase.d4field(d4, field)).TrimEnd();
  }

  public int ifetch(string field) {
    return CodeBase.f4int(CodeBase.d4field(d4, field));
  }

  public double dfetch(string field) {
    return CodeBase.f4double(CodeBase.d4field(d4, field));
  }

  public DateTime dtfetch(string field) {
    string date = fetch(field);
    DateTime dt = new DateTime();
    try {
      // Blank or unparseable text gives the current time instead.
      dt = DateTime.ParseExact(date, "yyyyMMdd", null);
    } catch {
      dt = DateTime.Now;
    }
    return dt;
  }

  public int skip(int amt) {
    return CodeBase.d4skip(d4, amt);
  }
  public int skip() { // default
    return skip(1);
  }

  public void Close(bool killCb) {
    if (d4 != IntPtr.Zero) CodeBase.d4close(d4);
    d4 = IntPtr.Zero;
    // With true the code base handle is also released, after which Use cannot work.
    if (killCb) CodeBase.code4initUndoP(_cb);
  }
}
} // namespace NorleRio
