///======================================================///
///     FileName : V5_FTPClass.cs                        ///
///         Main : FTP 서버와 접속해 파일 업로드, 다운로드///
///                                                      ///
///======================================================///
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;


namespace PririRix
{
    /// <summary>
    /// Holds an FTP server name and login, and uploads one local file per UploadFile call. The
    /// properties can be changed between calls, and each request reads them afresh.
    /// </summary>
    public class FileUpload
    {
        /// <summary>
        /// Replaced with a new request on every UploadFile call.
        /// </summary>
        private FtpWebRequest request;
        private string _Server;
        private string _ID;
        private string _PassWord;

        public string Server
        {
            get { return _Server; }
            set { _Server = value; }
        }
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string PassWord
        {
            get { return _PassWord; }
            set { _PassWord = value; }
        }

        //Constructor....
        public FileUpload(string pServer, string pID, string pPassword)
        {
            _Server = pServer;
            _ID = pID;
            _PassWord = pPassword;
        }

        /// <summary>
        /// FileUpload
        /// </summary>
        /// <param name="pFilePath">Local File Path</param>
        /// <param name="pFileName">Local File Name</param>
        /// <param name="ServerFolderName">FTP Server Path</param>
        /// <returns></returns>
        public bool UploadFile(string pFilePath, string pFileName, string ServerFolderName)
        {
            Uri Url = new Uri("ftp://" + _Server + "//" + ServerFolderName.Replace("\\", "//") + "//" + pFileName);
            
            request = (FtpWebRequest)WebRequest.Create(Url);

            request.Method = WebRequestMethods.Ftp.UploadFile; //파일업로드
            request.Credentials = new NetworkCredential(_ID, _PassWord);

            FtpWebResponse response;

            try
            {
                using (FileStream FS = File.OpenRead(pFilePath))
                {
                    // The whole local file is loaded into one byte array before any network write,
                    // so the file must fit in memory.
                    byte[] buffer = new byte[FS.Length];
                    FS.Read(buffer, 0, buffer.Length);
                    FS.Close();

                    using (Stream reqStream = request.GetRequestStream())
                    {
                        reqStream.Write(buffer, 0, buffer.Length);
                        reqStream.Flush();
                    }
                }

                // GetResponse completes the upload. An FTP error status arrives here as a
                // WebException.
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // Only WebException is caught. A local file error, such as a missing pFilePath
                // from File.OpenRead, propagates to the caller instead of returning false.
                MessageBox.Show(ex.Message);
                return false;
            }

            // The response is closed only on the success path, just before returning true.
            response.Close();

            return true;
        }
    }
}
