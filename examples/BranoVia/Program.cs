/*
 * Builds one borderless touch demo window, 1260 by 880, in which each BranoVia control is created
 * in code and handed to Place for its position, size and parent. The handlers wired to the
 * controls' events all write through Status into lblStatus, so that label is the shared output for
 * every interaction. windowsForm1 fills the window behind the other controls, and its close event
 * closes the form. Main runs the message loop on this form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BranoVia;

namespace BranoViaExample
{
    /// <summary>
    /// One borderless window holding every BranoVia control; the status label at the bottom tells
    /// the last event. The title bar's X closes it.
    /// </summary>
    public class FormExample : Form
    {
        /// <summary>
        /// These four are fields because handlers and Status read them after the constructor
        /// returns; the other controls are locals captured by their own handlers.
        /// </summary>
        private WindowsForm windowsForm1 = new WindowsForm();
        private TLabel lblStatus = new TLabel();
        private TProgressBar tProgressBar1 = new TProgressBar();
        private TKeyboard tKeyboard1 = new TKeyboard();

        public FormExample()
        {
            // With no Windows border, the window is pinned to the screen's top-left corner and
            // sized by its client area. windowsForm1 supplies the caption and the close action
            // instead.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.ClientSize = new Size(1260, 880);
            windowsForm1.Caption = "BranoVia 터치 컨트롤 예제";
            windowsForm1.ForeColor = Color.White;
            windowsForm1.Font = new Font("맑은 고딕", 20F, FontStyle.Bold);
            windowsForm1.Dock = DockStyle.Fill;
            windowsForm1.CloseClick += delegate { this.Close(); };

            // Left column layout: captions sit at x 20 and are 120 wide, inputs sit at x 145 and
            // are 195 wide, and each input shares its row's y with its caption.
            AddLabel("작업장", 20, 60, 120);
            TCombo tCombo1 = new TCombo();
            DataTable dt = new DataTable();
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            dt.Rows.Add("WC10", "가공 1라인");
            dt.Rows.Add("WC20", "조립 2라인");
            dt.Rows.Add("WC30", "검사실");
            tCombo1.DataSource = dt;
            tCombo1.ValueMember = "code";
            tCombo1.DisplayMember = "name";
            tCombo1.ValueCaption = "작업장";
            tCombo1.DisplayCaption = "작업장명";
            tCombo1.Caption = "작업장 검색";
            Place(tCombo1, 145, 60, 195, 36);

            TCheckBox tCheckBox1 = new TCheckBox();
            tCheckBox1.Caption = "자동조회";
            tCheckBox1.CheckedChange += delegate { Status("자동조회: " + tCheckBox1.ValueChar); };
            Place(tCheckBox1, 20, 105, 200, 37);

            AddLabel("수량", 20, 150, 120);
            TNumericUpDown tNumericUpDown1 = new TNumericUpDown();
            tNumericUpDown1.Maximum = 100;
            tNumericUpDown1.Increment = 5;
            // Value is assigned as text here; Maximum 100 and Increment 5 bound it and set its
            // step.
            tNumericUpDown1.Value = "10";
            tNumericUpDown1.ValueChanged += delegate { Status("수량: " + tNumericUpDown1.Value); };
            Place(tNumericUpDown1, 145, 150, 195, 49);

            AddOpenCombo("품목명", TOpenCombo.DefaultPopupType.TEXT, 210);
            AddOpenCombo("불량수", TOpenCombo.DefaultPopupType.NUMERIC, 255);

            tProgressBar1.Value = 30;
            Place(tProgressBar1, 20, 305, 320, 30);

            TButton tButton1 = AddButton("진행 +10", 20, 345);
            tButton1.ButtonClick += delegate
            {
                // Steps by ten and wraps: from 30 it reads 40, 50 and so on up to 100, and the
                // next click sets 0 instead of 110.
                tProgressBar1.Value = tProgressBar1.Value >= 100 ? 0 : tProgressBar1.Value + 10;
                Status("진행: " + tProgressBar1.Value + " / " + tProgressBar1.ValueMax);
            };
            TButton tButton2 = AddButton("텍스트 입력", 185, 345);
            tButton2.ButtonClick += delegate
            {
                // The editor opens with the current status text and is disposed when the block
                // ends; the status changes only when the dialog returns OK.
                using (frmEditText f = new frmEditText())
                {
                    f.Caption = "메모 입력";
                    f.Value = lblStatus.Value;
                    if (f.ShowDialog(this) == DialogResult.OK) Status(f.Value);
                }
            };

            // Middle and right columns: the calendar spans x 360 to 920 and the time dial x 940 to
            // 1240. The keyboard and the status label share the lower band from y 470 to 860, all
            // inside the 1260 by 880 client area with 20-pixel margins.
            TCalendar tCalendar1 = new TCalendar();
            tCalendar1.DateSelected += delegate { Status("선택일: " + tCalendar1.Value.ToString("yyyy-MM-dd")); };
            Place(tCalendar1, 360, 60, 560, 400);

            TTimeRound tTimeRound1 = new TTimeRound();
            tTimeRound1.Value = "8:30";
            tTimeRound1.ValueChanged += delegate { Status("시간: " + tTimeRound1.Value); };
            Place(tTimeRound1, 940, 60, 300, 330);

            tKeyboard1.EditValue += delegate { Status("키보드: " + tKeyboard1.Value); };
            tKeyboard1.EnterKeyDown += delegate { Status("엔터: " + tKeyboard1.Value); };
            Place(tKeyboard1, 20, 470, 987, 390);

            lblStatus.BorderTop = lblStatus.BorderLeft = lblStatus.BorderRight = lblStatus.BorderBottom = true;
            lblStatus.BorderBackColor = Color.White;
            Place(lblStatus, 1020, 470, 220, 390);
            Status("준비");
            // Added after every placed control, so in WinForms z-order it lies behind them and its
            // fill dock does not cover them.
            this.Controls.Add(windowsForm1);
        }

        /// <summary>
        /// Every handler reports through here, so lblStatus always shows the text of the most
        /// recent event.
        /// </summary>
        private void Status(string pText)
        {
            lblStatus.Value = pText;
        }

        /// <summary>
        /// Coordinates are in the form's client area, and the control goes straight into the form's
        /// Controls, not into windowsForm1.
        /// </summary>
        private void Place(Control pControl, int pX, int pY, int pWidth, int pHeight)
        {
            pControl.Location = new Point(pX, pY);
            pControl.Size = new Size(pWidth, pHeight);
            this.Controls.Add(pControl);
        }

        private void AddLabel(string pCaption, int pX, int pY, int pWidth)
        {
            TLabel lbl = new TLabel();
            lbl.Value = pCaption;
            lbl.BorderTop = lbl.BorderLeft = lbl.BorderRight = lbl.BorderBottom = true;
            lbl.BorderBackColor = Color.FromArgb(251, 230, 229);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            Place(lbl, pX, pY, pWidth, 36);
        }

        /// <summary>
        /// A labelled TOpenCombo whose own popup (text or number) gives the value.
        /// </summary>
        private void AddOpenCombo(string pCaption, string pPopup, int pY)
        {
            // The caption label and the combo share row pY; the combo is one pixel shorter than
            // the label (35 against 36).
            AddLabel(pCaption, 20, pY, 120);
            TOpenCombo combo = new TOpenCombo();
            combo.DefaultPopup = pPopup;
            combo.Caption = pCaption + " 입력";
            // Each call captures its own pCaption and combo, so the two open combos report under
            // their own captions.
            combo.EnterKeyDown += delegate { Status(pCaption + ": " + combo.Value); };
            Place(combo, 145, pY, 195, 35);
        }

        private TButton AddButton(string pCaption, int pX, int pY)
        {
            TButton btn = new TButton();
            btn.Caption = pCaption;
            Place(btn, pX, pY, 155, 51);
            return btn;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, which STAThread gives
        /// Main.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormExample());
        }
    }
}
