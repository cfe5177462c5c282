/*
 * Combines two uniDateTime editors and a "~" label into one date-range input. Shared settings
 * (Style, DateType, LockedField, RequiredField) are forwarded to both editors, while value, field
 * type and alt text are exposed per editor. uni_Init registers the control with a view and files
 * it as a condition or data input according to the panels above it. Dirty tracking compares both
 * current values, as strings, against snapshots that uni_TakeVirgin must take first. Generic
 * access goes through IValueEntry, whose indices 0 to 3 pick the Value or DateTime of the from or
 * to editor.
 */
namespace miraVio.AppFramework.UI.Controls
{
	using System;

	public class uniDateTerm : System.Windows.Forms.UserControl, uniControls.IUniInputControl, uniControls.IUniControl, uniControls.IValueEntry
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// When true, pressing Tab from an edited, focused from-editor copies its value into the
		/// to-editor (see ProcessCmdKey).
		/// </summary>
		private bool _TabSameValue = false;

		public bool uniTabSameValue
		{
			get
			{
				return this._TabSameValue;
			}
			set
			{
				this._TabSameValue = value;
			}
		}


		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(true)
		]
		public string uniFromALT
		{
			get
			{
				return this.uniDateTimeF.uniALT;
			}
			set
			{
				this.uniDateTimeF.uniALT = value ;
			}
		}

		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(true)
		]
		public string uniToALT
		{
			get
			{
				return this.uniDateTimeT.uniALT;
			}
			set
			{
				this.uniDateTimeT.uniALT = value ;
			}
		}
		
		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(true)
		]
		public miraVio.AppFramework.UI.Variables.enumDef.FieldType FieldTypeFrom
		{
			get
			{
				return this.uniDateTimeF.FieldType;
			}
			set
			{
				this.uniDateTimeF.FieldType = value;
			}
		}
		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(true)
		]
		public miraVio.AppFramework.UI.Variables.enumDef.FieldType FieldTypeTo
		{
			get
			{
				return this.uniDateTimeT.FieldType;
			}
			set
			{
				this.uniDateTimeT.FieldType = value;
			}
		}

		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(false)
		]
		public bool LockedField
		{
			// Write-only: there is no getter, so the lock state has to be read from the editors
			// themselves.
			set
			{
				this.uniDateTimeF.LockedField = value;
				this.uniDateTimeT.LockedField = value;
			}
		}

		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(false)
		]
		public bool RequiredField
		{
			// Write-only like LockedField; both editors always receive the same required flag.
			set
			{
				this.uniDateTimeF.RequiredField = value;
				this.uniDateTimeT.RequiredField = value;
			}
		}

		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(false)
		]
		public System.DateTime uniFromValue
		{
			get
			{
				return this.uniDateTimeF.uniValue;

			}
			set
			{
				this.uniDateTimeF.uniValue = value;
			}
		}

		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(false)
		]
		public System.DateTime uniToValue
		{
			get
			{
				return this.uniDateTimeT.uniValue;
			}
			set
			{
				this.uniDateTimeT.uniValue = value;
			}
		}

		/// <summary>
		/// 상단/하단/없음을 표시
		/// </summary>
		/// 
		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(true)
		]
		public DateTime_Style Style
		{
			// Reads only the from-editor, which matches the to-editor as long as the style is set
			// through this property.
			get
			{
				return uniDateTimeF.Style;
			}

			set
			{
				uniDateTimeF.Style = value;	
				uniDateTimeT.Style = value;	

				// Runs after both editors take the new style so the outer size is recomputed last.
				resizeUserControl();
			}
		}

		/// <summary>
		/// 입력 Mask 가 saledate인지 issuedate인지를 설정한다.
		/// </summary>
		/// 
		[
		System.ComponentModel.Description(""),
		System.ComponentModel.Category("miraVio"),
		System.ComponentModel.Browsable(true)
		]
		public miraVio.AppFramework.UI.Variables.enumDef.DateType DateType
		{
			// Reads only the from-editor; the setter keeps both editors in step.
			get
			{
				return uniDateTimeF.DateType;
			}
			set
			{
				uniDateTimeF.DateType = value;
				uniDateTimeT.DateType = value;
			}
		}

		private uniControls.IUniViewControl _view = null;

		/// <summary>
		/// Bitmask of the operations this control takes part in, changed by uni_AddOperation and
		/// uni_RemoveOperation and tested by uni_ParticipateIn.
		/// </summary>
		private int _operationBits = 0;
		/// <summary>
		/// Snapshot of the from value as a string; it stays null until uni_TakeVirgin runs, which
		/// keeps uni_IsDirty false.
		/// </summary>
		private string _orgValueFrom = null;
		private string _orgValueTo = null;
		private uniLabel uniLabel1;
		public uniDateTime uniDateTimeF;
		public uniDateTime uniDateTimeT;
		/// <summary>
		/// Fixed height used for every size this control sets, at run time and at design time.
		/// </summary>
		private int controlHeigth = 21;
		/// <summary>
		/// Horizontal gap added once, between the from-editor and the label.
		/// </summary>
		private int space = 4;

		public uniDateTerm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			uniControlInitProperty();
		}

		private void uniControlInitProperty()
		{
			this.Margin = new System.Windows.Forms.Padding(0);

			// Only the designer gets the default 221 by controlHeigth size here.
			if (this.DesignMode)
			{
				this.Size = new System.Drawing.Size(221, controlHeigth);												
			}

			this.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Padding = new System.Windows.Forms.Padding(0);
		}
		private void resizeUserControl()
		{
			// The width is reset to 221 first; outside the designer the method stops here, leaving
			// the children where InitializeComponent placed them.
			this.Size = new System.Drawing.Size(221, controlHeigth);

			if (!this.DesignMode)
				return;

			// With the designer sizes the width is 100 + 100 + 21 + 4 = 225, the label sits at
			// x=104, the to-editor at x=125, and all three sit at y=2.
			this.Size = new System.Drawing.Size(this.uniDateTimeF.Size.Width +
					this.uniDateTimeT.Size.Width + this.uniLabel1.Size.Width + this.space, controlHeigth);

			this.uniDateTimeF.Location = new System.Drawing.Point(0, 2);
			this.uniLabel1.Location = new System.Drawing.Point(this.uniDateTimeF.Size.Width + this.space, 2);
			this.uniDateTimeT.Location = new System.Drawing.Point(this.uniDateTimeF.Size.Width + this.uniLabel1.Size.Width + this.space, 2);
		}



		/// <summary>
		/// Each pass climbs one parent and, if that is not a panel, one more. Climbing continues
		/// through panels of other types, so the result is only ever Condition or NULL.
		/// </summary>
		miraVio.AppFramework.UI.Variables.enumDef.PanelType GetAttachedPaneltype()
		{
			System.Windows.Forms.Control control = this;

			uniControls.IUniPanelControl uniPanelControl;

			do
			{
				control = control.Parent;
				uniPanelControl = control as uniControls.IUniPanelControl;
				if (uniPanelControl == null)
				{
					control = control.Parent;
					uniPanelControl = control as uniControls.IUniPanelControl;
				}
			} while (control != null && uniPanelControl != null && uniPanelControl.PanelType != miraVio.AppFramework.UI.Variables.enumDef.PanelType.Condition);

			if (uniPanelControl != null)
				return uniPanelControl.PanelType;
			else
				return miraVio.AppFramework.UI.Variables.enumDef.PanelType.NULL;
		}

		#region from IUniInputControl

		bool uniControls.IUniInputControl.uni_IsDirty
		{
			get{
				// A missing snapshot for either end means nothing is treated as dirty.
				if (this._orgValueFrom == null)
					return false;
				if (this._orgValueTo == null)
					return false;

				// Compares DateTime.ToString() output, so a change in either editor marks the
				// whole control dirty.
				return !(this._orgValueFrom.Equals(this.uniDateTimeF.uniValue.ToString()) && this._orgValueTo.Equals(this.uniDateTimeT.uniValue.ToString()));
			}
		}


		void uniControls.IUniInputControl.uni_TakeVirgin()
		{
			this._orgValueFrom = this.uniDateTimeF.uniValue.ToString();
			this._orgValueTo = this.uniDateTimeT.uniValue.ToString();
		}
		#endregion

		#region from IUniControl

		void uniControls.IUniControl.uni_Init(uniControls.IUniViewControl view)
		{
			this._view = view;
			// The control is always added to AllControls, and then to exactly one of the two input
			// lists.
			this._view.AllControls.Add(this);

			if (this.GetAttachedPaneltype() == miraVio.AppFramework.UI.Variables.enumDef.PanelType.Condition)
				this._view.AllConditionInputControls.Add(this);
			else
				this._view.AllDataInputControls.Add(this);
			
			//SetView
			this.uniDateTimeF.SetView(this._view);
			// Both inner editors receive the same view as this composite.
			this.uniDateTimeT.SetView(this._view);
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// The copy needs all of these: Tab, the from-editor focused and dirty, and
			// uniTabSameValue set. The copy happens before the base call, so the to-editor already
			// holds the value when focus moves.
			if (	keyData == System.Windows.Forms.Keys.Tab && 
				this.uniDateTimeF.uni_IsDirty == true &&
				this.uniDateTimeF.Focused == true &&
				this.uniTabSameValue == true)
			{
				this.uniDateTimeT.uniValue = this.uniDateTimeF.uniValue;
			}
			// The base call still runs, so Tab keeps its normal focus behaviour.
			return base.ProcessCmdKey (ref msg, keyData);
		}

		void uniControls.IUniControl.uni_Load()
		{
		}

		#endregion

		public bool uni_ParticipateIn(int bits)
		{
			// True when the two masks share a bit; for example, stored 0b0101 with 0b0100 gives 4
			// (true), and with 0b0010 gives 0 (false).
			return (this._operationBits & bits) > 0;
		}
		public void uni_AddOperation(int bits)
		{
			this._operationBits |= bits;
		}
		public void uni_RemoveOperation(int bits)
		{
			// Clears only the given bits; for example, 0b0111 minus 0b0010 leaves 0b0101.
			this._operationBits = this._operationBits & (~bits);
		}


		public uniControls.UniCntrolType uni_GetControlType()
		{
			// Reports this control as a composite input control rather than as a single editor.
			return uniControls.UniCntrolType.InputComposite;
		}

		public uniControls.IValueEntry uni_GetValueEntry()
		{
			// The control serves as its own value entry, using the indices listed in
			// PropertyNames.
			return this;
		}


		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.uniLabel1 = new uniLabel(this.components);
			this.uniDateTimeT = new uniDateTime(this.components);
			this.uniDateTimeF = new uniDateTime(this.components);
			((System.ComponentModel.ISupportInitialize)(this.uniDateTimeT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uniDateTimeF)).BeginInit();
			this.SuspendLayout();
			// 
			// uniLabel1
			// 
			appearance1.TextHAlignAsString = "Center";
			appearance1.TextVAlignAsString = "Middle";
			this.uniLabel1.Appearance = appearance1;
			appearance2.TextHAlignAsString = "Center";
			appearance2.TextVAlignAsString = "Middle";
			this.uniLabel1.HotTrackAppearance = appearance2;
			this.uniLabel1.LabelType = miraVio.AppFramework.UI.Variables.enumDef.LabelType.InitialCaption;
			this.uniLabel1.Location = new System.Drawing.Point(100, 0);
			this.uniLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.uniLabel1.Name = "uniLabel1";
			this.uniLabel1.Size = new System.Drawing.Size(21, 21);
			this.uniLabel1.StyleSetName = "uniLabel_NoStyle";
			this.uniLabel1.TabIndex = 2;
			this.uniLabel1.Text = "~";
			this.uniLabel1.UseAppStyling = false;
			this.uniLabel1.UseMnemonic = false;
            
			// 
			// uniDateTimeT
			// 
			this.uniDateTimeT.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			appearance3.TextHAlignAsString = "Center";
			this.uniDateTimeT.Appearance = appearance3;
			this.uniDateTimeT.AutoSize = false;
			this.uniDateTimeT.DateTime = new System.DateTime(2007, 8, 18, 0, 0, 0, 0);
			this.uniDateTimeT.DateType = miraVio.AppFramework.UI.Variables.enumDef.DateType.NULL;
			this.uniDateTimeT.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.uniDateTimeT.FieldType = miraVio.AppFramework.UI.Variables.enumDef.FieldType.General;
			this.uniDateTimeT.Location = new System.Drawing.Point(121, 0);
			this.uniDateTimeT.LockedField = false;
			this.uniDateTimeT.Margin = new System.Windows.Forms.Padding(0);
			this.uniDateTimeT.MaxDate = new System.DateTime(9998, 1, 1, 0, 0, 0, 0);
			this.uniDateTimeT.Name = "uniDateTimeT";
			this.uniDateTimeT.RequiredField = false;
			this.uniDateTimeT.Size = new System.Drawing.Size(100, 21);
			this.uniDateTimeT.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.uniDateTimeT.Style = miraVio.AppFramework.UI.Controls.DateTime_Style.Default;
			this.uniDateTimeT.StyleSetName = "Default";
			this.uniDateTimeT.TabIndex = 1;
			this.uniDateTimeT.uniALT = null;
			this.uniDateTimeT.uniValue = new System.DateTime(2007, 8, 18, 0, 0, 0, 0);
			this.uniDateTimeT.Value = new System.DateTime(2007, 8, 18, 0, 0, 0, 0);
			// 
			// uniDateTimeF
			// 
			this.uniDateTimeF.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			appearance4.TextHAlignAsString = "Center";
			this.uniDateTimeF.Appearance = appearance4;
			this.uniDateTimeF.AutoSize = false;
			this.uniDateTimeF.DateTime = new System.DateTime(2007, 8, 18, 0, 0, 0, 0);
			this.uniDateTimeF.DateType = miraVio.AppFramework.UI.Variables.enumDef.DateType.NULL;
			this.uniDateTimeF.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.uniDateTimeF.FieldType = miraVio.AppFramework.UI.Variables.enumDef.FieldType.General;
			this.uniDateTimeF.Location = new System.Drawing.Point(0, 0);
			this.uniDateTimeF.LockedField = false;
			this.uniDateTimeF.Margin = new System.Windows.Forms.Padding(0);
			this.uniDateTimeF.MaxDate = new System.DateTime(9998, 1, 1, 0, 0, 0, 0);
			this.uniDateTimeF.Name = "uniDateTimeF";
			this.uniDateTimeF.RequiredField = false;
			this.uniDateTimeF.Size = new System.Drawing.Size(100, 21);
			this.uniDateTimeF.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.uniDateTimeF.Style = miraVio.AppFramework.UI.Controls.DateTime_Style.Default;
			this.uniDateTimeF.StyleSetName = "Default";
			this.uniDateTimeF.TabIndex = 0;
			this.uniDateTimeF.uniALT = null;
			this.uniDateTimeF.uniValue = new System.DateTime(2007, 8, 18, 0, 0, 0, 0);
			this.uniDateTimeF.Value = new System.DateTime(2007, 8, 18, 0, 0, 0, 0);
			// 
			// uniDateTerm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.uniDateTimeF);
			this.Controls.Add(this.uniDateTimeT);
			this.Controls.Add(this.uniLabel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "uniDateTerm";
			this.Size = new System.Drawing.Size(221, 21);
			((System.ComponentModel.ISupportInitialize)(this.uniDateTimeT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uniDateTimeF)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#region from IValueEntry

		string[] uniControls.IValueEntry.PropertyNames
		{
			get
			{
				// The array order defines the indices that SetValue and GetValue switch on.
				return new string[]{"uniDateTimeF.Value", "uniDateTimeT.Value", "uniDateTimeF.DateTime", "uniDateTimeT.DateTime"};
			}
		}

		void uniControls.IValueEntry.SetValue(int nameIdx, object val)
		{
			switch(nameIdx)
			{
			// Indices 0 and 1 pass the raw object to Value. Indices 2 and 3 go through
			// Convert.ToDateTime, which throws on input it cannot convert. Any other index is
			// ignored.
			case 0:	this.uniDateTimeF.Value = val;	break;
			case 1:	this.uniDateTimeT.Value = val;	break;
			case 2:	this.uniDateTimeF.DateTime =Convert.ToDateTime(val);	break;
			case 3:	this.uniDateTimeT.DateTime =Convert.ToDateTime(val);	break;
			}
		}
		object uniControls.IValueEntry.GetValue(int nameIdx)
		{
			// An unknown index leaves ret null, so the caller gets null rather than an exception.
			object ret = null;
			switch(nameIdx)
			{
			case 0:	ret = this.uniDateTimeF.Value;	break;
			case 1:	ret = this.uniDateTimeT.Value;	break;
			case 2:	ret = this.uniDateTimeF.DateTime;	break;
			case 3:	ret = this.uniDateTimeT.DateTime;	break;
			}
			return ret;
		}
		#endregion

		#region Properties From IUniControl
		string uniControls.IUniControl.Name
		{
			get
			{
				// The explicit interface member returns the control's own Name.
				return this.Name;
			}
		}
		#endregion
	}
}
