using System;
using System.Data;
using System.Windows.Forms;

using nsSocketClient;
using PririRix.nsGlobal;

namespace nsFuncUtil
{
    /// <summary>
    /// 플랜트 서버 경유 DB 조회
    /// </summary>
    public class FuncUtil
    {
        private const char STX = '\u0002';
        private const char ETX = '\u0003';

        /// <summary>
        /// Sends szRequest (work code + body, "CM99"+SQL or "CM98"+procedure string) in one STX..ETX
        /// frame to the plant server at szServerIP:szPortNo. The answer "00" + rows fills dt: the
        /// first row holds the column names, columns are split by Separation.COLUMNS and rows by
        /// Separation.ROWS; nCnt gets the row count. An answer of "00" alone leaves dt as it is.
        /// Returns "OK", or "99" + the server's message (the text after its code) or the socket
        /// message. The callers show the message, so none is shown here.
        /// </summary>
        public static string GetDataSql(Form mainForm, string szRequest, ref DataTable dt, ref int nCnt, string szServerIP, string szPortNo)
        {
            SocketClient socket = new SocketClient();

            if (!socket.SocketOpen(szServerIP, szPortNo))
            {
                return "99" + socket.szSocketMgs;
            }
            if (!socket.SocketSend(STX + szRequest + ETX) || !socket.SocketReceive())
            {
                socket.SocketClose();
                return "99" + socket.szSocketMgs;
            }
            socket.SocketClose();

            string szRecv = socket.szRecvData;
            if (!szRecv.StartsWith("00"))
            {
                return "99" + (szRecv.Length > 2 ? szRecv.Substring(2) : szRecv);
            }

            nCnt = 0;
            if (szRecv.Length == 2)
            {
                return "OK";
            }

            string[] szRows = szRecv.Substring(2).Split(Global.Separation.ROWS);
            DataTable dtRecv = new DataTable();
            foreach (string szCol in szRows[0].Split(Global.Separation.COLUMNS))
            {
                dtRecv.Columns.Add(szCol);
            }
            for (int i = 1; i < szRows.Length; i++)
            {
                dtRecv.Rows.Add(szRows[i].Split(Global.Separation.COLUMNS));
            }

            dt = dtRecv;
            nCnt = dtRecv.Rows.Count;
            return "OK";
        }
    }
}
