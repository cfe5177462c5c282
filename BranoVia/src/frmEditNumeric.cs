/*
 * A modal number pad. The caller sets Caption and Value, shows the form and reads Value back when
 * ShowDialog returns OK. Every key runs key_ButtonClick, which edits textBox1 at its caret and
 * hands focus back to it, so the on-screen keys and the keyboard edit the same text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    /// <summary>
    /// Modal number entry, the sibling of frmEditText: a title bar, a text box and a keypad of
    /// TButtons. "엔터 Enter" (or Return) closes with OK, the title bar's X with Cancel.
    /// </summary>
    public class frmEditNumeric : Form
    {
        public frmEditNumeric()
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
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
                // Moving the caret to the end makes the first key typed append to the text instead
                // of inserting before it.
                textBox1.SelectionStart = textBox1.Text.Length;
            }
        }
        #endregion
        #region "Event"
        private void windowsForm1_CloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A key edits the text at the caret, as TKeyboard does: a digit, "." or "-" replaces the
        /// selection, "지움" removes the selection or the character before the caret, "삭제"
        /// empties the box.
        /// </summary>
        private void key_ButtonClick(object sender, EventArgs e)
        {
            TButton key = (TButton)sender;
            // Read before any edit, since assigning Text moves the caret.
            int nStart = textBox1.SelectionStart;
            switch (key.Caption)
            {
                case "엔터 Enter":
                    this.DialogResult = DialogResult.OK;
                    return;
                case "지움":
                    if (textBox1.SelectionLength == 0 && nStart > 0)
                    {
                        // Backspace: "123" with the caret at 3 becomes "12" with the caret at 2.
                        textBox1.Text = textBox1.Text.Remove(nStart - 1, 1);
                        textBox1.SelectionStart = nStart - 1;
                    }
                    else
                        textBox1.SelectedText = "";
                    break;
                case "삭제":
                    textBox1.Text = "";
                    break;
                default:
                    textBox1.SelectedText = key.Caption;
                    break;
            }
            // Focus goes back to the box after each key, so its caret shows and Return still
            // reaches textBox1_KeyUp.
            textBox1.Focus();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.DialogResult = DialogResult.OK;
        }

        private void frmEditNumeric_Shown(object sender, EventArgs e)
        {
            textBox1.Focus();
        }
        #endregion

        /// <summary>
        /// Keys fill the grid left to right, key i at column i % 4 and row i / 4. The fifteenth
        /// key, "엔터 Enter", lands at column 2 of the last row and spans the last two cells.
        /// Single-character keys get the larger magenta font.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.windowsForm1 = new WindowsForm();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.textBox1.Location = new Point(20, 64);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(360, 50);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            this.textBox1.KeyUp += new KeyEventHandler(this.textBox1_KeyUp);
            // 
            // tableLayoutPanel1: 4 x 4 keys, "엔터 Enter" taking the last two cells
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(128, 64, 64);
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }
            string[] szKeys = { "7", "8", "9", "지움", "4", "5", "6", "삭제", "1", "2", "3", "-", "0", ".", "엔터 Enter" };
            for (int i = 0; i < szKeys.Length; i++)
            {
                TButton key = new TButton();
                key.Caption = szKeys[i];
                key.Dock = DockStyle.Fill;
                key.Margin = new Padding(3);
                key.Font = new Font("맑은 고딕", szKeys[i].Length > 1 ? 16F : 24F, FontStyle.Bold);
                key.ForeColor = szKeys[i].Length > 1 ? Color.Black : Color.Magenta;
                key.Name = "key" + i;
                key.TabStop = false;
                key.ButtonClick += new EventHandler(this.key_ButtonClick);
                this.tableLayoutPanel1.Controls.Add(key, i % 4, i / 4);
                if (i == szKeys.Length - 1) this.tableLayoutPanel1.SetColumnSpan(key, 2);
            }
            this.tableLayoutPanel1.Location = new Point(20, 124);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new Size(360, 376);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // windowsForm1
            // 
            this.windowsForm1.BorderColor = Color.DarkOrange;
            this.windowsForm1.BorderWidth = 5;
            this.windowsForm1.Caption = "입력";
            this.windowsForm1.Close_Visible = true;
            this.windowsForm1.Dock = DockStyle.Fill;
            this.windowsForm1.Font = new Font("맑은 고딕", 22F, FontStyle.Bold);
            this.windowsForm1.ForeColor = Color.White;
            this.windowsForm1.Location = new Point(0, 0);
            this.windowsForm1.Margin = new Padding(0);
            this.windowsForm1.Name = "windowsForm1";
            this.windowsForm1.Size = new Size(400, 520);
            this.windowsForm1.TabIndex = 0;
            this.windowsForm1.TextAlign = ContentAlignment.MiddleLeft;
            this.windowsForm1.Title_Height = 50;
            this.windowsForm1.Title_Icon = null;
            this.windowsForm1.Title_Visible = true;
            this.windowsForm1.CloseClick += new EventHandler(this.windowsForm1_CloseClick);
            // 
            // frmEditNumeric
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 520);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.windowsForm1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmEditNumeric";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmEditNumeric";
            this.Shown += new EventHandler(this.frmEditNumeric_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WindowsForm windowsForm1;
        private TextBox textBox1;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
