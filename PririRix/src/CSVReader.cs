using System;
using System.Data;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;
 

namespace PririRix {
   public delegate void CommandRunEventHandler(object sender, CommandRunEventArgs e);
}

namespace PririRix {
   public class CSVReader
   {
   private string sFilePath;
     public string FilePath
     {
        set { sFilePath = value; }
        get { return sFilePath; }
     }

     private string sTextFullBody = null;

     private MemoryStream stream = null;

     public CSVReader(string pFilePath)
   {
     this.sFilePath = pFilePath;
   }

   public DataTable getDataFromHeaderTitle(string pHeaderTitle, bool pFirstRowTitle) {
       DataTable dt = new DataTable();
       string line = string.Empty;

         bool isClosed = false;
         
         // Spins without delay until no other process holds the file, which blocks the calling
         // thread for that whole time.
         while (!isClosed)
         {
            isClosed = IsFileClosed(this.sFilePath);
         }

         // ReadWrite access with FileShare.Read lets others read while this reader runs but stops
         // them writing to the file.
         FileStream fs = new FileStream(this.sFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
         using (StreamReader st = new StreamReader(fs)) {
             while ((line = st.ReadLine()) != null) {
                 // The match is a case-insensitive search anywhere in the line. The first matching
                 // line starts the section, and the inner loop then reads every line to the end of
                 // the file.
                 if( line.ToUpper().Contains( pHeaderTitle.ToUpper() ) ) {
                     string lastLine = string.Empty;
                     int header = 0;
                     while ((line = st.ReadLine()) != null) {
                         if (getData(line).Length == 0) continue; // 빈 줄은 건너뜀
                         
                         // When pFirstRowTitle is true, the first line after the title only sets
                         // the column count, with columns named "0", "1" and so on. Its text is
                         // not kept. Later lines must have no more fields than that line.
                         if( pFirstRowTitle && header == 0 ) {
                             string[] oneLine = getData(line);
                             for (int j = 0; j < oneLine.Length; j++)
                             {
                                 dt.Columns.Add(j.ToString());
                             }
                         }
                         else
                         {
                             string[] oneLine = getData(line);
                             dt.Rows.Add(); // DataRow가 추가되야 함
                             for (int j = 0; j < oneLine.Length; j++)
                             {
                                 // Without a title row the columns are added as the fields come.
                                 if (!pFirstRowTitle && j >= dt.Columns.Count) dt.Columns.Add(j.ToString());
                                 dt.Rows[dt.Rows.Count - 1][j] = oneLine[j].ToString();
                             }
                         }
                         header++;
                     }
                 }
             }
         }
         return dt;
   }

   public DataTable LastDataLine()
   {
      DataTable dt = new DataTable();
      string line = string.Empty;

      bool isClosed = false;

      while (!isClosed)
      {
         isClosed = IsFileClosed(this.sFilePath);
      }

      FileStream fs = new FileStream(this.sFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
      using (StreamReader st = new StreamReader(fs))
      {
         // Reads the whole file to keep only its last line. An empty file leaves line as
         // string.Empty.
         while (!st.EndOfStream)
         {
             line = st.ReadLine();
         }

         string[] oneLine = getData(line);

         // getData returns no fields for an empty line, so the table then stays with no columns.
         if (oneLine.Length > 0)
         {
            for (int j = 0; j < oneLine.Length; j++) {
               dt.Columns.Add(j.ToString());
            }
            dt.Rows.Add(); // DataRow가 추가되야 함

            for (int j = 0; j < oneLine.Length; j++) {
               dt.Rows[0][j] = oneLine[j].ToString();
            }
         }
      }

      return dt;
   }


   /// <summary>
   /// Parses one CSV line, so quoted fields may hold commas. For example, a,"b,c",d gives a | b,c |
   /// d. Each record overwrites the previous one, so a line holding a line break returns only its
   /// last record.
   /// </summary>
   private string[] getData(string pLine) {
       string[] oneLine = new string[0];

       using (MemoryStream mStream = new MemoryStream()) {
           // The line is turned back into bytes because TextFieldParser reads from a stream.
           // UTF-8 is the encoding TextFieldParser reads a stream with, so non-ASCII text
           // comes back as it was.
           byte[] data = Encoding.UTF8.GetBytes(pLine);
           mStream.Write(data, 0, data.Length);
           mStream.Seek(0, SeekOrigin.Begin);

           using (TextFieldParser csvParser = new TextFieldParser(mStream)) {
               csvParser.TextFieldType = FieldType.Delimited;
               csvParser.SetDelimiters( new string[] { "," } );
               csvParser.HasFieldsEnclosedInQuotes = true;

               while (csvParser.EndOfData == false) {
                   oneLine = csvParser.ReadFields();
               }
           }
       }

       return oneLine;
   }


   /// <summary>
   /// The word may appear anywhere in the line and is matched without regard to case. Only the
   /// first matching line is returned, as a single row. With no match, the table is empty.
   /// </summary>
   public DataTable getLineStartWord(string pStartWord) {
       DataTable dt = new DataTable();
       string line = string.Empty;

       bool isClosed = false;

       while (!isClosed)
       {
          isClosed = IsFileClosed(this.sFilePath);
       }

       FileStream fs = new FileStream(this.sFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
       using (StreamReader st = new StreamReader(fs)) {
           while ((line = st.ReadLine()) != null) {
               if (line.ToUpper().Contains( pStartWord.ToUpper() )) {
                   string[] oneLine = getData(line);
                   for (int j = 0; j < oneLine.Length; j++)
                   {
                       dt.Columns.Add(j.ToString());
                   }
                   dt.Rows.Add(); // DataRow가 추가되야 함
                   for (int j = 0; j < oneLine.Length; j++) {
                       dt.Rows[0][j] = oneLine[j].ToString();
                   }
                   break;
               }
           }
       }
       return dt;
   }



   /// <summary>
   /// The file counts as free only when an exclusive open succeeds, meaning no other handle is open
   /// on it. A missing file is held by no one, so it reads as closed and the open after it throws.
   /// </summary>
   public bool IsFileClosed(string filename)
   {
      try
      {
         using(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None)) {
            return true;
         }
      }
      catch (IOException)
      {
         return !File.Exists(filename);
      }
   }
 }
}
