/*
 * Builds a lookup from two parallel comma-separated lists, mapping the nth input item to the nth
 * output item, and answers exact-key lookups.
 */
using System;
using System.Collections;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Utils
{
	public class ConvertVal
	{
		private System.Collections.Hashtable 	convlist = new System.Collections.Hashtable();

		/// <summary>
		/// Nothing is loaded when either string is null or empty or the lists differ in length, so
		/// every lookup then returns null. For example, ("a,b", "x,y") maps b to y.
		/// </summary>
		public ConvertVal(string inStr,string outStr)
		{
			if ( !string.IsNullOrEmpty(inStr)
				&& !string.IsNullOrEmpty(outStr)
				)
			{
				string[]	inwks	= inStr.Split(',');
				string[]	outwks	= outStr.Split(',');
				SetConvertData(inwks,outwks);
			}
		}

		public string GetConvValue (string instr)
		{
			string retstr = "";

			if ( convlist != null )
			{
				// An unknown key yields null, not an empty string.
				retstr = (string)convlist[instr];
			}
			return retstr;
		}

		private bool SetConvertData (string[] _inStr,string[] _outStr)
		{
			if ( _inStr.Length == _outStr.Length )
			{
				int cunt = 0;
				foreach ( string inStr in _inStr)
				{
					// A repeated input item makes Hashtable.Add throw.
					convlist.Add(inStr, _outStr[cunt]);
					cunt += 1;
				}
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
