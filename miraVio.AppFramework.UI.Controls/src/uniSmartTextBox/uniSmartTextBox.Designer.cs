namespace uniSmartTextBox
{
    partial class uniSmartTextBox
    {
        /// <summary>
        /// 设计器必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn = new Infragistics.Win.Misc.UltraButton();
            this.lst = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt)).BeginInit();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.Location = new System.Drawing.Point(0, 0);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(136, 21);
            this.txt.TabIndex = 0;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt.MouseHover += new System.EventHandler(this.txt_MouseHover);
            // 
            // btn
            // 
            this.btn.Location = new System.Drawing.Point(135, -1);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(29, 23);
            this.btn.TabIndex = 1;
            this.btn.Click += new System.EventHandler(this.btn_Click);
            // 
            // lst
            // 
            this.lst.FormattingEnabled = true;
            this.lst.ItemHeight = 12;
            this.lst.Location = new System.Drawing.Point(0, 20);
            this.lst.Name = "lst";
            this.lst.Size = new System.Drawing.Size(136, 136);
            this.lst.TabIndex = 2;
            this.lst.Visible = false;
            this.lst.VisibleChanged += new System.EventHandler(this.lst_VisibleChanged);
            this.lst.SelectedIndexChanged += new System.EventHandler(this.lst_SelectedIndexChanged);
            this.lst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lst_KeyDown);
            this.lst.Click += new System.EventHandler(this.lst_Click);
            // 
            // uniSmartTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lst);
            this.Controls.Add(this.btn);
            this.Controls.Add(this.txt);
            this.MinimumSize = new System.Drawing.Size(117, 21);
            this.Name = "uniSmartTextBox";
            this.Size = new System.Drawing.Size(161, 21);
            this.Leave += new System.EventHandler(this.uniSmartTextBox_Leave);
            this.Resize += new System.EventHandler(this.uniSmartTextBox_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.txt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt;
        private Infragistics.Win.Misc.UltraButton btn;
        private System.Windows.Forms.ListBox lst;
    }
}
