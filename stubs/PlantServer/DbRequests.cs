// Stands in for the plant server's database requests: CM99 (SQL) and CM98 (procedure string) run on MesDb, the MES database stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using MesDb;

namespace PlantServer
{
	public partial class Server
	{
		private const char ROWS  = (char)6;
		private const char PARAS = (char)8;

		/// <summary>
		/// CM99 + SQL runs the batch on the database file szDbFile. CM98 + procedure string (7
		/// fields split by char 4: name[char 8 mode], input ids, types, values, output ids, types,
		/// values; the lists split by char 8; "V(200) OUTPUT" in the input types marks an output)
		/// runs the procedure: mode "N" answers one row of the output values, any other mode the
		/// first result set; a non-empty @RTN_MSG output is the error. Answer: "00" + the column
		/// names row + the data rows (columns split by char 4, rows by char 6), or "99" + message.
		/// </summary>
		partial void HandleDb(string szRequest, ref string szReply)
		{
			try
			{
				using(MesDbConnection oCon = new MesDbConnection("Data Source=" + szDbFile))
				{
					oCon.Open();
					DataTable dt = szRequest.StartsWith("CM99") ? Query(oCon, szRequest.Substring(4)) : Procedure(oCon, szRequest.Substring(4));
					szReply = "00" + Format(dt);
				}
			}
			catch(Exception ex)
			{
				szReply = "99" + ex.Message;
			}
		}

		private static DataTable Query(MesDbConnection oCon, string szSql)
		{
			DataSet ds = new DataSet();
			new MesDbDataAdapter(szSql, oCon).Fill(ds);
			return ds.Tables.Count > 0 ? ds.Tables[0] : null;
		}

		private static DataTable Procedure(MesDbConnection oCon, string szProc)
		{
			string[] arField = szProc.Split(COLUMNS);
			if(arField.Length != 7)
				throw new ArgumentException("잘못된 프로시져 문자열 입니다!");

			string[]     arSP   = arField[0].Split(PARAS);
			MesDbCommand oCmd   = new MesDbCommand(arSP[0], oCon);
			oCmd.CommandType    = CommandType.StoredProcedure;
			List<MesDbParameter> lsOut = new List<MesDbParameter>();

			AddParameters(oCmd, lsOut, arField[1], arField[2], arField[3], false);
			if(lsOut.Count == 0 && arField[4] != "")
				AddParameters(oCmd, lsOut, arField[4], arField[5], arField[6], true);

			DataTable dt = null;
			if(arSP.Length != 2 || arSP[1].ToUpper() == "N")
			{
				oCmd.ExecuteNonQuery();
				bool bMsg = lsOut.Exists(p => p.ParameterName.ToUpper() == "@RTN_MSG");
				if(lsOut.Count > (bMsg ? 1 : 0))
				{
					dt = new DataTable();
					foreach(MesDbParameter p in lsOut)
						dt.Columns.Add(p.ParameterName);
					dt.Rows.Add(lsOut.ConvertAll(p => Text(p.Value)).ToArray());
				}
			}
			else
			{
				DataSet ds = new DataSet();
				new MesDbDataAdapter(oCmd).Fill(ds);
				dt = ds.Tables.Count > 0 ? ds.Tables[0] : null;
			}

			MesDbParameter oMsg = lsOut.Find(p => p.ParameterName.ToUpper() == "@RTN_MSG");
			if(oMsg != null && Text(oMsg.Value).Length > 0)
				throw new ApplicationException(Text(oMsg.Value));
			return dt;
		}

		private static void AddParameters(MesDbCommand oCmd, List<MesDbParameter> lsOut, string szIDs, string szTypes, string szValues, bool bOutput)
		{
			string[] arID    = szIDs.Split(PARAS);
			string[] arType  = szTypes.Split(PARAS);
			string[] arValue = szValues.Split(PARAS);

			for(int i = 0; i < arID.Length; i++)
			{
				if(arID[i] == "" || i >= arType.Length || arType[i].Trim() == "")
					continue;
				string szValue = i < arValue.Length ? arValue[i] : "NULL";
				MesDbParameter p = oCmd.Parameters.Add(arID[i], szValue.ToUpper() == "NULL" ? (object)DBNull.Value : szValue);
				if(bOutput || arType[i].ToUpper().Contains("OUTPUT"))
				{
					p.Direction = ParameterDirection.Output;
					lsOut.Add(p);
				}
			}
		}

		private static string Format(DataTable dt)
		{
			if(dt == null)
				return "";

			StringBuilder sb = new StringBuilder();
			for(int c = 0; c < dt.Columns.Count; c++)
				sb.Append(c > 0 ? COLUMNS.ToString() : "").Append(dt.Columns[c].ColumnName);
			foreach(DataRow row in dt.Rows)
			{
				sb.Append(ROWS);
				for(int c = 0; c < dt.Columns.Count; c++)
					sb.Append(c > 0 ? COLUMNS.ToString() : "").Append(Text(row[c]));
			}
			return sb.ToString();
		}

		private static string Text(object o)
		{
			if(o is DateTime)
				return ((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss");
			IFormattable f = o as IFormattable;
			return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(o);
		}
	}
}
