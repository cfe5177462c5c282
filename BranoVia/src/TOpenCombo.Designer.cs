using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoVia {
    partial class TOpenCombo {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TOpenCombo));
            this.Panel1 = new TableLayoutPanel();
            this.PanelMargin = new Panel();
            this.textBox1 = new TextBox();
            this.button1 = new TButton();
            this.Panel1.SuspendLayout();
            this.PanelMargin.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = SystemColors.ActiveBorder;
            this.Panel1.ColumnCount = 2;
            this.Panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.Panel1.Controls.Add(this.PanelMargin, 0, 0);
            this.Panel1.Controls.Add(this.button1, 1, 0);
            this.Panel1.Dock = DockStyle.Fill;
            this.Panel1.Location = new Point(0, 0);
            this.Panel1.Margin = new Padding(0);
            this.Panel1.Name = "Panel1";
            this.Panel1.RowCount = 1;
            this.Panel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Panel1.Size = new Size(180, 35);
            this.Panel1.TabIndex = 2;
            // 
            // PanelMargin
            // 
            this.PanelMargin.BackColor = SystemColors.Window;
            this.PanelMargin.Controls.Add(this.textBox1);
            this.PanelMargin.Dock = DockStyle.Fill;
            this.PanelMargin.Location = new Point(2, 2);
            this.PanelMargin.Margin = new Padding(2);
            this.PanelMargin.Name = "PanelMargin";
            this.PanelMargin.Size = new Size(140, 31);
            this.PanelMargin.TabIndex = 9;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Font = new Font("맑은 고딕", 14.25F);
            this.textBox1.Location = new Point(2, 2);
            this.textBox1.Margin = new Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(129, 26);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            this.button1.BackgroundImage = ((Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BorderBackColor = SystemColors.Control;
            this.button1.BorderBottom = true;
            this.button1.BorderColor = SystemColors.Control;
            this.button1.BorderLeft = true;
            this.button1.BorderRight = true;
            this.button1.BorderTop = true;
            this.button1.BorderWidth = 0;
            this.button1.ButtonSelected = false;
            this.button1.Caption = "";
            this.button1.Dock = DockStyle.Fill;
            this.button1.Font = new Font("맑은 고딕", 14.25F);
            this.button1.FontSize = 14.25F;
            this.button1.FontStyle = FontStyle.Regular;
            this.button1.ForeColor = Color.Black;
            this.button1.IConImage1 = null;
            this.button1.IConImage2 = null;
            this.button1.IConViewFlag = false;
            this.button1.ImageButton = ((Image)(resources.GetObject("button1.ImageButton")));
            this.button1.ImageButtonViewFlag = false;
            this.button1.Location = new Point(145, 1);
            this.button1.Margin = new Padding(1);
            this.button1.Name = "button1";
            this.button1.Padding = new Padding(1);
            this.button1.SelectedWidth = 3;
            this.button1.Size = new Size(34, 33);
            this.button1.TabIndex = 8;
            this.button1.TabStop = false;
            this.button1.TextAlign = ContentAlignment.MiddleCenter;
            this.button1.ButtonClick += new EventHandler(this.button1_ButtonClick);
            // 
            // TOpenCombo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.Panel1);
            this.Name = "TOpenCombo";
            this.Size = new Size(180, 35);
            this.BackColorChanged += new EventHandler(this.TOpenCombo_BackColorChanged);
            this.ForeColorChanged += new EventHandler(this.TOpenCombo_ForeColorChanged);
            this.Enter += new EventHandler(this.TOpenCombo_Enter);
            this.Leave += new EventHandler(this.TOpenCombo_Leave);
            this.Resize += new EventHandler(this.TOpenCombo_Resize);
            this.Panel1.ResumeLayout(false);
            this.PanelMargin.ResumeLayout(false);
            this.PanelMargin.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel Panel1;
        private TButton button1;
        private Panel PanelMargin;
        private TextBox textBox1;
    }
}
