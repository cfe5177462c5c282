namespace BelviZo
{
	partial class FilesDownload
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.pgbFile = new System.Windows.Forms.ProgressBar();
			this.lblBytes = new System.Windows.Forms.Label();
			this.pgbTotal = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(416, 28);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "프로그램 업데이트 중입니다.";
			// 
			// lblFile
			// 
			this.lblFile.Font = new System.Drawing.Font("맑은 고딕", 9.75F);
			this.lblFile.Location = new System.Drawing.Point(12, 44);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(416, 22);
			this.lblFile.TabIndex = 1;
			this.lblFile.Text = "서버 연결 중...";
			// 
			// pgbFile
			// 
			this.pgbFile.Location = new System.Drawing.Point(12, 70);
			this.pgbFile.Name = "pgbFile";
			this.pgbFile.Size = new System.Drawing.Size(416, 22);
			this.pgbFile.TabIndex = 2;
			// 
			// lblBytes
			// 
			this.lblBytes.Font = new System.Drawing.Font("맑은 고딕", 9F);
			this.lblBytes.Location = new System.Drawing.Point(12, 96);
			this.lblBytes.Name = "lblBytes";
			this.lblBytes.Size = new System.Drawing.Size(416, 20);
			this.lblBytes.TabIndex = 3;
			this.lblBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pgbTotal
			// 
			this.pgbTotal.Location = new System.Drawing.Point(12, 122);
			this.pgbTotal.Name = "pgbTotal";
			this.pgbTotal.Size = new System.Drawing.Size(416, 14);
			this.pgbTotal.TabIndex = 4;
			// 
			// FilesDownload
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(440, 150);
			this.Controls.Add(this.pgbTotal);
			this.Controls.Add(this.lblBytes);
			this.Controls.Add(this.pgbFile);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilesDownload";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "파일 다운로드";
			this.Shown += new System.EventHandler(this.FilesDownload_Shown);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.ProgressBar pgbFile;
		private System.Windows.Forms.Label lblBytes;
		private System.Windows.Forms.ProgressBar pgbTotal;
	}
}
