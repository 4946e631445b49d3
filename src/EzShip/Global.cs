/*
 * Static helpers for WinForms screens: centering a form on the primary screen, saving and
 * restoring ListView column widths and order in AppSettings, and parsing numbers leniently so that
 * bad input yields zero. Column settings use keys made of a prefix plus a 1-based column number.
 * NextBOL builds a candidate number from the store and the date, then probes the shipment table
 * until it finds a free one.
 */
using System;

using NorleRio;

namespace EzShip
{
	public class Global
	{
		static public void CenterForm( System.Windows.Forms.Form f)
		{
			// A form larger than the working area is pinned to the edge instead of getting a
			// negative offset; e.g. working width 1280 and form width 800 give Left 240.
			if ( f.Width < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
				f.Left = ( System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - f.Width) / 2;
			else
				f.Left = 0;
			if ( f.Height < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
				f.Top = ( System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - f.Height) / 2;
			else
				f.Top = 0;
		}

		static public void GetColumnWidths( System.Windows.Forms.ListView view, string param)
		{
			// Keys follow column collection order, so param "Cols" reads Cols1, Cols2 and so on;
			// GetKeyDefault writes a missing key back with width 60.
			int j = 1;
			AppSettings app	= new AppSettings();
			foreach ( System.Windows.Forms.ColumnHeader c in view.Columns)
			{
				string s = app.GetKeyDefault( param + j.ToString(), "60");
				// A stored value that cannot be parsed becomes width 0.
				c.Width = Global.ToInt32( s);
				j++;
			}
		}

		static public void SetColumnWidths( System.Windows.Forms.ListView view, string param)
		{
			int j = 1;
			AppSettings app	= new AppSettings();
			foreach ( System.Windows.Forms.ColumnHeader c in view.Columns)
			{
				// Each ChangeKey call saves the configuration file, so it is written once per
				// column.
				app.ChangeKey( param + j.ToString(), c.Width.ToString());
				j++;
			}
		}

		static public void GetColumnOrder( System.Windows.Forms.ListView view, string param)
		{
			int j = 1;
			AppSettings app	= new AppSettings();
			foreach ( System.Windows.Forms.ColumnHeader c in view.Columns)
			{
				// A missing key defaults to the column's current DisplayIndex, which is then
				// stored.
				string s = app.GetKeyDefault( param + j.ToString(), c.DisplayIndex.ToString());
				c.DisplayIndex = Global.ToInt32( s);
				j++;
			}
		}

		static public void SetColumnOrder( System.Windows.Forms.ListView view, string param)
		{
			int j = 1;
			AppSettings app	= new AppSettings();
			foreach ( System.Windows.Forms.ColumnHeader c in view.Columns)
			{
				app.ChangeKey( param + j.ToString(), c.DisplayIndex.ToString());
				j++;
			}
		}

		static public string YesOrNo( bool b)
		{
			string retVal;
			if( b)
				retVal = @"Yes";
			else
				retVal = @"No";
			return retVal;
		}

		static public string	MaxLength( string s, int len)
		{
			string retVal;
			if ( s.Length > len)
				retVal = s.Substring( 0, len);
			else
				retVal = s;
			return retVal;
		}

		// handle doubles that contain no fractions
		static public	string	DoubleToString( double d, string fmt)
		{
			string retVal = "";
			// Zero returns an empty string, not "0". With fmt "0.00", 12 gives "12.00", the
			// fraction "00" parses to 0 and the result is "12"; 12.5 stays "12.50". Only a '.'
			// separator is detected.
			if ( d != 0)
			{
				retVal = d.ToString( fmt);
				int j = retVal.IndexOf( '.');
				if ( j != -1)
				{
					if ( ToInt32( retVal.Substring( j + 1)) == 0)
						retVal = retVal.Substring( 0, j);
				}
			}
			return retVal;
		}

		// make sure no null slots in array
		static public void PackArray( System.Collections.ArrayList array)
		{
			// i advances only when nothing was removed, because RemoveAt shifts the next item into
			// slot i.
			for( int i = 0; i < array.Count; )
			{
				if ( array[i] == null)
					array.RemoveAt( i);
				else
					i++;
			}
		}

		static public int ToInt32( string s)
		{
			int retVal = 0;
			try
			{
				// Any conversion failure, such as a bad format or an overflow, yields 0.
				retVal = Convert.ToInt32( s);
			}
			catch
			{
			}
			return retVal;
		}

		static public double ToDouble( string s)
		{
			double retVal = 0;
			try
			{
				retVal = Convert.ToDouble( s);
			}
			catch
			{
			}
			return retVal;
		}

		static public void NumberKeysOnly( System.Windows.Forms.KeyPressEventArgs e, bool allowFloat)
		{
			if( allowFloat && ( e.KeyChar == '.'))
				return;
			// Setting Handled drops the key, so only digits, backspace (char 8) and, when
			// allowFloat is set, '.' reach the control.
			if( ( ( e.KeyChar < '0') || ( e.KeyChar > '9')) && ( e.KeyChar != 8))
				e.Handled = true;
		}

		public const string	StoreNo			= "StoreNo";
		public const string	ClaimsAssociate	= "ClaimsAssociate";

		public const string	PickupEarly		= "PickupEarly";
		public const string	PickupLatest	= "PickupLatest";
		public const string	PickupContact	= "PickupContact";
		public const string	PickupPhone		= "PickupPhone";
		public const string	Copies			= "Copies";
		public const string	PrinterName		= "PrinterName";

		static public string NextBOL( string store)
		{
			SqlStmt sql = new SqlStmt( "mainconn");
			int j = 1;
			int y = DateTime.Now.Year % 10;
			// Store, then day of year as three digits, then the last digit of the year; e.g. store
			// "12" on day 45 of a year ending in 4 gives "120454", and the first candidate is
			// "12045401".
			string retval = store + DateTime.Now.DayOfYear.ToString("000") + y.ToString("0");
			// j increases while DoSQL returns true for the candidate; quotes in the store are
			// doubled before the value is embedded in the query.
			while (sql.DoSQL( @"SELECT id FROM shipment WHERE bol_no = '" + retval.Replace( "'", "''") + j.ToString( "00") + "'")) 
				j++;
			retval += j.ToString("00");
			sql.Close();
			return retval;
		}
	}
}
