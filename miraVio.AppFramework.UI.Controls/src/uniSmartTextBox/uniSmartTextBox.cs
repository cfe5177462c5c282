/*
 * A text input that pops up a list of suggestions drawn from the first column of a DataTable as
 * the user types, and raises InputComplete when a value is confirmed. Typing in the editor
 * rebuilds the list through a DataTable.Select LIKE filter built from the current text, then
 * resizes the list and shows or hides it. The Down key moves focus into the list; selecting or
 * clicking an item copies it into the editor. Two flags set in the editor's KeyDown decide whether
 * the next text change re-queries or auto-completes, and both are cleared after each query. The
 * control's own Height grows and shrinks as the list is shown or hidden.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;


namespace uniSmartTextBox
{
    /// <summary>
    /// 智能提示输入组件
    /// </summary>
    public partial class uniSmartTextBox : UserControl
    {
        /// <summary>
        /// Rows to search; only column 0 is filtered and listed, and a null table or one with no
        /// columns turns suggestions off.
        /// </summary>
        DataTable dataSource;
        bool smartOn = true;
        /// <summary>
        /// Caps the list's height in rows, not the number of items added; extra items scroll.
        /// </summary>
        int maxListItems = 10;
        QueryStyle itemQueryStyle = QueryStyle.AllLike;
        /// <summary>
        /// Backing delegate for the InputComplete event; every raise goes through BeginInvoke so
        /// handlers run after the current key or click handler returns.
        /// </summary>
        EventHandler inputComplete;
        bool autoComplete = true;
        bool textFollowList = true;
        /// <summary>
        /// True only after a key other than Up or Down, so text changes caused by list navigation,
        /// auto-completion or TextValue do not start a new query.
        /// </summary>
        bool IsKeyDown;
        /// <summary>
        /// False after Backspace or Delete so deleting characters never triggers auto-completion
        /// back to the single match.
        /// </summary>
        bool IsInput = true;
        System.Windows.Forms.ToolTip uniSmartTextBoxToolTip = new ToolTip();
        public uniSmartTextBox()
        {
            InitializeComponent();
            // Shrinks the control to the editor's height so the hidden list takes no space until
            // shown.
            this.Height = txt.Height;
        }

        /// <summary>
        /// 数据源，第一列是提示选择列
        /// </summary>
        [Description("get/set the source of list data")]
        [Category("miraVio")]
        public DataTable DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// 按钮宽度
        /// </summary>
        [DefaultValue(true)]
        [Description("get/set the width of the button")]
        [Category("miraVio")]
        public int ButtonWidth
        {
            get { return btn.Width; }
            set
            {
                btn.Width = value;
                // Only re-lays out when the button is visible; a hidden button leaves the editor
                // at full width.
                if (btn.Visible)
                {
                    txt.Width = this.Width - btn.Width;
                    btn.Left = txt.Width + 1;
                }
            }
        }

        /// <summary>
        /// 是否显示按钮
        /// </summary>
        [DefaultValue(true)]
        [Description("get/set whether show the button")]
        [Category("miraVio")]
        public bool ShowButton
        {
            get { return btn.Visible; }
            set
            {
                btn.Visible = value;
                if (!btn.Visible)
                {
                    txt.Width = this.Width;
                }
                else
                {
                    txt.Width = this.Width - btn.Width;           
                }
            }
        }

        /// <summary>
        /// 编辑框的值
        /// </summary>
        [Description("get/set text box value")]
        [Category("miraVio")]
        public string TextValue
        {
            get { return txt.Text; }
            set
            {
                txt.Text = value;
            }
        }

        /// <summary>
        /// 按钮的标题
        /// </summary>
        [Description("get/set the caption of button")]
        [Category("miraVio")]
        public string ButtonCation
        {
            get { return btn.Text; }
            set
            {
                btn.Text = value;
            }
        }

        /// <summary>
        /// 列表框是否在显示
        /// </summary>
        [Browsable(false)]
        [Description("get the visible of list")]
        [Category("miraVio")]
        public bool IsShowList
        {
            get {return lst.Visible; }
        }

        /// <summary>
        /// 是否启动智能提示
        /// </summary>
        [DefaultValue(true)]
        [Description("get/set whether use the smart function")]
        [Category("miraVio")]
        public bool SmartOn
        {
            get { return smartOn; }
            set { smartOn = value; }
        }

        /// <summary>
        /// 列表最大行数
        /// </summary>
        [Description("get/set the max count of listbox's items")]
        [Category("miraVio")]
        public int MaxListItems
        {
            get { return maxListItems; }
            set { maxListItems = value; }
        }

        /// <summary>
        /// 查询模式
        /// </summary>
        [Description("get/set how to match the key when query data")]
        [Category("miraVio")]
        public QueryStyle ItemQueryStyle
        {
            get { return itemQueryStyle; }
            set { itemQueryStyle = value;}
        }

        /// <summary>
        /// 当只剩下一个自动填充按钮
        /// </summary>
        [DefaultValue(true)]
        [Description("get/set whether auto complete the text if query result has one item only.")]
        [Category("miraVio")]
        public bool AutoComplete
        {
            get { return autoComplete; }
            set { autoComplete = value; }
        }

        /// <summary>
        /// 当列表的选定改变的时候，编辑框的值自动改变
        /// </summary>
        [DefaultValue(true)]
        [Description("get/set whether text changed when list selected changed.")]
        [Category("miraVio")]
        public bool TextFollowList
        {
            get { return textFollowList; }
            set { textFollowList = value; }
        }

        /// <summary>
        /// 当输入完成的时候激发
        /// </summary>
        public event EventHandler InputComplete
        {
            add { inputComplete += value; }
            remove { inputComplete -= value; }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Sender is the inner button, not this control.
            if (inputComplete != null) { this.BeginInvoke(inputComplete, sender, e); }
        }

        private void uniSmartTextBox_Resize(object sender, EventArgs e)
        {
            if (btn.Visible)
            {
                // Right-aligns the button and gives the editor the remaining width, e.g. width 161
                // and button 29 gives an editor 132 wide.
                btn.Left = this.Width - btn.Width;
                txt.Width = this.Width - btn.Width;
            }
            else
            {
                txt.Width = this.Width;
            }
            // Keeps the list as wide as the whole control, including the button area.
            lst.Width = this.Width;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return confirms the typed text without touching the list; the flags below are
                // left unchanged.
                if (inputComplete != null) { this.BeginInvoke(inputComplete, sender, e); }
                return;
            }
            IsInput = !(e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete);
            // Set before the Down handling below, because focusing the list and setting
            // SelectedIndex writes into txt.Text and that change must not re-query.
            IsKeyDown = !(e.KeyCode == Keys.Down || e.KeyCode == Keys.Up);
            if (e.KeyCode == Keys.Down)
            {
                if (!lst.Visible&&lst.Items.Count>0)
                {
                  lst.Visible = true;
                }
                if (lst.Items.Count > 0)
                {
                    lst.Focus();
                    // Selecting index 0 fires lst_SelectedIndexChanged, which copies the first
                    // item into the editor when TextFollowList is on.
                    lst.SelectedIndex = 0;
                }
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (smartOn == false) { return; }
            if (dataSource == null){ return; }
            if (dataSource.Columns.Count == 0) { return; }
            // Blocks queries for changes not caused by typing, such as the ones
            // lst_SelectedIndexChanged and TextValue make.
            if (!IsKeyDown) { return; }
            string key = "";
            DataColumn dc = dataSource.Columns[0];
            // Builds a filter such as Name like '%ab%' for AllLike, Name like '%ab' for EndLike,
            // Name like 'ab%' for HeadLike; any other value leaves key empty, and Select with an
            // empty filter returns every row.
            switch (itemQueryStyle)
            {
                case QueryStyle.AllLike:
                    key = dc.ColumnName + " like '%" + EscapeLikeValue(txt.Text) + "%'";
                    break;
                case QueryStyle.EndLike:
                    key = dc.ColumnName + " like '%" + EscapeLikeValue(txt.Text) + "'";
                    break;
                case QueryStyle.HeadLike:
                    key = dc.ColumnName + " like '" + EscapeLikeValue(txt.Text) + "%'";
                    break;
            }
            lst.Items.Clear();
            foreach (DataRow dr in dataSource.Select(key))
            {
                lst.Items.Add(dr[0].ToString());
            }
            if (lst.Items.Count == 1)
            {
                // A single item gets a fixed 16-pixel height.
                lst.Height = 16;
            }
            else if (lst.Items.Count < maxListItems)
            {
                // Each row adds one pixel plus 2 for the border, e.g. ItemHeight 12 with 3 items
                // gives 12*3+3+2 = 41; with no items this gives 2.
                lst.Height = lst.ItemHeight * lst.Items.Count + lst.Items.Count+2;
            }
            else
            {
                // At or above the cap the height is fixed, e.g. 12*10+12 = 132, and the rest
                // scroll.
                lst.Height =  lst.ItemHeight * maxListItems + 12;
            }
            // Only resized here if already visible; otherwise lst_VisibleChanged sets the height
            // when the list is shown.
            if (lst.Visible) { this.Height = lst.Height + txt.Height + 2; }
            // Empty text would match every row via like '%%', so the list is hidden instead of
            // showing everything.
            if (txt.Text.Length == 0 || lst.Items.Count == 0)
            {
                if (lst.Visible) { lst.Visible = false; }
            }
            else if (!lst.Visible && txt.Text.Length > 0 && lst.Items.Count > 0)
            {
                lst.Visible = true;
            }
            // Fills the editor with the only match when typing, but not after Backspace or Delete.
            if (lst.Items.Count == 1 && IsInput && autoComplete)
            {
                txt.Text = lst.Items[0].ToString();
                lst.Visible = false;
            }
            // Both flags must be reset so the next change only queries if another key was pressed
            // first.
            IsInput = false;
            IsKeyDown = false;
        }

        /// <summary>
        /// Makes user text literal inside a DataColumn LIKE expression: wildcards * and % and the
        /// brackets are wrapped in [ ], and a single quote is doubled to stay inside the quoted
        /// string, e.g. a%b'c becomes a[%]b''c. Null or empty input is returned as is.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value)) { return value; }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A click confirms the item, hides the list and raises InputComplete with the list as
        /// sender.
        /// </summary>
        private void lst_Click(object sender, EventArgs e)
        {
            if (lst.SelectedItem == null) { return; }
            txt.Text = lst.SelectedItem.ToString();
            lst.Visible = false;
            if (inputComplete != null) { this.BeginInvoke(inputComplete, sender, e); }
        }

        private void lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When TextFollowList is off, arrowing through the list leaves the editor text
            // unchanged.
            if (lst.SelectedItem == null || !textFollowList) { return; }
            txt.Text = lst.SelectedItem.ToString();
        }

        private void lst_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return with nothing selected does nothing and keeps the list open.
                if (lst.SelectedItem == null) { return; }
                txt.Text = lst.SelectedItem.ToString();
                lst.Visible = false;
                if (inputComplete != null) { this.BeginInvoke(inputComplete, sender, e); }
            }
            
        }

        private void lst_VisibleChanged(object sender, EventArgs e)
        {
            if (lst.Visible)
            {
                // Sends every sibling to the back so the list, which extends below the control, is
                // drawn over them; the collection is copied first because SendToBack reorders
                // Parent.Controls during the loop.
                foreach (System.Windows.Forms.Control c in new System.Collections.ArrayList(this.Parent.Controls))
                {
                    if (c.Name != this.Name)
                    {
                        c.SendToBack();
                    }                    
                }
                // Grows the control to cover the list, since a child is clipped to its parent's
                // bounds.
                this.Height = txt.Height + lst.Height;
            }
            else
            {
                this.Height = txt.Height;
            }
        }

        private void uniSmartTextBox_Leave(object sender, EventArgs e)
        {
            // Hiding here also shrinks the control back to the editor height through
            // lst_VisibleChanged.
            lst.Visible = false;
        }

        private void txt_MouseHover(object sender, EventArgs e)
        {
            uniSmartTextBoxToolTip.RemoveAll();
            // Shows the full current text on hover, useful when it is wider than the editor.
            uniSmartTextBoxToolTip.SetToolTip(this.txt, this.txt.Text);
        }

        /// <summary>
        /// 查询匹配方式
        /// </summary>
        public enum QueryStyle
        {
            /// <summary>
            /// Chooses where the typed text must occur in the first column: at the start, at the
            /// end, or anywhere.
            /// </summary>
            HeadLike = 0,
            EndLike = 1,
            AllLike = 2,
        }
    }
}
