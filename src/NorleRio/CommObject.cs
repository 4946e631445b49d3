using System;

namespace NorleRio {
public class CommObject : MarshalByRefObject   {
  public CommObject() { }

  /// <summary>
  /// SendFlag always reads 0 here and assignments are ignored.
  /// </summary>
  public int SendFlag {
    get { return 0; }
    set { // don't really care
    }
  }
} // class CommObject

} // NorleRio
