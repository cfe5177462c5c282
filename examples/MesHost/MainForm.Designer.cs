namespace MesHost
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.pnl_Tool = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_WK_ORD_NO = new System.Windows.Forms.Label();
            this.txt_WK_ORD_NO = new System.Windows.Forms.TextBox();
            this.btn_WorkOrder = new System.Windows.Forms.Button();
            this.lbl_Result = new System.Windows.Forms.Label();
            this.tab_Screens = new System.Windows.Forms.TabControl();
            this.pnl_Tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Tool
            // 
            this.pnl_Tool.Controls.Add(this.lbl_WK_ORD_NO);
            this.pnl_Tool.Controls.Add(this.txt_WK_ORD_NO);
            this.pnl_Tool.Controls.Add(this.btn_WorkOrder);
            this.pnl_Tool.Controls.Add(this.lbl_Result);
            this.pnl_Tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Tool.Name = "pnl_Tool";
            this.pnl_Tool.Padding = new System.Windows.Forms.Padding(4);
            this.pnl_Tool.Size = new System.Drawing.Size(1024, 46);
            // 
            // lbl_WK_ORD_NO
            // 
            this.lbl_WK_ORD_NO.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.lbl_WK_ORD_NO.Name = "lbl_WK_ORD_NO";
            this.lbl_WK_ORD_NO.Size = new System.Drawing.Size(100, 24);
            this.lbl_WK_ORD_NO.Text = "작업지시번호";
            // 
            // txt_WK_ORD_NO
            // 
            this.txt_WK_ORD_NO.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txt_WK_ORD_NO.Name = "txt_WK_ORD_NO";
            this.txt_WK_ORD_NO.Size = new System.Drawing.Size(160, 24);
            this.txt_WK_ORD_NO.TabIndex = 0;
            // 
            // btn_WorkOrder
            // 
            this.btn_WorkOrder.Name = "btn_WorkOrder";
            this.btn_WorkOrder.Size = new System.Drawing.Size(130, 32);
            this.btn_WorkOrder.TabIndex = 1;
            this.btn_WorkOrder.Text = "작업지시 정보";
            this.btn_WorkOrder.Click += new System.EventHandler(this.btn_WorkOrder_Click);
            // 
            // lbl_Result
            // 
            this.lbl_Result.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.lbl_Result.Name = "lbl_Result";
            this.lbl_Result.Size = new System.Drawing.Size(220, 24);
            this.lbl_Result.Text = "";
            // 
            // tab_Screens
            // 
            this.tab_Screens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Screens.Name = "tab_Screens";
            this.tab_Screens.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AcceptButton = this.btn_WorkOrder;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.tab_Screens);
            this.Controls.Add(this.pnl_Tool);
            this.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MES";
            this.pnl_Tool.ResumeLayout(false);
            this.pnl_Tool.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnl_Tool;
        private System.Windows.Forms.Label lbl_WK_ORD_NO;
        private System.Windows.Forms.TextBox txt_WK_ORD_NO;
        private System.Windows.Forms.Button btn_WorkOrder;
        private System.Windows.Forms.Label lbl_Result;
        private System.Windows.Forms.TabControl tab_Screens;
    }
}
