/*
 * A touch-style keyboard control that edits a string it holds, tracking a cursor position and a
 * selection length. The constructor fills a fixed array of key objects. Resize recomputes key size
 * and margin from the control's size, then a layout method moves every key into a grid. MouseDown
 * hit-tests the keys in array order, applies the key to the string through addValue, BackValue or
 * ClearValue, and raises EditValue or EnterKeyDown; MouseMove tracks the hovered key. Paint draws
 * one key per pass, chosen from the click and hover indices it shares with the mouse handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System;

namespace BranoVia
{
    public partial class TKeyboard : System.Windows.Forms.UserControl
    {
        #region EVENTS

        /// <summary>
        /// Handlers are kept in this private delegate field so TKeyboard_MouseDown can test it for
        /// null and invoke it directly. It is raised after every key that changes the value, with
        /// the control as sender and the press's MouseEventArgs.
        /// </summary>
        private EventHandler editValue;
        /// <summary>
        /// Category and Description only affect how the event is listed in the designer's property
        /// grid.
        /// </summary>
        [Category("작업"), Description("값을 변경할 때 발생합니다.")]
        public event EventHandler EditValue
        {
            add { editValue += value; }
            remove { editValue -= value; }
        }

        /// <summary>
        /// Raised only by the '엔터 Enter' key, which leaves the value unchanged, so a handler reads
        /// Value itself.
        /// </summary>
        private EventHandler enterKeyDown;
        [Category("작업"), Description("입력 버튼을 클릭하면 발생합니다.")]
        public event EventHandler EnterKeyDown
        {
            add { enterKeyDown += value; }
            remove { enterKeyDown -= value; }
        }

        #endregion EVENTS

        #region PUBLIC VARIABLE

        /// <summary>
        /// String constants rather than an enum, so they can be switch labels in ChangeKeylayout
        /// and be compared with the string KeyboardType stores.
        /// </summary>
        public struct keyboardType
        {
            public const string QWERTY = "QWERTY";
            public const string ABCDEFG = "ABCDEFG";
        }

        /// <summary>
        /// Starts as ABCDEFG. Any string other than QWERTY also selects the ABCDEFG layout, but the
        /// given string is still stored and returned by the getter.
        /// </summary>
        private string sKeyboardType = keyboardType.ABCDEFG;
        public string KeyboardType
        {
            get { return sKeyboardType; }
            // A null value throws NullReferenceException from ToString. Every assignment re-lays
            // out the keys at once, which also repaints the control.
            set
            {
                sKeyboardType = value.ToString();
                ChangeKeylayout();
            }
        }

        /// <summary>
        /// Edited text. The cursor must stay within 0..Length, and cursor plus selection length
        /// must not pass Length, or the Substring calls in addValue and BackValue throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string sValue = "";
        public string Value
        {
            get { return sValue; }
            // Assigning puts the cursor after the last character with no selection. Unlike a key
            // press, it raises no EditValue and does not repaint; null throws from ToString.
            set
            {
                sValue = value.ToString();
                sCursorLoction = sValue.Length;
                CursorSelectionLength = 0;
            }
        }

        /// <summary>
        /// Inserts pValue at the cursor, replacing any selected characters, then moves the cursor
        /// just past the inserted text and clears the selection. Example: value ABCD, cursor 1,
        /// selection 2, pValue X gives FRONT A and BACK D, so the value becomes AXD with the cursor
        /// at 2.
        /// </summary>
        private void addValue(string pValue)
        {
            int LENGTH = sValue.Length;

            // Cursor at the end: plain append. The selection length is not used on this path.
            if (LENGTH == sCursorLoction)
            {
                sValue += pValue.ToString();
                sCursorLoction = sValue.Length;
                CursorSelectionLength = 0;
            }
            else
            {
                // BACK starts after the selection, so the concatenation below drops the selected
                // characters.
                String FRONT = sValue.Substring(0, sCursorLoction);
                String BACK = sValue.Substring(sCursorLoction + CursorSelectionLength); ;
                sValue = FRONT + pValue.ToString() + BACK;
                // The cursor lands after the inserted text, at FRONT.Length plus pValue.Length.
                sCursorLoction = FRONT.Length + pValue.Length;
                CursorSelectionLength = 0;
            }

        }

        /// <summary>
        /// Insertion point in sValue: 0 is before the first character and Length is after the last.
        /// </summary>
        private int sCursorLoction = 0;
        /// <summary>
        /// Stored as given with no range check. Callers keep it within 0..Value.Length, which the
        /// Substring calls in addValue and BackValue require.
        /// </summary>
        public int CursorLocation
        {
            get { return sCursorLoction; }
            set { sCursorLoction = value; }
        }

        /// <summary>
        /// Number of characters after the cursor that the next insert or delete replaces; 0 means
        /// no selection.
        /// </summary>
        private int sCursorSelectionLength = 0;
        public int CursorSelectionLength
        {
            get { return sCursorSelectionLength; }
            set { sCursorSelectionLength = value; }
        }

        /// <summary>
        /// Empties the value and resets cursor and selection; the '삭제' key uses it.
        /// </summary>
        private void ClearValue()
        {
            sValue = "";
            sCursorLoction = 0;
            CursorSelectionLength = 0;
        }

        /// <summary>
        /// Deletes the selection if there is one, otherwise the character before the cursor, and
        /// keeps the cursor consistent with the shorter value.
        /// </summary>
        private void BackValue()
        {
            int LENGTH = sValue.Length;
            // A value of zero or one character is simply emptied whatever the cursor position, and
            // the selection length is left as it was.
            if (LENGTH <= 1)
            {
                sValue = "";
                sCursorLoction = 0;
                return;
            }


            // Cursor at the end: drop the last character, e.g. ABC with cursor 3 becomes AB with
            // cursor 2.
            if (LENGTH == sCursorLoction)
            {
                if (LENGTH == 0) LENGTH = 1;
                sValue = sValue.Substring(0, LENGTH - 1);
                sCursorLoction = sValue.Length;
                CursorSelectionLength = 0;
            }
            else
            {
                // FRONT and BACK bracket the selection, so when a selection exists FRONT + BACK
                // removes exactly the selected characters.
                String FRONT = sValue.Substring(0, sCursorLoction);
                String BACK = sValue.Substring(sCursorLoction + CursorSelectionLength); ;

                // No selection: remove the single character before the cursor. For example, ABCD
                // with cursor 2 gives FRONT AB and BACK CD, so the value becomes ACD and the
                // cursor moves to 1.
                if (CursorSelectionLength == 0)
                {
                    // At cursor 0 FRONT is empty. Bumping the cursor to 1 makes FRONT.Substring(0,
                    // 0) legal, so the value stays BACK, the whole string, and the decrement
                    // returns the cursor to 0: nothing is deleted.
                    if (sCursorLoction == 0) sCursorLoction = 1;
                    sValue = FRONT.Substring(0, sCursorLoction - 1) + BACK;
                    sCursorLoction--;
                }
                else
                {
                    // With a selection the cursor stays put, e.g. ABCD with cursor 1 and selection
                    // 2 becomes AD with the cursor still at 1.
                    sValue = FRONT + BACK;
                }

                CursorSelectionLength = 0;
            }
        }

        #endregion PUBLIC VARIABLE

        /// <summary>
        /// Moves the existing keys for the current KeyboardType; both branches end in Refresh. Any
        /// value not equal to QWERTY takes the default branch.
        /// </summary>
        private void ChangeKeylayout()
        {
            switch (sKeyboardType)
            {
                case keyboardType.QWERTY:
                    ShowKeylayout_QWERTY();
                    break;
                default:
                    ShowKeylayout_ABCDEFG();
                    break;
            }
        }

        /// <summary>
        /// Creates the 42 keys in a fixed order that fills s_KeyLists exactly. That order decides
        /// which key MouseDown finds first and which indices the hover and click fields store. It
        /// runs from the constructor before any Resize, so it uses the field defaults.
        /// </summary>
        private void initKeyList()
        {
            int i = 0;
            // NEXT is one key width plus one gap. Column c (0-based) sits at s_Margin_Left +
            // s_Button_Left*(c+1) + NEXT*c, so columns are Width + 2*Left apart. With the defaults
            // (gap 6, width 80, margin 0), A is at x 6, B at 98 and G at 558.
            int TOP = s_Button_Top;
            int NEXT = s_Button_Width + s_Button_Left;

            // Each CKey gets its label, a size and a colour, then x, y, width and height. Column 7
            // of this row stays empty; the digits start at column 8, which is x 742 with the
            // defaults.
            s_KeyLists.SetValue(new CKey("A", 28, Color.Blue, (s_Margin_Left + s_Button_Left), TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("B", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 2) + NEXT, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("C", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 3) + NEXT * 2, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("D", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 4) + NEXT * 3, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("E", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 5) + NEXT * 4, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("F", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 6) + NEXT * 5, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("G", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 7) + NEXT * 6, TOP, s_Button_Width, s_Button_Height), i++);

            s_KeyLists.SetValue(new CKey("1", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 9) + NEXT * 8, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("2", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 10) + NEXT * 9, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("3", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 11) + NEXT * 10, TOP, s_Button_Width, s_Button_Height), i++);

            // Rows here are Height + Top apart, giving y 6, 92, 178 and 264 with the defaults. The
            // layout methods later place them Height + 2*Top apart.
            TOP = s_Button_Top * 2 + s_Button_Height;
            s_KeyLists.SetValue(new CKey("H", 28, Color.Blue, (s_Margin_Left + s_Button_Left), TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("I", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 2) + NEXT, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("J", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 3) + NEXT * 2, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("K", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 4) + NEXT * 3, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("L", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 5) + NEXT * 4, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("M", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 6) + NEXT * 5, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("N", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 7) + NEXT * 6, TOP, s_Button_Width, s_Button_Height), i++);
            // '지움' fills column 7 on this row and deletes backwards through BackValue.
            s_KeyLists.SetValue(new CKey("지움", 20, Color.Black, (s_Margin_Left + s_Button_Left * 8) + NEXT * 7, TOP, s_Button_Width, s_Button_Height), i++);

            s_KeyLists.SetValue(new CKey("4", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 9) + NEXT * 8, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("5", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 10) + NEXT * 9, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("6", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 11) + NEXT * 10, TOP, s_Button_Width, s_Button_Height), i++);

            TOP = s_Button_Top * 3 + s_Button_Height * 2;
            s_KeyLists.SetValue(new CKey("O", 28, Color.Blue, (s_Margin_Left + s_Button_Left), TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("P", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 2) + NEXT, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("Q", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 3) + NEXT * 2, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("R", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 4) + NEXT * 3, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("S", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 5) + NEXT * 4, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("T", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 6) + NEXT * 5, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("U", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 7) + NEXT * 6, TOP, s_Button_Width, s_Button_Height), i++);

            // '삭제' in column 7 empties the whole value through ClearValue.
            s_KeyLists.SetValue(new CKey("삭제", 20, Color.Black, (s_Margin_Left + s_Button_Left * 8) + NEXT * 7, TOP, s_Button_Width, s_Button_Height), i++);

            s_KeyLists.SetValue(new CKey("7", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 9) + NEXT * 8, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("8", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 10) + NEXT * 9, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("9", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 11) + NEXT * 10, TOP, s_Button_Width, s_Button_Height), i++);

            TOP = s_Button_Top * 4 + s_Button_Height * 3;
            s_KeyLists.SetValue(new CKey("V", 28, Color.Blue, (s_Margin_Left + s_Button_Left), TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("W", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 2) + NEXT, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("X", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 3) + NEXT * 2, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("Y", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 4) + NEXT * 3, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("Z", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 5) + NEXT * 4, TOP, s_Button_Width, s_Button_Height), i++);

            // '공백 Space' takes column 5 of the bottom row and inserts a single space when pressed.
            s_KeyLists.SetValue(new CKey("공백 Space", 17, Color.Black, (s_Margin_Left + s_Button_Left * 6) + NEXT * 5, TOP, s_Button_Width, s_Button_Height), i++);

            // '-' has no special case in MouseDown, so its label is inserted as text like the
            // letters and digits.
            s_KeyLists.SetValue(new CKey("-", 28, Color.Blue, (s_Margin_Left + s_Button_Left * 7) + NEXT * 6, TOP, s_Button_Width, s_Button_Height), i++);

            // Column 7 stays empty on this row too, leaving '.' and '0' under the digits in
            // columns 8 and 9.
            s_KeyLists.SetValue(new CKey(".", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 9) + NEXT * 8, TOP, s_Button_Width, s_Button_Height), i++);
            s_KeyLists.SetValue(new CKey("0", 28, Color.Magenta, (s_Margin_Left + s_Button_Left * 10) + NEXT * 9, TOP, s_Button_Width, s_Button_Height), i++);

            // '엔터 Enter' in the last column is the 42nd entry, index 41. It raises EnterKeyDown
            // instead of editing the value.
            s_KeyLists.SetValue(new CKey("엔터 Enter", 17, Color.Black, (s_Margin_Left + s_Button_Left * 11) + NEXT * 10, TOP, s_Button_Width, s_Button_Height), i++);

            // Repaints the control once all keys are placed.
            this.Refresh();
        }

        /// <summary>
        /// Moves each existing key to its slot in a 4-by-11 grid. For every key the whole chain of
        /// label tests runs, and only the matching test calls SetLocation. The coordinates are the
        /// same as in ShowKeylayout_ABCDEFG, so switching between the two types does not move any
        /// key.
        /// </summary>
        private void ShowKeylayout_QWERTY()
        {
            for (int i = 0; i < s_KeyLists.Length; i++)
            {
                CKey key = s_KeyLists[i];
                // The loop stops at the first empty slot, leaving any later keys where they are.
                // After initKeyList all 42 slots are filled.
                if (key == null) return;

                // TOP and NEXT are recomputed for every key. TOP is reassigned row by row inside
                // the body, so each group of label tests uses its own row's y.
                int TOP = s_Button_Top;
                int NEXT = s_Button_Width + s_Button_Left;

                if (key.Key == "A") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "B") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "C") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "D") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "E") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "F") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "G") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "1") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "2") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "3") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);

                // Rows are Height + 2*Top apart. With the 987 by 414 designer size, Resize gives
                // height 91, so rows sit at y 6, 109, 212 and 315, and the last ends at 406.
                TOP = s_Button_Top * 3 + s_Button_Height;
                if (key.Key == "H") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "I") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "J") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "K") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "L") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "M") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "N") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);
                // '지움' keeps column 7 of the second row, as in initKeyList.
                if (key.Key == "지움") key.SetLocation(s_Margin_Left + s_Button_Left * 8 + NEXT * 7, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "4") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "5") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "6") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);

                // The third row starts two gaps below the second, at Top*5 + Height*2.
                TOP = s_Button_Top * 5 + s_Button_Height * 2;
                if (key.Key == "O") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "P") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "Q") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "R") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "S") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "T") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "U") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "삭제") key.SetLocation(s_Margin_Left + s_Button_Left * 8 + NEXT * 7, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "7") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "8") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "9") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);

                // The bottom row holds V to Z, space and '-' in columns 0 to 6, then '.', '0' and
                // Enter in columns 8 to 10.
                TOP = s_Button_Top * 7 + s_Button_Height * 3;
                if (key.Key == "V") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "W") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "X") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "Y") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "Z") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "공백 Space") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "-") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == ".") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "0") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "엔터 Enter") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);
            }

            // A single repaint after every key has moved.
            this.Refresh();
        }

        /// <summary>
        /// Same placement as ShowKeylayout_QWERTY. This is the layout used for the default
        /// KeyboardType and for any unrecognised value.
        /// </summary>
        private void ShowKeylayout_ABCDEFG()
        {
            for (int i = 0; i < s_KeyLists.Length; i++)
            {
                CKey key = s_KeyLists[i];
                // Stops at the first empty slot, as in the QWERTY layout.
                if (key == null) return;

                int TOP = s_Button_Top;
                int NEXT = s_Button_Width + s_Button_Left;

                if (key.Key == "A") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "B") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "C") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "D") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "E") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "F") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "G") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "1") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "2") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "3") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);

                // The second row sits one button height plus two gaps below the first.
                TOP = s_Button_Top * 3 + s_Button_Height;
                if (key.Key == "H") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "I") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "J") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "K") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "L") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "M") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "N") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "지움") key.SetLocation(s_Margin_Left + s_Button_Left * 8 + NEXT * 7, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "4") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "5") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "6") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);

                TOP = s_Button_Top * 5 + s_Button_Height * 2;
                if (key.Key == "O") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "P") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "Q") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "R") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "S") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "T") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "U") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "삭제") key.SetLocation(s_Margin_Left + s_Button_Left * 8 + NEXT * 7, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "7") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "8") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "9") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);

                // The bottom row leaves column 7 empty, as the other layout does.
                TOP = s_Button_Top * 7 + s_Button_Height * 3;
                if (key.Key == "V") key.SetLocation(s_Margin_Left + s_Button_Left, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "W") key.SetLocation(s_Margin_Left + s_Button_Left * 2 + NEXT, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "X") key.SetLocation(s_Margin_Left + s_Button_Left * 3 + NEXT * 2, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "Y") key.SetLocation(s_Margin_Left + s_Button_Left * 4 + NEXT * 3, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "Z") key.SetLocation(s_Margin_Left + s_Button_Left * 5 + NEXT * 4, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "공백 Space") key.SetLocation(s_Margin_Left + s_Button_Left * 6 + NEXT * 5, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "-") key.SetLocation(s_Margin_Left + s_Button_Left * 7 + NEXT * 6, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == ".") key.SetLocation(s_Margin_Left + s_Button_Left * 9 + NEXT * 8, TOP, s_Button_Width, s_Button_Height);
                if (key.Key == "0") key.SetLocation(s_Margin_Left + s_Button_Left * 10 + NEXT * 9, TOP, s_Button_Width, s_Button_Height);

                if (key.Key == "엔터 Enter") key.SetLocation(s_Margin_Left + s_Button_Left * 11 + NEXT * 10, TOP, s_Button_Width, s_Button_Height);
            }

            // A single repaint after every key has moved.
            this.Refresh();
        }

        /// <summary>
        /// Exactly 42 slots, matching the keys initKeyList creates. The click and hover fields
        /// below store indices into this array.
        /// </summary>
        CKey[] s_KeyLists = new CKey[42];
        /// <summary>
        /// Index of the key held down. MouseDown sets it and MouseUp resets it to -1, which means
        /// none. Paint gives it priority over hover.
        /// </summary>
        int s_ClickKey_Index = -1;
        /// <summary>
        /// Last pressed index. It is kept through the MouseUp repaint so that pass still redraws
        /// the released key, then reset to -1.
        /// </summary>
        int s_ClickKey_Index_before = -1;
        /// <summary>
        /// Index of the key under the pointer, or -1 when the pointer is over no key.
        /// </summary>
        int s_OnKey_Index = -1;
        /// <summary>
        /// Last hovered index. It is kept until the repaint that follows the pointer leaving all
        /// keys.
        /// </summary>
        int s_OnKey_Index_before = -1;
        /// <summary>
        /// Vertical gap in pixels. Resize subtracts eight of them, two per row, from the height.
        /// </summary>
        int s_Button_Top = 6;
        /// <summary>
        /// Horizontal gap in pixels. Resize subtracts 22 of them, two per column, from the width.
        /// </summary>
        int s_Button_Left = 6;
        /// <summary>
        /// Width and height keep these defaults only until the first Resize replaces them.
        /// </summary>
        int s_Button_Width = 80;
        int s_Button_Height = 80;
        /// <summary>
        /// Left offset that centres the 11 columns. Resize computes it from the pixels left over
        /// after integer division.
        /// </summary>
        int s_Margin_Left = 0;

        /// <summary>
        /// InitializeComponent sets the size before it attaches the Resize handler, so initKeyList
        /// builds the keys with the default dimensions. They are re-laid out on the first Resize.
        /// </summary>
        public TKeyboard()
        {
            InitializeComponent();
            initKeyList();
        }

        /// <summary>
        /// Finds the first key, in array order, whose CheckClick accepts the point, applies it and
        /// stops. A press that hits no key changes nothing.
        /// </summary>
        private void TKeyboard_MouseDown(object sender, MouseEventArgs e)
        {
            if (s_KeyLists == null) return;

            for (int i = 0; i < s_KeyLists.Length; i++)
            {
                CKey key = s_KeyLists[i];

                if (key != null)
                {
                    if (key.CheckClick(e.X, e.Y))
                    {
                        // Special labels are matched first. Any other label, including letters,
                        // digits, '-' and '.', goes to the default branch and is inserted at the
                        // cursor.
                        switch (key.Key)
                        {
                            case "엔터 Enter":
                                // Enter only raises EnterKeyDown and leaves the value as it is.
                                if (enterKeyDown != null) enterKeyDown(sender, e);
                                break;
                            case "COPY":
                                Clipboard.SetDataObject(this.sValue);
                                break;
                            case "PASTE":
                                addValue(Clipboard.GetData(DataFormats.Text).ToString());
                                if (editValue != null) editValue(sender, e);
                                break;
                            // Each editing branch raises EditValue after the change, so handlers
                            // see the updated Value and cursor.
                            case "지움":
                                BackValue();
                                if (editValue != null) editValue(sender, e);
                                break;
                            case "공백 Space":
                                addValue(" ");
                                if (editValue != null) editValue(sender, e);
                                break;
                            case "삭제":
                                ClearValue();
                                if (editValue != null) editValue(sender, e);
                                break;
                            case "LEFT":
                                sCursorLoction--;
                                CursorSelectionLength = 0;
                                if (editValue != null) editValue(sender, e);
                                break;
                            case "RIGHT":
                                sCursorLoction++;
                                CursorSelectionLength = 0;
                                if (editValue != null) editValue(sender, e);
                                break;
                            default:
                                addValue(key.Key);
                                if (editValue != null) editValue(sender, e);
                                break;
                        }

                        // Both indices are set, so Paint draws this key pressed now and the
                        // MouseUp repaint can still find it.
                        s_ClickKey_Index = i;
                        s_ClickKey_Index_before = i;

                        // Refresh paints synchronously before returning, so the pressed look
                        // appears at once.
                        this.Refresh();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Releasing clears the pressed index. The order matters: Refresh runs Paint while
        /// s_ClickKey_Index_before still names the key, so that pass redraws it in hover or plain
        /// style, and only then is the index cleared.
        /// </summary>
        private void TKeyboard_MouseUp(object sender, MouseEventArgs e)
        {
            if (s_ClickKey_Index >= 0)
            {
                s_ClickKey_Index = -1;
                this.Refresh();
                s_ClickKey_Index_before = -1;
            }
        }

        /// <summary>
        /// Tracks which key is under the pointer and repaints only when that key changes.
        /// </summary>
        private void TKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            if (s_KeyLists == null) return;

            // Fast path: if the pointer is still on the current hover key, nothing changes. The
            // test is > 0, so hovering index 0 (the A key) takes the full scan below, which
            // reaches the same result.
            if (s_OnKey_Index > 0)
            {
                if (s_KeyLists[s_OnKey_Index].CheckClick(e.X, e.Y))
                {
                    return;
                }
            }

            // Scans in array order. The first hit becomes the hover key and triggers one repaint
            // if it differs from the previous one.
            for (int i = 0; i < s_KeyLists.Length; i++)
            {
                CKey key = s_KeyLists[i];

                if (key != null)
                {
                    if (key.CheckClick(e.X, e.Y))
                    {
                        if (s_OnKey_Index != i)
                        {
                            s_OnKey_Index = i;
                            s_OnKey_Index_before = i;
                            this.Refresh();
                        }
                        return;
                    }
                }
            }

            // Pointer over no key: clear the hover and repaint while s_OnKey_Index_before still
            // names the old key, so that pass draws it plain, then clear that index too.
            if (s_OnKey_Index != -1)
            {
                s_OnKey_Index = -1;
                this.Refresh();
                s_OnKey_Index_before = -1;
            }
        }

        /// <summary>
        /// Draws only one key per pass, picked by priority: the pressed key, then the hovered key,
        /// then the last pressed, then the last hovered. The rest of the surface is the control's
        /// background. ShowButton reads the live indices again to choose pressed, hover or plain
        /// style.
        /// </summary>
        private void TKeyboard_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (s_KeyLists != null)
            {
                if (s_ClickKey_Index >= 0)
                {
                    ShowButton(g, s_ClickKey_Index); return;
                }
                else if (s_OnKey_Index >= 0)
                {
                    ShowButton(g, s_OnKey_Index); return;
                }
                else if (s_ClickKey_Index_before >= 0)
                {
                    ShowButton(g, s_ClickKey_Index_before); return;
                }
                else if (s_OnKey_Index_before >= 0)
                {
                    ShowButton(g, s_OnKey_Index_before); return;
                }
            }
        }

        /// <summary>
        /// ShowButton builds each label font from this.Font.Name, so a repaint is enough to apply a
        /// new font face.
        /// </summary>
        private void TKeyboard_FontChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Fits 11 columns and 4 rows into the new size, with two gaps per key. At 987 by 414:
        /// height (414-48)/4 = 91, width (987-132)/11 = 77.
        /// </summary>
        private void TKeyboard_Resize(object sender, EventArgs e)
        {
            s_Button_Height = (this.Height - s_Button_Top * 8) / 4;
            s_Button_Width = (this.Width - s_Button_Left * 22) / 11;
            // The margin shares the pixels lost to integer division between both sides. Eleven
            // keys of 6+77+6 use 979 of 987 pixels, so the margin is 4 and A starts at x 10.
            s_Margin_Left = (this.Width - ((s_Button_Left + s_Button_Width + s_Button_Left) * 11)) / 2;
            // Rebuilds the grid from the new dimensions; ChangeKeylayout itself also repaints.
            ChangeKeylayout();
            this.Refresh();
        }

        /// <summary>
        /// Draws pStr in pRect at one of the ContentAlignment positions. It shifts a layout
        /// rectangle the size of pRect by margins computed from the measured text.
        /// </summary>
        private void DrawLabel(Graphics g, string pStr, Font pFont, Rectangle pRect, ContentAlignment pAlign, Brush pForeBrush)
        {
            // Extra inset applied in every case. At 0 the text is placed against the rectangle's
            // edges.
            int border = 0;

            RectangleF rF = new RectangleF();
            SizeF textSize = new SizeF();
            int leftMargin = 0;
            int topMargin = 0;

            switch (pAlign)
            {
                case ContentAlignment.TopLeft:
                    rF = new RectangleF(pRect.X + border, pRect.Y + border, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.TopCenter:
                    textSize = g.MeasureString(pStr, pFont);
                    // Half the spare width; negative when the text is wider than the rectangle.
                    leftMargin = (int)(pRect.Width / 2 - textSize.Width / 2f);
                    rF = new RectangleF(pRect.X + border + leftMargin, pRect.Y + border, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.TopRight:
                    textSize = g.MeasureString(pStr, pFont);
                    leftMargin = (int)(pRect.Width - textSize.Width);
                    rF = new RectangleF(pRect.X + border + leftMargin, pRect.Y + border, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    textSize = g.MeasureString(pStr, pFont);
                    topMargin = (int)((pRect.Height - textSize.Height) / 2f);
                    rF = new RectangleF(pRect.X + border, pRect.Y + border + topMargin, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    textSize = g.MeasureString(pStr, pFont);
                    leftMargin = (int)(pRect.Width / 2 - textSize.Width / 2f);
                    // When the text is wider than the key, DrawString wraps it within the
                    // rectangle's width, so the left margin is dropped and vertical centring
                    // assumes two lines. Example: for an 80-high key with text 30 high, one line
                    // gives top margin 25 and a wrapped label gives (80-60)/2 = 10.
                    if (leftMargin < 0)
                    {
                        leftMargin = 0;
                        topMargin = (int)((pRect.Height - textSize.Height * 2) / 2f);
                        // A label taller than the key starts at the top rather than above it.
                        if (topMargin < 0) topMargin = 0;
                    }
                    else
                    {
                        topMargin = (int)((pRect.Height - textSize.Height) / 2f);
                    }
                    // The rectangle keeps pRect's full size after shifting, so it reaches past
                    // pRect by the margins.
                    rF = new RectangleF(pRect.X + border + leftMargin, pRect.Y + border + topMargin, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    textSize = g.MeasureString(pStr, pFont);
                    leftMargin = (int)(pRect.Width - textSize.Width);
                    topMargin = (int)((pRect.Height - textSize.Height) / 2f);
                    rF = new RectangleF(pRect.X + border + leftMargin, pRect.Y + border + topMargin, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    textSize = g.MeasureString(pStr, pFont);
                    topMargin = (int)(pRect.Height - textSize.Height);
                    rF = new RectangleF(pRect.X + border, pRect.Y + border + topMargin, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    textSize = g.MeasureString(pStr, pFont);
                    leftMargin = (int)(pRect.Width / 2 - textSize.Width / 2f);
                    // Same two-line rule as MiddleCenter, anchored to the bottom edge.
                    if (leftMargin < 0)
                    {
                        leftMargin = 0;
                        topMargin = (int)(pRect.Height - textSize.Height * 2);
                        if (topMargin < 0) topMargin = 0;
                    }
                    else
                    {
                        topMargin = (int)(pRect.Height - textSize.Height);
                    }
                    rF = new RectangleF(pRect.X + border + leftMargin, pRect.Y + border + topMargin, pRect.Width, pRect.Height);
                    break;
                case ContentAlignment.BottomRight:
                    textSize = g.MeasureString(pStr, pFont);
                    leftMargin = (int)(pRect.Width - textSize.Width);
                    topMargin = (int)(pRect.Height - textSize.Height);
                    rF = new RectangleF(pRect.X + border + leftMargin, pRect.Y + border + topMargin, pRect.Width, pRect.Height);
                    break;
            }

            // One DrawString for every alignment, using the shifted layout rectangle.
            g.DrawString(pStr, pFont, pForeBrush, rF);
        }

        /// <summary>
        /// Draws the key at pKeyIndex as a framed button: a border of 3-pixel tiles, a two-band
        /// gradient fill and its centred label. The pressed, hover or plain images and colours come
        /// from the current click and hover indices.
        /// </summary>
        private void ShowButton(Graphics g, int pKeyIndex)
        {
            CKey key = s_KeyLists[pKeyIndex];
            if (key == null) return;

            int sX = key.Location.X;
            int sY = key.Location.Y;
            int sWidth = key.Size.Width;
            int sHeight = key.Size.Height;

            bool isClicked = false;
            bool isOn = false;

            // Pressed wins over hover when a key is both held down and under the pointer.
            if (s_ClickKey_Index == pKeyIndex)
                isClicked = true;

            if (s_OnKey_Index == pKeyIndex)
                isOn = true;

            // Border: corner tiles at the four corners and edge tiles repeated every 3 pixels
            // between them. Each of the three styles uses its own tile set.
            if (isClicked)
            {
                g.DrawImage(BranoVia.Properties.Resources.btn00r, sX, sY, 3, 3);
                // Edge tiles start 3 pixels in and stop before the far corner. When the inner
                // length is not a multiple of 3, the last tile overruns by up to 2 pixels.
                // Example: width 80 puts the last top tile at offset 75, covering 75 to 77, under
                // the corner at 77.
                for (int j = sX + 3; j < sX + sWidth - 3; j += 3)
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn10r, j, sY, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn12r, j, sY + sHeight - 3, 3, 3);
                }
                for (int j = sY + 3; j < sY + sHeight - 3; j += 3)
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn01r, sX, j, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn21r, sX + sWidth - 3, j, 3, 3);
                }
                // The remaining corners are drawn last, on top of any overrunning edge tile.
                g.DrawImage(BranoVia.Properties.Resources.btn20r, sX + sWidth - 3, sY, 3, 3);
                g.DrawImage(BranoVia.Properties.Resources.btn02r, sX, sY + sHeight - 3, 3, 3);
                g.DrawImage(BranoVia.Properties.Resources.btn22r, sX + sWidth - 3, sY + sHeight - 3, 3, 3);
            }
            else
            {
                if (isOn)
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn00o, sX, sY, 3, 3);
                    for (int j = sX + 3; j < sX + sWidth - 3; j += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn10o, j, sY, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn12o, j, sY + sHeight - 3, 3, 3);
                    }
                    for (int j = sY + 3; j < sY + sHeight - 3; j += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn01o, sX, j, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn21o, sX + sWidth - 3, j, 3, 3);
                    }
                    g.DrawImage(BranoVia.Properties.Resources.btn20o, sX + sWidth - 3, sY, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn02o, sX, sY + sHeight - 3, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn22o, sX + sWidth - 3, sY + sHeight - 3, 3, 3);
                }
                else
                {
                    g.DrawImage(BranoVia.Properties.Resources.btn00, sX, sY, 3, 3);
                    for (int j = sX + 3; j < sX + sWidth - 3; j += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn10, j, sY, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn12, j, sY + sHeight - 3, 3, 3);
                    }
                    for (int j = sY + 3; j < sY + sHeight - 3; j += 3)
                    {
                        g.DrawImage(BranoVia.Properties.Resources.btn01, sX, j, 3, 3);
                        g.DrawImage(BranoVia.Properties.Resources.btn21, sX + sWidth - 3, j, 3, 3);
                    }
                    g.DrawImage(BranoVia.Properties.Resources.btn20, sX + sWidth - 3, sY, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn02, sX, sY + sHeight - 3, 3, 3);
                    g.DrawImage(BranoVia.Properties.Resources.btn22, sX + sWidth - 3, sY + sHeight - 3, 3, 3);
                }
            }

            // Both insets are 0, so the fill spans the key minus the 3-pixel border on each side.
            int rightInset = 0;
            int leftInset = 0;

            if (isClicked)
            {
                // Pressed style splits the inner height roughly 60/40 into an upper and a lower
                // band. The division by 10 happens first: height 80 gives inner 74, upper 74/10*6
                // = 42 and lower 32.
                int shadowHeight = (sHeight - 6) / 10 * 6;
                int graybackHeight = (sHeight - 6) - shadowHeight;

                Rectangle rect01 = new Rectangle(sX + leftInset + 3, sY + 3, sWidth - leftInset - rightInset - 6, shadowHeight);
                Rectangle rect02 = new Rectangle(sX + leftInset + 3, sY + shadowHeight + 3, sWidth - leftInset - rightInset - 6, graybackHeight);
                // Each gradient is drawn only when its rectangle has positive size, because
                // LinearGradientBrush throws on an empty rectangle. A key no larger than its
                // border would produce one.
                if (rect01.Width > 0 && rect01.Height > 0)
                {
                    LinearGradientBrush brush01 = new LinearGradientBrush(rect01, Color.FromArgb(229, 244, 252), Color.FromArgb(196, 229, 246), 90f, true);
                    g.FillRectangle(brush01, rect01);
                }
                if (rect02.Width > 0 && rect02.Height > 0)
                {
                    LinearGradientBrush brush02 = new LinearGradientBrush(rect02, Color.FromArgb(152, 209, 239), Color.FromArgb(104, 179, 219), 90f, true);
                    g.FillRectangle(brush02, rect02);
                }

            }
            else
            {
                // Hover and plain styles split the inner height in half, with the lower band
                // taking any odd pixel; inner 73 gives 36 and 37.
                int halfHeight = (sHeight - 6) / 2;
                int graybackHeight = (sHeight - 6) - halfHeight;

                Rectangle rect01 = new Rectangle(sX + leftInset + 3, sY + 3, sWidth - leftInset - rightInset - 6, halfHeight);
                Rectangle rect02 = new Rectangle(sX + leftInset + 3, sY + halfHeight + 3, sWidth - leftInset - rightInset - 6, graybackHeight);
                if (isOn)
                {
                    if (rect01.Width > 0 && rect01.Height > 0)
                    {
                        LinearGradientBrush brush01 = new LinearGradientBrush(rect01, Color.FromArgb(232, 246, 253), Color.FromArgb(217, 240, 252), 90f, true);
                        g.FillRectangle(brush01, rect01);
                    }

                    if (rect02.Width > 0 && rect02.Height > 0)
                    {
                        LinearGradientBrush brush02 = new LinearGradientBrush(rect02, Color.FromArgb(190, 230, 253), Color.FromArgb(172, 220, 247), 90f, true);
                        g.FillRectangle(brush02, rect02);
                    }
                }
                else
                {
                    if (rect01.Width > 0 && rect01.Height > 0)
                    {
                        LinearGradientBrush brush01 = new LinearGradientBrush(rect01, Color.FromArgb(242, 242, 242), Color.FromArgb(235, 235, 235), 90f, true);
                        g.FillRectangle(brush01, rect01);
                    }

                    if (rect02.Width > 0 && rect02.Height > 0)
                    {
                        LinearGradientBrush brush02 = new LinearGradientBrush(rect02, Color.FromArgb(221, 221, 221), Color.FromArgb(207, 207, 207), 90f, true);
                        g.FillRectangle(brush02, rect02);
                    }
                }
            }

            // The label area is the whole key, border included.
            Rectangle r = new Rectangle(sX + leftInset, sY, sWidth - leftInset - rightInset, sHeight);
            if (r.Width > 0 && r.Height > 0)
            {
                Brush sBrush = Brushes.Red;
                // A gradient from ForeColor to itself paints the label in one solid colour.
                Brush brush = new LinearGradientBrush(r, key.ForeColor, key.ForeColor, 0f, true);
                // The label font takes the control's font name with the key's own size, always
                // bold, which is why FontChanged needs only a repaint.
                Font textFont = new Font(this.Font.Name, (float)key.FontSize, FontStyle.Bold);

                // Centred in the key. DrawLabel wraps a label wider than the key and centres it as
                // two lines.
                DrawLabel(g, key.Key, textFont, r, ContentAlignment.MiddleCenter, brush);
            }
        }
    }
}
