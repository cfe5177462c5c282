namespace BranoVia
{
    partial class TButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.Name = "TButton";
            this.Size = new System.Drawing.Size(110, 51);
            this.ForeColorChanged += new System.EventHandler(this.TButton_ForeColorChanged);
            this.MarginChanged += new System.EventHandler(this.TButton_MarginChanged);
            this.Click += new System.EventHandler(this.TButton_Click);
            this.PaddingChanged += new System.EventHandler(this.TButton_PaddingChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TButton_Paint);
            this.DoubleClick += new System.EventHandler(this.TButton_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.TButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.TButton_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TButton_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TButton_MouseUp);
            this.Resize += new System.EventHandler(this.TButton_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
