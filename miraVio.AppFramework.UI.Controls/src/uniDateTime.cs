using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// Date box of the framework (the two dates of uniDateTerm): the shown format follows Style,
    /// required and locked styling as the other input controls, and change tracking from the
    /// value it held when it took the focus.
    /// </summary>
    public class uniDateTime : UltraDateTimeEditor
    {
        # region < Properties >
        private string _uniALT = null;
        [Description(""), Category("miraVio")]
        public string uniALT
        {
            get { return _uniALT; }
            set { _uniALT = value; }
        }

        private enumDef.FieldType _fieldType;
        [Description(""), Category("miraVio")]
        public enumDef.FieldType FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }

        private enumDef.DateType _dateType;
        [Description(""), Category("miraVio")]
        public enumDef.DateType DateType
        {
            get { return _dateType; }
            set { _dateType = value; }
        }

        private DateTime_Style _style = DateTime_Style.Default;
        /// <summary>
        /// YYYY/MM/DD, YYYY/MM, YYYY, YYYY/MM/DD HH:MM:SS or HH:MM:SS; Default shows the date.
        /// </summary>
        [Description(""), Category("miraVio")]
        public DateTime_Style Style
        {
            get { return _style; }
            set
            {
                _style = value;
                switch (_style)
                {
                    case DateTime_Style.YYYYMM:
                        FormatString = "yyyy-MM";
                        break;
                    case DateTime_Style.YYYY:
                        FormatString = "yyyy";
                        break;
                    case DateTime_Style.YYYYMMDDHHMMSS:
                        FormatString = "yyyy-MM-dd HH:mm:ss";
                        break;
                    case DateTime_Style.HHMMSS:
                        FormatString = "HH:mm:ss";
                        break;
                    default:
                        FormatString = CommonVariable.CDT_YYYY_MM_DD;
                        break;
                }
            }
        }

        [Description(""), Category("miraVio"), Browsable(false)]
        public bool RequiredField
        {
            get { return _isRequired; }
            set
            {
                _isRequired = value;
                if (!_isLocked)
                {
                    if (_isRequired)
                        StyleSetName = "Required";
                    else
                        StyleSetName = "Default";
                }
            }
        }

        [Description(""), Category("miraVio"), Browsable(false)]
        public bool LockedField
        {
            get { return _isLocked; }
            set
            {
                _isLocked = value;
                if (_isLocked)
                {
                    ReadOnly = true;
                    TabStop = false;
                    StyleSetName = "Lock";
                }
                else
                {
                    ReadOnly = false;
                    TabStop = true;
                    if (_isRequired)
                        StyleSetName = "Required";
                    else
                        StyleSetName = "Default";
                }
            }
        }

        /// <summary>
        /// The date; DateTime.MinValue while the box is empty.
        /// </summary>
        [Description(""), Category("miraVio"), Browsable(false)]
        public DateTime uniValue
        {
            get { return this.DateTime; }
            set { this.Value = value; }
        }

        private bool _isRequired = false;
        private bool _isLocked = false;
        #endregion

        #region Constructors
        public uniDateTime()
        {
            uniControlInitProperty();
        }
        public uniDateTime(IContainer container)
        {
            container.Add(this);
            uniControlInitProperty();
        }

        private void uniControlInitProperty()
        {
            Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Margin = new Padding(0);
        }
        #endregion

        #region Change tracking
        private string _orgValue = null;

        /// <summary>
        /// The composite that holds it hands on its view; the date box needs nothing of it.
        /// </summary>
        internal void SetView(IUniViewControl view)
        {
        }

        /// <summary>
        /// Each time the box takes the focus, its value counts as the one the user starts from.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            _orgValue = Convert.ToString(this.Value);
            base.OnEnter(e);
        }

        /// <summary>
        /// True when the value differs from the one held when the box last took the focus.
        /// </summary>
        public bool uni_IsDirty
        {
            get
            {
                if (_orgValue == null)
                    return false;

                return !_orgValue.Equals(Convert.ToString(this.Value));
            }
        }
        #endregion
    }
}
