/*
 * Shows one row of a DataTable in a label and lets the user choose another row from a modal list.
 * The chosen row lives only in nSelectedIndex. Every path that changes it (DataSource,
 * SelectedIndex, Value, Clear, or a choice in the popup) goes through SelectIndex, which refreshes
 * the label from DisplayMember through ShowSelected. All reads of the data go through RowCount and
 * CellText, which treat anything that is not a DataTable as an empty list, so members and data can
 * be set in any order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia
{
    /// <summary>
    /// A touch combo: a bordered box showing the chosen row's DisplayMember and a button. A touch
    /// on either opens the list as a popup titled Caption, with the columns ValueCaption and
    /// DisplayCaption; touching a row chooses it. Value is the chosen row's ValueMember.
    /// </summary>
    [DefaultProperty("Value")]
    public class TCombo : UserControl
    {
        private TableLayoutPanel Panel1;
        private TLabel tLabel1;
        private TButton button1;

        private object s_DataSource = null;
        private string s_ValueMember = "";
        private string s_DisplayMember = "";
        private string s_ValueCaption = "코드";
        private string s_DisplayCaption = "코드명";
        private string s_Caption = "코드선택";
        /// <summary>
        /// -1 means no row is chosen; Value and the label then read "".
        /// </summary>
        private int nSelectedIndex = -1;

        public TCombo()
        {
            InitializeComponent();
        }

        #region "Property"
        /// <summary>
        /// The list's rows, a DataTable. Setting it chooses the first row, as a bound ComboBox does.
        /// </summary>
        [Category("데이터"), Description("목록의 데이터 원본(DataTable)입니다.")]
        public object DataSource
        {
            get { return s_DataSource; }
            set
            {
                s_DataSource = value;
                // An empty table or a value that is not a DataTable leaves no row chosen, since
                // RowCount gives 0 for both.
                SelectIndex(RowCount() > 0 ? 0 : -1);
            }
        }
        [Category("데이터"), Description("값으로 쓸 열의 이름입니다.")]
        public string ValueMember
        {
            get { return s_ValueMember; }
            set { s_ValueMember = value; ShowSelected(); }
        }
        [Category("데이터"), Description("표시할 열의 이름입니다.")]
        public string DisplayMember
        {
            get { return s_DisplayMember; }
            // Re-reading the label here lets DisplayMember be set after DataSource: until the
            // column exists CellText gives "", and the label fills in once it does.
            set { s_DisplayMember = value; ShowSelected(); }
        }
        [Category("기타"), Description("목록 팝업의 값 열 제목입니다.")]
        public string ValueCaption
        {
            get { return s_ValueCaption; }
            set { s_ValueCaption = value; }
        }
        [Category("기타"), Description("목록 팝업의 명칭 열 제목입니다.")]
        public string DisplayCaption
        {
            get { return s_DisplayCaption; }
            set { s_DisplayCaption = value; }
        }
        [Category("기타"), Description("목록 팝업의 타이틀 명입니다.")]
        public string Caption
        {
            get { return s_Caption; }
            set { s_Caption = value; }
        }
        /// <summary>
        /// The chosen row, -1 for none. A row the list does not have throws
        /// ArgumentOutOfRangeException, as ComboBox does.
        /// </summary>
        public int SelectedIndex
        {
            get { return nSelectedIndex; }
            set
            {
                // -1 is allowed and clears the choice; with an empty list it is the only value
                // accepted.
                if (value < -1 || value >= RowCount())
                    throw new ArgumentOutOfRangeException("SelectedIndex", value, "목록에 없는 행입니다.");
                SelectIndex(value);
            }
        }
        /// <summary>
        /// The chosen row's ValueMember, "" when none is chosen. Setting it chooses the first row
        /// with that value, or none when no row has it.
        /// </summary>
        [Category("기타"), Description("값을 설정하거나 반환 합니다.")]
        public string Value
        {
            get { return CellText(nSelectedIndex, s_ValueMember); }
            set
            {
                int nFound = -1;
                // The loop stops at the first match, so with values A, B, B setting B chooses row
                // 1; values are compared as text.
                for (int i = 0; i < RowCount() && nFound < 0; i++)
                    if (CellText(i, s_ValueMember) == Convert.ToString(value)) nFound = i;
                SelectIndex(nFound);
            }
        }
        public float FontSize
        {
            get { return tLabel1.FontSize; }
            set { tLabel1.FontSize = value; }
        }
        #endregion

        public void Clear()
        {
            s_DataSource = null;
            // The label is blanked through SelectIndex, since CellText gives "" for row -1.
            SelectIndex(-1);
        }

        #region "List"
        private int RowCount()
        {
            DataTable dt = s_DataSource as DataTable;
            return dt == null ? 0 : dt.Rows.Count;
        }

        /// <summary>
        /// The text of a row's column; "" for no row or a column the table lacks (ValueMember and
        /// DisplayMember are set after DataSource).
        /// </summary>
        private string CellText(int pRow, string pMember)
        {
            DataTable dt = s_DataSource as DataTable;
            // Each guard turns a missing table, row or column into "" instead of an exception.
            if (dt == null || pRow < 0 || pRow >= dt.Rows.Count || !dt.Columns.Contains(pMember)) return "";
            return dt.Rows[pRow][pMember].ToString();
        }

        private void SelectIndex(int pIndex)
        {
            nSelectedIndex = pIndex;
            ShowSelected();
        }

        private void ShowSelected()
        {
            tLabel1.Value = CellText(nSelectedIndex, s_DisplayMember);
        }

        /// <summary>
        /// Opens the list as a modal popup and chooses the row touched; the title bar's X leaves
        /// the choice as it was.
        /// </summary>
        private void tLabel1_Click(object sender, EventArgs e)
        {
            // The using block disposes the popup and the controls added to it once ShowDialog
            // returns.
            using (Form f = new Form())
            {
                WindowsForm title = new WindowsForm();
                ListView list = new ListView();
                f.FormBorderStyle = FormBorderStyle.None;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(500, 420);
                title.Caption = s_Caption;
                title.Close_Visible = true;
                title.Title_Visible = true;
                title.Title_Height = 50;
                title.BorderColor = Color.DarkOrange;
                title.BorderWidth = 5;
                title.ForeColor = Color.White;
                title.Font = new Font("맑은 고딕", 20F, FontStyle.Bold);
                title.TextAlign = ContentAlignment.MiddleLeft;
                title.Dock = DockStyle.Fill;
                // Setting DialogResult on a modal form closes it, so the X ends ShowDialog with
                // Cancel and the choice stays as it was.
                title.CloseClick += delegate { f.DialogResult = DialogResult.Cancel; };
                list.View = View.Details;
                list.FullRowSelect = true;
                list.MultiSelect = false;
                list.HideSelection = false;
                list.Font = new Font("맑은 고딕", 16F);
                list.Location = new Point(10, 60);
                list.Size = new Size(480, 350);
                list.Columns.Add(s_ValueCaption, 160);
                list.Columns.Add(s_DisplayCaption, 300);
                // Items are added in row order, so an item's index is its row index; the preselect
                // below and the SelectIndex call after the dialog rely on this.
                for (int i = 0; i < RowCount(); i++)
                    list.Items.Add(new ListViewItem(new string[] { CellText(i, s_ValueMember), CellText(i, s_DisplayMember) }));
                if (nSelectedIndex >= 0) list.Items[nSelectedIndex].Selected = true;
                // A touch selects the row under it before MouseUp fires, so the dialog closes with
                // OK on the touched row; a touch that leaves nothing selected keeps the popup
                // open.
                list.MouseUp += delegate
                {
                    if (list.SelectedIndices.Count > 0) f.DialogResult = DialogResult.OK;
                };
                f.Controls.Add(list);
                f.Controls.Add(title);
                // FindForm makes the combo's form the owner, so CenterParent centres the popup
                // over it.
                if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
                    SelectIndex(list.SelectedIndices[0]);
            }
        }
        #endregion

        /// <summary>
        /// A two-column table: the label takes the width left after the 36-pixel button column. The
        /// label's Click and the button's ButtonClick both open the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel1 = new TableLayoutPanel();
            this.tLabel1 = new TLabel();
            this.button1 = new TButton();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = SystemColors.Control;
            this.Panel1.ColumnCount = 2;
            this.Panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.Panel1.Controls.Add(this.tLabel1, 0, 0);
            this.Panel1.Controls.Add(this.button1, 1, 0);
            this.Panel1.Dock = DockStyle.Fill;
            this.Panel1.Margin = new Padding(0);
            this.Panel1.Name = "Panel1";
            this.Panel1.RowCount = 1;
            this.Panel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // tLabel1
            // 
            this.tLabel1.BackColor = SystemColors.Window;
            this.tLabel1.BorderBottom = true;
            this.tLabel1.BorderLeft = true;
            this.tLabel1.BorderRight = true;
            this.tLabel1.BorderTop = true;
            this.tLabel1.Dock = DockStyle.Fill;
            this.tLabel1.Margin = new Padding(0);
            this.tLabel1.Name = "tLabel1";
            this.tLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.tLabel1.Click += new EventHandler(this.tLabel1_Click);
            // 
            // button1
            // 
            this.button1.Caption = "▼";
            this.button1.Dock = DockStyle.Fill;
            this.button1.Font = new Font("맑은 고딕", 10F);
            this.button1.Margin = new Padding(1);
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.ButtonClick += new EventHandler(this.tLabel1_Click);
            // 
            // TCombo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.Panel1);
            this.Name = "TCombo";
            this.Size = new Size(180, 35);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
