/*
 * Converts between a stored DateTime and a time editor, passing the time of day through the editor
 * as a count of seconds and showing it as text in a chosen format. Each conversion direction has
 * its own case in Convert. Every case except the "::" display value sets Handled. The format given
 * at construction also decides whether text without hours gets an "00:" prefix before parsing.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace miraVio.AppFramework.UI.Controls
{
	public class TimeDataFilter : IEditorDataFilter
	{	
		#region Members
		/// <summary>
		/// Pattern used only when display text is converted back for the editor; defaults to
		/// HH:mm:ss.
		/// </summary>
		private string _format;

        /// <summary>
        /// False only when the format is exactly "mm:ss"; typed text then lacks hours and is read
        /// as minutes and seconds.
        /// </summary>
        private bool _showHours = true;
		#endregion

		#region Constructors
		public TimeDataFilter()
		{
			
            _format = "HH:mm:ss";
		}

		public TimeDataFilter(string format)
		{
            _format = format;
            // The comparison is exact and case-sensitive, so "MM:ss" or "m:ss" keep hours on.
            if(_format.Equals("mm:ss"))
            {
                _showHours = false;
            }
		}
		#endregion
		
		#region Member Functions
		public virtual object Convert(Infragistics.Win.EditorDataFilterConvertArgs args)
		{
			switch (args.Direction)
			{

				// When we are converting a value from the Data Source.
				case ConversionDirection.DataToEditor:
					args.Handled = true;	// We handled the conversion.

                                        // A DateTime becomes its seconds since midnight, so
                                        // 13:30:15 yields "48615", and a database null yields "0".
                                        // Any other type fails the cast.
                                        if (args.Value.GetType().FullName != "System.DBNull")
                                        {
                                            DateTime tempDate = (DateTime)args.Value;
                                            return tempDate.TimeOfDay.TotalSeconds.ToString();
                                        }
					return "0";	

				// When we are converting the value from the editor.
				case ConversionDirection.EditorToData:
					args.Handled = true;	// We handled the conversion.
					
                    // Empty text stores today at midnight, and text containing a colon is passed
                    // back untouched.
                    if (args.Value.ToString().Length > 0)
                    {
                        if (args.Value.ToString().Contains(":"))
                            return args.Value;
                        else
                        {
                            // Plain numbers are seconds: "48615" becomes 13:30:15, which
                            // DateTime.Parse places on today's date.
                            TimeSpan times = TimeSpan.FromSeconds(double.Parse(args.Value.ToString()));
                            DateTime dt = DateTime.Parse(times.ToString());
                            return dt;
                        }
                               
                    }
                    else
                        return DateTime.Today;
                    
				case ConversionDirection.EditorToDisplay:
                    // The value "::" is returned without setting Handled, so the editor deals with
                    // it itself.
                    if (args.Value.ToString() != "::")
                    {
                        args.Handled = true;    // We handled the conversion.

                        if (args.Value is string && args.Value.ToString().Length > 0)
                        {
                            try
                            {
                                // In mm:ss mode "05:30" is read as 00:05:30. Text that fails to
                                // parse is returned as is, and an empty or non-string value shows
                                // as a zero TimeSpan.
                                if(!_showHours)
                                {
                                    return System.Convert.ToDateTime("00:" + args.Value.ToString());
                                }
                                DateTime dt = System.Convert.ToDateTime(args.Value);

                                return dt;
                            }
                            catch (Exception)
                            {
                                return args.Value;
                            }
                            
                        }
                        else
                            return TimeSpan.FromSeconds(0); 
                    }
                    else
                        return args.Value;
				case ConversionDirection.DisplayToEditor:
                    args.Handled = true; 
                    //후미 무효값 그대로 반환
                    if (args.Value.ToString().Equals("00:00:00"))
                        return args.Value.ToString();
                    // Text of two characters or fewer, and an exact "00:00:00", come back as
                    // "00:00:00". Otherwise a DateTime is used directly and text is parsed, then
                    // formatted, so "5:30" in mm:ss mode becomes "05:30".
                    if (args.Value.ToString().Length > 2)
                    {
                        DateTime time;
                        //바인딩부 무한루프때 시간정보를 compare할때 생기는 익셉션처리
                        if (args.Value is DateTime)
                        {
                            time = System.Convert.ToDateTime(args.Value);
                        }
                        else
                        {
                            if (!_showHours)
                            {
                                time = System.Convert.ToDateTime("00:" + args.Value.ToString());
                            }
                            else
                            {
                                time = System.Convert.ToDateTime(args.Value);
                            }

                        }
                        
                        return time.ToString(_format);
                    }
                    else
                        return "00:00:00";

					
				// Any other direction throws.
				default:
					throw new Exception("Invalid value passed into CheckEditorDataFilter.Convert()");
			}
		}
		#endregion
	}
}
