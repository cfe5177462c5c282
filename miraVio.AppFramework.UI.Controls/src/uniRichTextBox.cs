/*
 * Extends the rich text box into a form input whose Value is the RTF markup, plus colour and
 * style-name states for required and locked fields. A view registers it through uni_Init, which
 * files it under condition or data inputs depending on the nearest panel found above it.
 * uni_TakeVirgin snapshots Value; leaving the box later raises uniValueChanged if Value differs,
 * and uni_IsDirty compares against the same snapshot. Enter in a condition panel sends "Query" to
 * the view, and operation bits record which view operations the control joins.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
	/// <summary>
	/// Summary description for uniRichTextBox.
	/// </summary>
	/// 
	public class uniRichTextBox : System.Windows.Forms.RichTextBox, IUniInputControl, IUniControl, IValueEntry
	{
		#region member variable declaration...
		/// <summary>
		/// One tooltip instance is reused; each hover clears it and sets the current plain text.
		/// </summary>
		ToolTip			uniRichTextBoxToolTip = new ToolTip();
		private System.ComponentModel.IContainer components = null;

		string			_uniALT;
		private string _styleSetName;
		private enumDef.FieldType	fieldType;
		private bool	isRequired;
		private bool	isLocked;
		/// <summary>
		/// Snapshot taken by uni_TakeVirgin; it stays null until then, which IsValueChanged and
		/// uni_IsDirty treat differently.
		/// </summary>
		private string	_orgValue;

		private bool _queryIfEnterKeyPressed=true;
		#endregion

		#region public properties implementation...
		[Description(""), Category("miraVio")]
		public string		Value				{ get { return this.Rtf; } set { this.Rtf = value; } }
		[Description(""), Category("miraVio")]
		public string		StyleSetName	{ get { return this._styleSetName; } set { this._styleSetName = value; } }
		[Browsable(false), Category("miraVio"), Description("")]
		public string uniALT{ get { return this._uniALT; } set { this._uniALT=value; } }
		[Category("miraVio"), Description("")]
		public enumDef.FieldType	FieldType			{ get { return fieldType; } set { fieldType = value; } }
		[Browsable(false), Category("miraVio"), Description("")]
		public bool			RequiredField { get { return isRequired; } 
			set { 
				isRequired = value;
				if(!isLocked) 
				{
					if (isRequired)
					{
						this.BackColor = uniControlConst.requiredColor;
						this.StyleSetName = "Required";
					}
					else
					{
						this.BackColor = uniControlConst.defaultColor;
						this.StyleSetName = "Default";
					}
				}
			} }
		[Browsable(false), Category("miraVio"), Description("")]
		public bool LockedField { get { return isLocked; } 
			set 
			{ 
				isLocked = value;
				if(isLocked) 
				{
					this.ReadOnly = true;
					this.TabStop = false;
					this.BackColor = uniControlConst.lockedColor;
					this.StyleSetName = "Lock";
				}
				else
				{
					this.ReadOnly = false;
					this.TabStop = true;
					if (isRequired)
					{
						this.BackColor = uniControlConst.requiredColor;
						this.StyleSetName = "Required";
					}
					else
					{
						this.BackColor = uniControlConst.defaultColor;
						this.StyleSetName = "Default";
					}
				}
			} }

		[Description(""), Category("miraVio")]
		public bool QueryIfEnterKeyPressed {
			get { return this._queryIfEnterKeyPressed; }
			set { this._queryIfEnterKeyPressed=value; }
		}
		#endregion
		
		#region public event declaration...
		#region event declaration of ValueChanged...
		[Category("uniControlEvent"), Description("ValueChanged")]
		public event miraVio.AppFramework.UI.Controls.ValueChangedEventHandler uniValueChanged
		{
			// Handlers are kept in the component's Events list under EVENT_ValueChanged, which
			// OnLeave looks up to raise the event.
			add    { this.Events.AddHandler( EVENT_ValueChanged, value); }
			remove { this.Events.RemoveHandler ( EVENT_ValueChanged, value); }
		} 
		
		/// <summary>
		/// Per-instance key object that identifies this event in the Events list.
		/// </summary>
		private object EVENT_ValueChanged = new object();  
		#endregion

		/*
		 * Required by the Visual Designer
		 */
		public uniRichTextBox()
		{
			InitializeComponent();

			uniControlInitProperty();
		}
		/// <summary>
		/// Adding to the container lets it dispose this control along with its other components.
		/// </summary>
		public uniRichTextBox(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();

			uniControlInitProperty();
		}

		/*
		 * this function should be called in constructor after call to InitializeComponent()
		 */
		private void uniControlInitProperty()
		{
			// Runs after InitializeComponent so these layout defaults replace anything the
			// designer code sets.
			this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
		#endregion

		#region here is the place to implement interface...
		public string uniGetValue()
		{
			return this.Value;
		}

		#endregion

		protected override void OnKeyPress(KeyPressEventArgs e) 
		{
			// Only a bare Enter triggers the query, and only when the nearest panel found above is
			// a condition panel; the key is still passed on to the base handler afterwards.
			if( _queryIfEnterKeyPressed && e.KeyChar == '\r' && GetAttachedPaneltype() == enumDef.PanelType.Condition) {				
				_view.Commands("Query");
			}
			
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Modifiers must be exactly Control, so Ctrl+Shift+A does not select all.
			if (e.KeyCode.Equals (Keys.A) && e.Modifiers.Equals (Keys.Control)) {
				this.SelectAll ();
				e.Handled = true;
			}

			base.OnKeyDown (e);
		}

		protected override void OnLeave(EventArgs e)
		{
			// Leaving the box with a value that differs from the snapshot raises uniValueChanged.
			if (IsValueChanged()) {
				// The same BeforeExitEditModeEventArgs type used by the grid editors is wrapped
				// here, so handlers can treat this box like the other inputs.
				ValueChangedEventHandler valueChangedEventHandler = (ValueChangedEventHandler)this.Events[EVENT_ValueChanged];
				if (valueChangedEventHandler != null) valueChangedEventHandler(this, new ValueChangedEventArgs(new Infragistics.Win.BeforeExitEditModeEventArgs(false, true)));
			}

			base.OnLeave(e);
		}

		private enumDef.PanelType GetAttachedPaneltype()
		{
			IUniPanelControl panelControl;
			Control parent = this; 

			// Each pass climbs up to two levels: if the parent is not a panel control, its parent
			// is tried too. The loop goes on only while a panel was found and it is not a
			// condition panel. For box, layout, condition panel it stops at the condition panel;
			// two non-panel levels in a row end it with None.
			do 
			{
				parent=parent.Parent;
				panelControl = parent as IUniPanelControl;
				if (panelControl == null && parent != null) 
				{
					parent=parent.Parent;
					panelControl = parent as IUniPanelControl;
				}
			}
			while(parent!=null && (panelControl!=null && panelControl.PanelType!=enumDef.PanelType.Condition));

			// No panel found, or running out of parents, gives None.
			return panelControl!=null ? panelControl.PanelType : enumDef.PanelType.None;
		}

		private void uniRichTextBox_MouseHover(object sender, EventArgs e)
		{
			// RemoveAll clears the previous text so the tooltip never shows a stale value.
			this.uniRichTextBoxToolTip.RemoveAll();
			this.uniRichTextBoxToolTip.SetToolTip(this,this.Text);
		}

		#region implementation for IUniInputControl...

		/// <summary>
		/// Unlike uni_IsDirty, a null snapshot counts as changed whenever Value is non-null, so
		/// leaving the box before uni_TakeVirgin can still raise uniValueChanged.
		/// </summary>
		private bool IsValueChanged(){
			return ( (this._orgValue == null && Value != null) 
				|| (this._orgValue != null && !_orgValue.Equals(Value)));
		}

		#region variables to get elements from view... 
		IUniViewControl _view;
		int _operationBits;
		#endregion

		internal void SetView(IUniViewControl view)
		{
			_view = view;
		}

		public void uni_Init(IUniViewControl view)
		{
			this._view=view;
			// The panel type is read from the parent chain at this moment, so a control not yet
			// placed in its panel lands in the data list.
			this._view.AllControls.Add(this);
			if ( GetAttachedPaneltype() == enumDef.PanelType.Condition) { 
				this._view.AllConditionInputControls.Add(this);
			} else { 				
				this._view.AllDataInputControls.Add(this);
			}
		}

		public void uni_Load()
		{
		}

		public bool uni_IsDirty
		{
			get {
				// Returns false until a snapshot exists, then compares the current RTF with it.
				return (_orgValue==null) ? false : !_orgValue.Equals(this.Value); 
			}
		}
		
		public void uni_TakeVirgin() 
		{ 
			_orgValue = this.Value; 
		}		

		public bool uni_ParticipateIn(int bits) 
		{ 
			// True if any bit overlaps: with _operationBits 5 and bits 4, 5 & 4 = 4 > 0 gives
			// true; bits 2 gives 0, false.
			return (( _operationBits & bits) >0) ? true : false;
		}

		public void uni_AddOperation(int bits)
		{
			_operationBits |= bits;
		}

		public void uni_RemoveOperation(int bits)
		{
			// Clears only the given bits: 5 & ~4 leaves 1.
			_operationBits &= ~bits;
		}

		public UniCntrolType uni_GetControlType()
		{
			return UniCntrolType.InputSingle;
		}

		public IValueEntry uni_GetValueEntry()
		{
			return this;
		}

		string[] IValueEntry.PropertyNames 
		{ 
			// The array's order defines the indices used by SetValue and GetValue: 0 is Value
			// (RTF), 1 is Text.
			get { return new string[] { "Value", "Text" }; } 
		} 

        void IValueEntry.SetValue(int nameIdx, object val) { 
			switch(nameIdx){ 
				case 0: 
					// Convert.ToString turns null into an empty string; indices other than 0 and 1
					// are ignored.
					this.Value = Convert.ToString(val); 
					break; 
				case 1: 
					this.Text = Convert.ToString(val); 
					break; 
			} 
		} 
		
		object IValueEntry.GetValue(int nameIdx) 
		{ 
			// Indices other than 0 and 1 return null.
			object retVal=null;  
			switch(nameIdx){ 
				case 0: retVal = this.Value;
					break; 
				case 1: retVal = this.Text; 
					break; 
			} 
			return retVal; 
		}

		string IUniControl.Name {
			get { return this.Name; }
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned in InitializeComponent, so this branch only runs if
				// something else sets it.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer-Code-only, don't modify else...
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// uniRichTextBox
			// 
			this.MouseHover += new System.EventHandler(this.uniRichTextBox_MouseHover);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
