/*
 * Collects column and value pairs in three parallel lists and renders them as INSERT or UPDATE
 * text. The typed Add overloads turn values into strings and record whether each one is quoted.
 * Quoted or empty values are wrapped in single quotes with inner quotes doubled; other values are
 * emitted as they are. Column names are stored lower-cased, and adding a name that is already
 * present is ignored. DataSource starts as SqlServer and nothing in the class changes it, so
 * AddNow gives GETDATE() and LastAutoInc uses IDENT_CURRENT.
 */
using System;
using System.Collections;
using System.Globalization;

namespace NorleRio
{
	internal class SqlHelper
	{
		/// <summary>
		/// The three lists stay index-aligned; Add, Remove and Clear always change all three
		/// together.
		/// </summary>
		ArrayList	ColumnList	= new ArrayList();
		ArrayList	ValueList	 = new ArrayList();
		ArrayList	QuotedList	 = new ArrayList();
		
		private enum dbType
		{
			SqlServer,
			Oracle,
			Access			// added GETTIME
		}

		private dbType	DataSource	= dbType.SqlServer;

		CultureInfo			MyCultureInfo	= new CultureInfo("en-US");

		public bool AnyQuery()
		{
			return (ColumnList.Count > 0);
		}
		public int FindIndex( string colName)
		{
			// The name is lower-cased to match how Add stores it, so lookups ignore case.
			return ColumnList.IndexOf( colName.ToLower());
		}

		public string FindValue( string colName)
		{
			string retVal;
			int j = FindIndex( colName);
			if(j != -1)
				retVal = (string)ValueList[j];
			else
				retVal = "";
			return retVal;
		}

		public void Remove( string colName)
		{
			int j = FindIndex( colName);
			if(j != -1)
			{
				ColumnList.RemoveAt(j);
				ValueList.RemoveAt(j);
				QuotedList.RemoveAt(j);
			}
		}

		// used if value is already encoded, just quote it
		public int Add( string colName, string value, bool quotes)
		{
			// Returns -1 when the column is newly added, or the existing index when it was already
			// there, in which case the new value is dropped.
			int j = FindIndex( colName);
			if ( j == -1)
			{
				string v = value.Trim();
				// if null and no quotes, use 'null'
				if ( ( v.Length == 0) && !quotes)
					v = "null";
				ColumnList.Add( colName.ToLower());
				ValueList.Add( v);
				QuotedList.Add( quotes);
			}
			return j;
		}

		public void Clear()
		{
			ColumnList.Clear();
			ValueList.Clear();
			QuotedList.Clear();
		}

		public int Add( string colName, string value)
		{
			return Add( colName, value, true);
		}

		// integers
		public int Add( string colName, int i)
		{
			return Add( colName, i.ToString(), false);
		}

		// floats
		public int Add( string colName, double f)
		{
			// Formatted in en-US, so a comma culture cannot put a comma into the SQL.
			return Add( colName, f.ToString( MyCultureInfo), false);
		}

		// bools
		public int Add( string colName, bool b)
		{
			if ( b)
				return Add( colName, 1);
			else
				return Add( colName, 0);
		}

		public int AddNow( string colName)
		{
			// add time depending on DB source
			string now = "";
			switch( DataSource)
			{
				case dbType.SqlServer:
					now = "GETDATE()";
					break;
				case dbType.Oracle:
					now = "SYSDATE";
					break;
				case dbType.Access:
					now = "GETTIME()";
					break;
				default:
					now = "NOW()";
					break;
			}
			return Add( colName, now, false);
		}

		public int Add( string colName, DateTime dt)
		{
			// Dates more than 3000 days in the past, such as DateTime.MinValue, store SQL null;
			// other dates are formatted yyyy-MM-dd HH:mm:ss and quoted.
			if (DateTime.Now-dt > TimeSpan.FromDays(3000))
			   return Add( colName, "null", false); 
			else  
			   return Add( colName, dt.ToString(@"yyyy-MM-dd HH:mm:ss", MyCultureInfo));
		}

		public int SafeAdd( string colName, object o)
		{
			if ( o is string)
				return Add( colName, (string)o);
			if ( o is DateTime)
				return Add( colName, (DateTime)o);
			if ( o is int)
				return Add( colName, (int)o);
			if ( o is double)
				return Add( colName, (double)o);
			// Any other type, bool included, adds nothing and returns -1.
			return -1;
		}

		public string LastAutoInc( string field, string tablename)
		{
			string retVal;
			switch ( DataSource)
			{
				case dbType.Oracle:
					// Reads currval of tablename from dual.
					retVal = "select " + tablename + ".currval as " + field + " from dual";
					break;
				default:
					retVal = "SELECT IDENT_CURRENT('" + tablename + "') as " + field;
					break;
			}
			return retVal;
		}

		// pad out or remove vagrant quotes
		private string FixUp( string	Value)
		{
			return Value.Replace(@"'", @"''");
		}

		private string FieldFixUp(string Field)
		{
			// Names containing a space are wrapped in double quotes.
			if(Field.IndexOf(' ') >= 0) 
				Field = '\"' + Field + '\"';
			return Field;
		}

		// build update or insert
		public string	BuildCmd( string table, bool insert, string suffix)
		{
			string retVal;
			if ( insert)
				retVal = BuildInsert( @"INSERT INTO " + table);
			else
				retVal = BuildUpdate( @"UPDATE " + table, suffix);
			return retVal;
		}

		// build update or insert
		public string	BuildCmd( string table, bool insert)
		{
			return BuildCmd( table, insert, "");
		}

		public string	BuildUpdate( string prefix, string suffix)
		{
			string cmd = prefix + @" SET ";
			int i;
			for(i = 0; i < ColumnList.Count; i++)
			{
				if( i > 0)
					cmd += ", ";
				cmd = cmd + FieldFixUp((string)ColumnList[i])+ "=";
				string val = ValueList[i].ToString();
				// Empty values are always quoted. E.g. Add("name","O'Neil") and Add("qty",5), then
				// BuildUpdate("UPDATE t","WHERE id=1"), give UPDATE t SET name='O''Neil', qty=5
				// WHERE id=1.
				if ( (bool)QuotedList[i] || ( val.Length == 0))
					cmd = cmd + '\'' + FixUp(val) + '\'';
				else
					cmd += val;
			}
			if ( suffix.Length > 0)
				cmd = cmd + " " + suffix;
			return cmd;
		}

		public string	BuildUpdate( string prefix)
		{
			return BuildUpdate( prefix, "");
		}

		public string	BuildInsert( string prefix, string mid, string suffix)
		{
			string cmd = prefix + " (";
			int i;
			for(i = 0; i < ColumnList.Count; i++)
			{
				if( i > 0)
					cmd += ", ";
				cmd += FieldFixUp((string)ColumnList[i]);
			}
			// mid is normally VALUES; suffix follows the closing parenthesis with no space.
			cmd = cmd + ") " + mid + " (";
			for(i = 0; i < ValueList.Count; i++)
			{
				if( i > 0)
					cmd += ", ";
				string val = (string)ValueList[i];
				if( (bool)QuotedList[i] || ( val.Length == 0))
					cmd = cmd + '\'' + FixUp(val) + '\'';
				else
					cmd += val;
			}
			cmd = cmd + ")" + suffix;

			return cmd;
		}

		public string	BuildInsert( string prefix, string mid)
		{
			return BuildInsert( prefix, mid, "");
		}

		public string	BuildInsert(string prefix)
		{
			return BuildInsert( prefix, @"VALUES", @"");
		}
	}
}
