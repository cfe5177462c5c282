using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// Maps the checkbox editor's CheckState to code strings stored in the data, "Y" and "N" by
    /// default, and maps those codes back.
    /// </summary>
    public class CheckEditorDataFilter : IEditorDataFilter
    {
        #region Members
        public string _checkMinorCd;
        public string _uncheckMinorCd;
        public bool _effectSelectorImage = true;
        #endregion

        #region Constructors
        /// <summary>
        /// The default codes are "Y" for checked and "N" for unchecked.
        /// </summary>
        public CheckEditorDataFilter()
        {
            _checkMinorCd = "Y";
            _uncheckMinorCd = "N";
        }
        public CheckEditorDataFilter(string checkMinorCd, string uncheckMinorCd)
        {
            _checkMinorCd = checkMinorCd;
            _uncheckMinorCd = uncheckMinorCd;
        }
        public CheckEditorDataFilter(string checkMinorCd, string uncheckMinorCd, bool EffectSelectorImage)
        {
            _checkMinorCd = checkMinorCd;
            _uncheckMinorCd = uncheckMinorCd;
            _effectSelectorImage = EffectSelectorImage;
        }
        #endregion

        #region Member Functions
        /// <summary>
        /// Marks every data-to-editor and editor-to-data conversion as handled, so the editor's own
        /// conversion is bypassed.
        /// </summary>
        public virtual object Convert(Infragistics.Win.EditorDataFilterConvertArgs args)
        {
            switch (args.Direction)
            {
                // When we are converting the editor's CheckState to the code stored in the data.
                case ConversionDirection.EditorToData:
                    args.Handled = true;	// We handled the conversion.

                    // In a grid cell the CheckState is read back from its name.
                    if (args.Context.ToString().Contains("UltraGridCell"))
                    {
                        System.Windows.Forms.CheckState cs = (System.Windows.Forms.CheckState)Enum.Parse(typeof(CheckState), args.Value.ToString());
                        switch (cs)
                        {
                            case System.Windows.Forms.CheckState.Checked:   // When Checked we want to display the CheckedValue.		
                                return _checkMinorCd;

                            case System.Windows.Forms.CheckState.Unchecked: // When unchecked we want to display the UncheckedValue.
                                return _uncheckMinorCd;

                            case System.Windows.Forms.CheckState.Indeterminate: // If the value is anything else then just show the UncheckedValue.
                                return _uncheckMinorCd;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Boolean values map directly: true gives the check code, false gives the
                        // uncheck code.
                        if (args.Value.GetType() == typeof(bool))
                        {
                            bool isChk = (bool)args.Value;

                            if (isChk)
                            {
                                return _checkMinorCd;
                            }
                            else
                            {
                                return _uncheckMinorCd;
                            }
                        }
                        else
                        {
                            // A database null gives the uncheck code. Any other non-bool value must be
                            // a CheckState, or the cast throws.
                            if (!object.ReferenceEquals(args.Value, DBNull.Value))
                            {
                                System.Windows.Forms.CheckState cs = (System.Windows.Forms.CheckState)args.Value;

                                switch (cs)
                                {
                                    case System.Windows.Forms.CheckState.Checked:   // When Checked we want to display the CheckedValue.		
                                        return _checkMinorCd;

                                    case System.Windows.Forms.CheckState.Unchecked: // When unchecked we want to display the UncheckedValue.
                                        return _uncheckMinorCd;

                                    case System.Windows.Forms.CheckState.Indeterminate: // If the value is anything else then just show the UncheckedValue.
                                        return _uncheckMinorCd;
                                    default:
                                        break;
                                }

                            }
                            else
                            {
                                return _uncheckMinorCd;
                            }
                        }
                    }

                    // Reached only when a value matched no CheckState case.
                    throw new Exception("Invalid value passed into CheckEditorDataFilter.Convert()");


                // When we are converting the stored code from the data source.
                case ConversionDirection.DataToEditor:
                    args.Handled = true;	// We handled the conversion.

                    // We will just return the CheckState for the editor.
                    if (object.ReferenceEquals(args.Value, DBNull.Value))
                    {
                        return CheckState.Unchecked;
                    }

                    // Non-string values are treated as a CheckState. Indeterminate collapses to
                    // Unchecked, so only two states reach the editor.
                    if ((null != args.Value) && args.Value.GetType() != typeof(string))
                    {
                        if (((CheckState)args.Value) == CheckState.Indeterminate)
                        {
                            return CheckState.Unchecked;
                        }
                        else
                        {
                            return args.Value;
                        }
                    }
                    else
                    {
                        // String values are compared exactly to the codes. Any unknown string also
                        // becomes Unchecked.
                        if (args.Value.ToString() == _checkMinorCd)
                        {   // We need to check for true, because this method has potential to be used from anywhere...		
                            return CheckState.Checked;
                        }
                        else
                        {
                            if (args.Value.ToString() == _uncheckMinorCd)
                            {	// We need to check for false, because this method has potential to be used from anywhere...		
                                return CheckState.Unchecked;
                            }
                            else
                            {
                                return CheckState.Unchecked;
                            }
                        }
                    }



                // Other directions return an empty string without setting Handled.
                default:
                    // We don't handle anything other than conversion between the data and editor.
                    return string.Empty;
            }
        }
        #endregion
    }
}
