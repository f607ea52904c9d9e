/*
 * Converts strings to Int16, Int32, Int64, Decimal, DateTime and Boolean with System.Convert.
 * Every exception is caught, so bad input returns a fixed fallback instead of throwing, and
 * callers cannot tell a failed parse from a real zero or false.
 */
using System;

namespace AltaZo.Util
{
	/// <summary>
	/// Summary description for EpConvert.
	/// </summary>
	public class EpConvert
	{
		public EpConvert()
		{
		}

		public Int16 Convert2Int16(string podatak) 
		{
			Int16 konvertovan = 0;
			try
			{
				// Out-of-range text such as "40000" overflows Int16 and returns 0.
				konvertovan = Convert.ToInt16(podatak);
			}
			catch
			{
				konvertovan = 0;
			}
			return(konvertovan);
		}

		public Int32 Convert2Int32(string podatak) 
		{
			Int32 konvertovan = 0;
			try
			{
				konvertovan = Convert.ToInt32(podatak);
			}
			catch
			{
				konvertovan = 0;
			}
			return(konvertovan);
		}

		public Int64 Convert2Int64(string podatak) 
		{
			Int64 konvertovan = 0;
			try
			{
				konvertovan = Convert.ToInt64(podatak);
			}
			catch
			{
				konvertovan = 0;
			}
			return(konvertovan);
		}

		
		public Decimal Convert2Decimal(string podatak)
		{
			// Zero with scale 2, so the fallback formats as 0.00 rather than 0.
			Decimal konvertovan = new Decimal(0,0,0,false,2);
			try
			{	
				konvertovan = Convert.ToDecimal(podatak);
			}
			catch
			{
				konvertovan = new Decimal(0,0,0,false,2);;
			}
			return(konvertovan);
		}

		public DateTime Convert2DateTime(string podatak) 
		{
			// DateTime.MinValue marks a date that could not be parsed.
			DateTime konvertovan = DateTime.MinValue;
			try
			{
				konvertovan = Convert.ToDateTime(podatak);
			}
			catch
			{
				konvertovan = DateTime.MinValue;
			}
			return(konvertovan);
		}

		public bool Convert2Boolean(string podatak) 
		{
			bool konvertovan = false;
			try
			{
				konvertovan = Convert.ToBoolean(podatak);
			}
			catch
			{
				konvertovan = false;
			}
			return(konvertovan);
		}

	}
}
