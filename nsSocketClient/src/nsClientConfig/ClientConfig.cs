/*
 * Keeps INI-style settings in memory and moves them to and from the file named by strConfigFile,
 * which must be set before ConfigFileRead or ConfigFileWrite. ConfigFileRead merges the file into
 * the tables. ConfigReadData and ConfigWriteData get and set values per section, and
 * ConfigFileWrite rewrites the whole file from the tables. Sections are created on first use, so
 * reading a missing value also records its default for the next write.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Reflection;
using System.IO;
using System.Collections;
using System.Text;
using nsSocketClient;

namespace nsClientConfig
{
	/// <summary>
	/// INI-style settings in a two-level Hashtable. RootValues holds keys found before any [section];
	/// Sections maps a section name to its own table.
	/// </summary>
	public class ClientConfig
	{
		private Hashtable Sections = null;
		private Hashtable RootValues = null;
		
		public  string    strConfigFile = "";

		public ClientConfig()
		{
			String strFileName = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;

			Sections	= new Hashtable();
			RootValues	= new Hashtable();
		}

		public void ConfigFileRead()
		{
			// A missing file leaves the tables as they are, so defaults from ConfigReadData still
			// apply.
			FileInfo objFile = new FileInfo(strConfigFile);
			
			if(!objFile.Exists) return;

			// Reads with Encoding.Default, the same encoding ConfigFileWrite uses.
			StreamReader objStreamReader = new StreamReader(strConfigFile,System.Text.Encoding.Default);
			// Holds the current section table. It stays null until the first header, so pairs
			// before any header go to RootValues.
			Hashtable    htValues        = null;

			for (String   strLine; (strLine=objStreamReader.ReadLine())!=null;) 
			{
				Int32     nSpos =  0;
				Int32     nEpos;

				// Skips leading whitespace. A blank or whitespace-only line leaves nSpos at the
				// end and is ignored.
				for (; strLine.Length>nSpos && Char.IsWhiteSpace(strLine[nSpos]); nSpos++);

				if ( strLine.Length>nSpos)
				 {
					if ( strLine[nSpos]=='[' )
		 			 {
						 // A '[' with no ']' on the line is ignored and the current section stays
						 // selected. For "  [Net] x", nSpos is 2, nEpos is 6 and the name is
						 // "Net"; anything after ']' is not used.
						 nEpos = strLine.IndexOf(']', nSpos);

						 if ( nEpos != -1 )
		 				 {
						   String  strName = strLine.Substring(nSpos + 1, nEpos - nSpos - 1).Trim();
						   // A repeated header reuses the existing table, so its keys merge with
						   // the ones read earlier.
						   if (!Sections.ContainsKey(strName))  AddKey(strName);

						   htValues = (Hashtable)Sections[strName];

						   do {
						   } while(strLine.Length>++nEpos && Char.IsWhiteSpace(strLine[nEpos]));
						 }
					 }
					 else
					 {
 						 // Splits at the first '=', so "a = b=c" gives name "a" and value "b=c".
 						 // Lines without '=' are skipped, and a repeated name overwrites the
 						 // earlier value.
 						 nEpos = strLine.IndexOf('=', nSpos);

						 if (nEpos!=-1)
						 {
							 String strName  = strLine.Substring(nSpos    ,     nEpos - nSpos).Trim();
							 String strValue = strLine.Substring(nEpos+ 1            ).Trim();

							 if (htValues!=null)  htValues [strName] = strValue;
							 else                  RootValues[strName] = strValue;
						 }
					 
					 }
				 }
				}

			objStreamReader.Close();
		}

		public void ConfigFileWrite()
		{
			// FileMode.Create truncates the existing file, so only what the tables hold is written
			// back. Hashtable enumeration order is unspecified, so keys and sections may come out
			// in a different order than they were read.
			FileStream   objFileStream   = new FileStream(strConfigFile, FileMode.Create);
			StreamWriter objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.Default);

			// Root pairs are written first and without a header, so a later read puts them back
			// into RootValues.
			IDictionaryEnumerator objKeyEnum = RootValues.GetEnumerator();

			while(objKeyEnum.MoveNext())
			{
				objStreamWriter.WriteLine("{0}={1}",objKeyEnum.Key,objKeyEnum.Value);
			}

			objKeyEnum = Sections.GetEnumerator();

			while(objKeyEnum.MoveNext())
			{
				IDictionaryEnumerator objValueEnum = ((Hashtable)objKeyEnum.Value).GetEnumerator();

				objStreamWriter.WriteLine("[{0}]",objKeyEnum.Key);
				
				while (objValueEnum.MoveNext())
				{
					objStreamWriter.WriteLine("{0}={1}",objValueEnum.Key,objValueEnum.Value);
				}
			}
			objStreamWriter.Close();
		}

		public string ConfigReadData(String Key, String ValueName, String Value)
		{			
			// Looks only in Sections, never in RootValues. A missing name is stored with the given
			// default, so that default is written out by the next ConfigFileWrite.
			Hashtable objValue = (Hashtable)Sections[Key];
			
			if (objValue==null)  AddKey(Key);
			
			objValue = (Hashtable)Sections[Key];

			if (  objValue.ContainsKey(ValueName) )   return (String)  objValue[ValueName];
			else
			{
				objValue[ValueName] = Value;
				return Value;
			}
		}
		
		public void ConfigWriteData(String Key, String ValueName, String Value)
		{
			Hashtable objValue = (Hashtable)Sections[Key];
			
			if (objValue==null)  AddKey(Key);
			objValue = (Hashtable)Sections[Key];

			objValue[ValueName] = Value;
		}
		
		/// <summary>
		/// Replaces any existing table of that name; the callers call it only when the section is
		/// missing.
		/// </summary>
		private void AddKey(String NewKey)
		{
			Hashtable objValue= new Hashtable();
			Sections[NewKey]      = objValue;
		}
	}
}
