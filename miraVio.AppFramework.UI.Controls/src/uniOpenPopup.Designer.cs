using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Win;
using System.Drawing;

using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using enumDef= miraVio.AppFramework.UI.Variables.enumDef;


namespace miraVio.AppFramework.UI.Controls
{    
    public partial class uniOpenPopup : UserControl, miraVio.AppFramework.UI.Controls.uniControls.IUniInputControl, miraVio.AppFramework.UI.Controls.uniControls.IOpenPopup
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.uniButton_OpenPopup = new System.Windows.Forms.Button();
            this.uniTextBox_Name = new uniTextBox(this.components);
            this.uniTextBox_Code = new uniTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Code)).BeginInit();
            this.SuspendLayout();
            // 
            // uniButton_OpenPopup
            // 
            this.uniButton_OpenPopup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uniButton_OpenPopup.BackgroundImage = miraVio.AppFramework.UI.Controls.Properties.Resources.uniOpenPopupButton_Default;
            this.uniButton_OpenPopup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.uniButton_OpenPopup.FlatAppearance.BorderSize = 0;
            this.uniButton_OpenPopup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uniButton_OpenPopup.Location = new System.Drawing.Point(100, 0);
            this.uniButton_OpenPopup.Margin = new System.Windows.Forms.Padding(0);
            this.uniButton_OpenPopup.Name = "uniButton_OpenPopup";
            this.uniButton_OpenPopup.Size = new System.Drawing.Size(21, 21);
            this.uniButton_OpenPopup.TabIndex = 3;
            this.uniButton_OpenPopup.TabStop = false;
            this.uniButton_OpenPopup.UseVisualStyleBackColor = true;
            this.uniButton_OpenPopup.Click += new System.EventHandler(this.uniButton_Click);
            // 
            // uniTextBox_Name
            // 
            this.uniTextBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Name.Appearance = appearance1;
            this.uniTextBox_Name.AutoSize = false;
            this.uniTextBox_Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Name.FieldType = enumDef.FieldType.Default;
            this.uniTextBox_Name.Location = new System.Drawing.Point(121, 0);
            this.uniTextBox_Name.LockedField = false;
            this.uniTextBox_Name.Margin = new System.Windows.Forms.Padding(0);
            this.uniTextBox_Name.MaxLength = 10;
            this.uniTextBox_Name.Name = "uniTextBox_Name";
            this.uniTextBox_Name.QueryIfEnterKeyPressed = true;
            this.uniTextBox_Name.ReadOnly = true;
            this.uniTextBox_Name.RequiredField = false;
            this.uniTextBox_Name.Size = new System.Drawing.Size(100, 21);
            this.uniTextBox_Name.Style = TextBox_Style.Default;
            this.uniTextBox_Name.StyleSetName = "Lock";
            this.uniTextBox_Name.TabIndex = 0;
            this.uniTextBox_Name.Text = "1234567890";
            this.uniTextBox_Name.uniALT = null;
            this.uniTextBox_Name.uniCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.uniTextBox_Name.UseDynamicFormat = false;
            this.uniTextBox_Name.WordWrap = false;
            this.uniTextBox_Name.AfterExitEditMode += new System.EventHandler(this.Code_OnBlur);
            // 
            // uniTextBox_Code
            // 
            this.uniTextBox_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Code.Appearance = appearance2;
            this.uniTextBox_Code.AutoSize = false;
            this.uniTextBox_Code.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uniTextBox_Code.FieldType = enumDef.FieldType.Default;
            this.uniTextBox_Code.Location = new System.Drawing.Point(0, 0);
            this.uniTextBox_Code.LockedField = false;
            this.uniTextBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.uniTextBox_Code.MaxLength = 10;
            this.uniTextBox_Code.Name = "uniTextBox_Code";
            this.uniTextBox_Code.QueryIfEnterKeyPressed = true;
            this.uniTextBox_Code.RequiredField = false;
            this.uniTextBox_Code.Size = new System.Drawing.Size(100, 21);
            this.uniTextBox_Code.Style = TextBox_Style.Default;
            this.uniTextBox_Code.StyleSetName = "Default";
            this.uniTextBox_Code.TabIndex = 0;
            this.uniTextBox_Code.Text = "1234567890";
            this.uniTextBox_Code.uniALT = null;
            this.uniTextBox_Code.uniCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.uniTextBox_Code.UseDynamicFormat = false;
            this.uniTextBox_Code.WordWrap = false;
            this.uniTextBox_Code.AfterExitEditMode += new System.EventHandler(this.Code_OnBlur);
            this.uniTextBox_Code.uniValueChanged += new ValueChangedEventHandler(this.uniTextBox_Code_uniValueChanged);
            this.uniTextBox_Code.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uniTextBox_Code_KeyUp);
            // 
            // uniOpenPopup
            // 
            this.Controls.Add(this.uniButton_OpenPopup);
            this.Controls.Add(this.uniTextBox_Name);
            this.Controls.Add(this.uniTextBox_Code);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uniOpenPopup";
            this.Size = new System.Drawing.Size(221, 21);
            this.Load += new System.EventHandler(this.uniOpenPopup_Load);
            this.Resize += new System.EventHandler(this.uniOpenPopup_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uniTextBox_Code)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Button uniButton_OpenPopup;
        public uniTextBox uniTextBox_Code;
        public uniTextBox uniTextBox_Name;
    }
}
