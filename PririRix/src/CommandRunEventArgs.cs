/*
 * Event arguments that carry a DataSet to event handlers. The DataSet is set at construction and
 * can be read or replaced through SendData.
 */
using System;
using System.Data;


namespace PririRix
{
    public class CommandRunEventArgs : EventArgs
    {
        private DataSet pDataSet;

        public DataSet SendData
        {
            get { return pDataSet; }
            set { pDataSet = value; }
        }

        public CommandRunEventArgs(DataSet ds)
        {
            pDataSet = ds;
        }
    }
}
