/*
 * Modal text-entry dialog that keeps a TextBox and an on-screen keyboard in sync in both
 * directions. Keyboard edits are copied into the box along with the caret position, and typing or
 * clicking in the box is copied back. Enter on either input sets DialogResult.OK, the close button
 * sets Cancel, and the caller then reads Value.
 */
using System;
using System.Windows.Forms;

namespace BranoVia
{
    public partial class frmEditText : Form
    {
        public frmEditText()
        {
            InitializeComponent();
        }
        #region "Property"
        public string Caption
        {
            get
            {
                return windowsForm1.Caption;
            }
            set
            {
                windowsForm1.Caption = value.ToString();
            }
        }
        public string Value
        {
            get
            {
                return tKeyboard1.Value;
            }
            set
            {
                tKeyboard1.Value = value;
                // Reads back from the keyboard so the box shows what the keyboard actually stored.
                textBox1.Text = tKeyboard1.Value;
            }
        }
        #endregion
        #region "Event"
        private void windowsForm1_CloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region "Event"
        private void tKeyboard1_EditValue(object sender, EventArgs e)
        {
            // Places the caret where the keyboard's cursor is and refocuses the box, so the next
            // key lands in the right spot.
            textBox1.Text = tKeyboard1.Value;
            textBox1.SelectionStart = tKeyboard1.CursorLocation;
            textBox1.SelectionLength = 0;
            textBox1.Focus();
        }
        #endregion
        #region "Event"
        private void tKeyboard1_EnterKeyDown(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #region "Event"
        private void textBox1_Click(object sender, EventArgs e)
        {
            // Hands the caret and selection to the keyboard, so on-screen keys edit at the clicked
            // position.
            tKeyboard1.CursorLocation = textBox1.SelectionStart;
            tKeyboard1.CursorSelectionLength = textBox1.SelectionLength;
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Physical typing pushes the text and caret back to the keyboard; Return confirms the
            // dialog.
            tKeyboard1.Value = textBox1.Text;
            tKeyboard1.CursorLocation = textBox1.SelectionStart;
            textBox1.SelectionLength = 0;
            if (e.KeyCode == Keys.Return) this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void frmEditText_Shown(object sender, EventArgs e)
        {
            // Focuses the box once the form is visible, so physical typing goes there straight
            // away.
            textBox1.Focus();
        }
    }
}
