/*
 * A text editor control that registers with a view and validates its text on leaving edit mode.
 * uni_Init or SetView supplies the view used by the Enter-key query, validation and dynamic
 * formatting. uni_Init files the box as a condition input or a data input, depending on whether an
 * enclosing panel is a Header panel. Entering edit mode snapshots Value. Leaving edit mode asks
 * the view to authenticate the text and clears it on failure; otherwise it raises uniValueChanged
 * when Value differs from the snapshot. The Locked and Required flags set the read-only state and
 * the style set name.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
	public class uniTextBox : UltraTextEditor, IUniInputControl, IUniControl, IValueEntry
	{
		/// <summary>
		/// Label passed to the view's AuthenticateControlValue, and shown as the tooltip instead of
		/// the text when a password character is set.
		/// </summary>
		private string _uniALT;

		private enumDef.FieldType fieldType;

		private bool isRequired;

		private bool isLocked;

		private IContainer components;

		private TextBox_Style _TextBox_Style;

		private bool m_UseDynamicFormat;

		/// <summary>
		/// Value captured on entering edit mode; IsValueChanged compares against it.
		/// </summary>
		private object _beforeEditValue;

		private IUniViewControl _view;

		/// <summary>
		/// Bit mask of operations this control takes part in; uni_AddOperation sets bits,
		/// uni_RemoveOperation clears them, and uni_ParticipateIn tests them.
		/// </summary>
		private int _operationBits;

		/// <summary>
		/// Baseline text from uni_TakeVirgin; it stays null until that is called, so uni_IsDirty
		/// reports false before then.
		/// </summary>
		private string _orgValue;

		[Category("miraVio")]
		[Description("")]
		[Browsable(false)]
		public bool UseDynamicFormat
		{
			get
			{
				return m_UseDynamicFormat;
			}
			set
			{
				m_UseDynamicFormat = value;
			}
		}

		[Description("")]
		[Category("miraVio")]
		public TextBox_Style Style
		{
			get
			{
				return _TextBox_Style;
			}
			set
			{
				_TextBox_Style = value;
				resizeUserControl();
			}
		}

		[Category("miraVio")]
		[Description("")]
		public string uniALT
		{
			get
			{
				return _uniALT;
			}
			set
			{
				_uniALT = value;
			}
		}

		[Category("miraVio")]
		[Description("")]
		public enumDef.FieldType FieldType
		{
			get
			{
				return fieldType;
			}
			set
			{
				fieldType = value;
			}
		}

		[Category("miraVio")]
		[Description("")]
		[Browsable(false)]
		public bool RequiredField
		{
			get
			{
				return isRequired;
			}
			set
			{
				isRequired = value;
				// While the box is locked it keeps the "Lock" style; the required flag is still
				// stored and is applied when LockedField is cleared.
				if (!isLocked)
				{
					if (isRequired)
					{
						StyleSetName = "Required";
					}
					else
					{
						StyleSetName = "Default";
					}
				}
			}
		}

		[Category("miraVio")]
		[Browsable(false)]
		[Description("")]
		public bool LockedField
		{
			get
			{
				return isLocked;
			}
			set
			{
				isLocked = value;
				if (isLocked)
				{
					base.ReadOnly = true;
					base.TabStop = false;
					StyleSetName = "Lock";
				}
				else
				{
					base.ReadOnly = false;
					base.TabStop = true;
					// Restoring the style from isRequired makes the result independent of the
					// order in which the two flags are set, for example Required then Locked then
					// unlocked ends as "Required".
					if (isRequired)
					{
						StyleSetName = "Required";
					}
					else
					{
						StyleSetName = "Default";
					}
				}
			}
		}

		[Description("")]
		[Category("miraVio")]
		public CharacterCasing uniCharacterCasing
		{
			get
			{
				return base.CharacterCasing;
			}
			set
			{
				base.CharacterCasing = value;
			}
		}

		[Category("miraVio")]
		[Description("")]
		public bool QueryIfEnterKeyPressed
		{
			get
			{
				return _queryIfEnterKeyPressed;
			}
			set
			{
				_queryIfEnterKeyPressed = value;
			}
		}

		private ToolTip uniTextBoxToolTip = new ToolTip();

		/// <summary>
		/// On by default, so Enter in a header panel runs a query unless this is turned off.
		/// </summary>
		private bool _queryIfEnterKeyPressed = true;

		/// <summary>
		/// Key for this event's handler list in the component's Events collection.
		/// </summary>
		private object EVENT_ValueChanged = new object();

		[Category("uniControlEvent")]
		[Description("ValueChanged")]
		public event ValueChangedEventHandler uniValueChanged
		{
			add
			{
				base.Events.AddHandler(EVENT_ValueChanged, value);
			}
			remove
			{
				base.Events.RemoveHandler(EVENT_ValueChanged, value);
			}
		}

		public uniTextBox()
		{
			InitializeComponent();
			uniControlInitProperty();
		}

		public uniTextBox(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			uniControlInitProperty();
		}

		private void uniControlInitProperty()
		{
			base.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			base.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			base.Margin = new Padding(0, 0, 0, 0);
			base.Padding = new Padding(0, 0, 0, 0);
		}

		private void resizeUserControl()
		{
			// Sizing applies only in the designer; at run time changing Style has no effect on
			// layout.
			if (!base.DesignMode)
			{
				return;
			}
			base.Dock = DockStyle.None;
			switch (_TextBox_Style)
			{
			case TextBox_Style.Default:
				break;
			case TextBox_Style.HalfCode:
				// Only the width changes, for example HalfCode gives 50 pixels wide at the current
				// height; Default leaves the size alone but still clears Dock.
				base.Size = new Size(50, base.Size.Height);
				break;
			case TextBox_Style.CodeValue:
				base.Size = new Size(100, base.Size.Height);
				break;
			case TextBox_Style.CodeName:
				base.Size = new Size(200, base.Size.Height);
				break;
			case TextBox_Style.Wide:
				base.Size = new Size(400, base.Size.Height);
				break;
			case TextBox_Style.Fill:
				base.Dock = DockStyle.Fill;
				break;
			}
		}

		public string uniGetValue()
		{
			// A null Value returns null.
			return (string)base.Value;
		}

		/// <summary>
		/// Walks up the parent chain until it reaches a Header panel, reaches the top, or meets a
		/// non-panel whose own parent is also not a panel. It returns the type of the last panel
		/// found, or Data if none was found. Example: a box in a plain container inside a Header
		/// panel is reached in one iteration and returns Header. A box in a Data panel inside a
		/// Header panel also returns Header.
		/// </summary>
		private enumDef.PanelType GetAttachedPaneltype()
		{
			Control parent = this;
			IUniPanelControl uniPanelControl;
			do
			{
				parent = parent.Parent;
				uniPanelControl = (parent as IUniPanelControl);
				// A single non-panel level, such as a plain container, is skipped by looking one
				// level higher.
				if (uniPanelControl == null && parent != null)
				{
					parent = parent.Parent;
					uniPanelControl = (parent as IUniPanelControl);
				}
			}
			while (parent != null && uniPanelControl != null && uniPanelControl.PanelType != enumDef.PanelType.Header);
			if (uniPanelControl != null)
			{
				return uniPanelControl.PanelType;
			}
			return enumDef.PanelType.Data;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Enter ('\r') in a header panel issues the view's "Query" command before normal key
			// handling.
			if (_queryIfEnterKeyPressed && e.KeyChar == '\r' && GetAttachedPaneltype() == enumDef.PanelType.Header)
			{
				_view.Commands("Query");
			}
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Ctrl+A selects all text and marks the key handled.
			if (e.KeyCode.Equals(Keys.A) && e.Modifiers.Equals(Keys.Control))
			{
				base.SelectAll();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnAfterEnterEditMode(EventArgs args)
		{
			base.OnAfterEnterEditMode(args);
			// The snapshot is taken after base handling, so it holds the value as edit mode
			// begins.
			_beforeEditValue = base.Value;
		}

		protected override void OnBeforeExitEditMode(Infragistics.Win.BeforeExitEditModeEventArgs args)
		{
			// Validation is skipped while locked or while the view's active command is "FormExit".
			// In those cases the base handler is not called either.
			if (!(base.StyleSetName == "Lock") && (_view == null || !(_view.ActiveCommand == "FormExit")))
			{
				base.OnBeforeExitEditMode(args);
				bool flag = true;
				// Inside a uniOpenPopup, the popup's name and uniALT are authenticated instead of
				// this box's. On failure the popup's uniTextBox_Name is cleared as well.
				if (base.Parent != null && base.Parent is uniOpenPopup)
				{
					uniOpenPopup parentPopup = (uniOpenPopup)base.Parent;
					flag = _view == null || _view.AuthenticateControlValue(parentPopup.Name, base.Text, parentPopup.uniALT);
					if (!flag)
					{
						parentPopup.uniTextBox_Name.Text = "";
					}
				}
				else
				{
					flag = _view == null || _view.AuthenticateControlValue(base.Name, base.Text, uniALT);
				}
				if (!flag)
				{
					// On failure the text is cleared and focus returns here; no change event or
					// formatting follows.
					Text = "";
					Focus();
					return;
				}
				if (IsValueChanged())
				{
					ValueChangedEventHandler valueChangedEventHandler = (ValueChangedEventHandler)base.Events[EVENT_ValueChanged];
					// The handler's Cancel is written into args, which belong to the editor's
					// exit.
					ValueChangedEventArgs e = new ValueChangedEventArgs(args);
					if (valueChangedEventHandler != null)
					{
						valueChangedEventHandler(this, e);
					}
				}
				if (m_UseDynamicFormat && _view != null)
				{
					_view.RunDynamicFormatService(this);
				}
			}
		}

		private void uniTextBox_MouseHover(object sender, EventArgs e)
		{
			uniTextBoxToolTip.RemoveAll();
			// A '\0' password character means plain text, which is shown as the tooltip. Masked
			// boxes show uniALT so the text is not exposed.
			if (base.PasswordChar.Equals('\0'))
			{
				uniTextBoxToolTip.SetToolTip(this, Text);
			}
			else
			{
				uniTextBoxToolTip.SetToolTip(this, uniALT);
			}
		}

		/// <summary>
		/// Uses object Equals against the snapshot: null to "a" is a change, "a" to null is a
		/// change (Equals(null) is false), and null to null or "a" to "a" is not.
		/// </summary>
		private bool IsValueChanged()
		{
			if (_beforeEditValue == null && base.Value != null)
			{
				return true;
			}
			if (_beforeEditValue != null && !_beforeEditValue.Equals(base.Value))
			{
				return true;
			}
			return false;
		}

		internal void SetView(IUniViewControl view)
		{
			_view = view;
		}

		public void uni_Init(IUniViewControl view)
		{
			_view = view;
			// Every box joins AllControls. It then joins either the condition list or the data
			// list, based on the panel found above.
			_view.AllControls.Add(this);
			if (GetAttachedPaneltype() == enumDef.PanelType.Header)
			{
				_view.AllConditionInputControls.Add(this);
			}
			else
			{
				_view.AllDataInputControls.Add(this);
			}
		}

		public void uni_Load()
		{
		}

		public bool uni_IsDirty
		{
			get
			{
				if (_orgValue == null)
				{
					return false;
				}
				return !_orgValue.Equals(Text);
			}
		}

		public void uni_TakeVirgin()
		{
			_orgValue = Text;
		}

		public bool uni_ParticipateIn(int bits)
		{
			// For example, with _operationBits 5 (binary 101), bits 4 gives 4, so the result is
			// true, while bits 2 gives 0, so false.
			return (_operationBits & bits) > 0;
		}

		public void uni_AddOperation(int bits)
		{
			_operationBits |= bits;
		}

		public void uni_RemoveOperation(int bits)
		{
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

		/// <summary>
		/// The array order fixes the indexes for SetValue and GetValue: 0 is Value and 1 is Text.
		/// </summary>
		string[] IValueEntry.PropertyNames
		{
			get
			{
				return new string[2]
				{
					"Value",
					"Text"
				};
			}
		}

		void IValueEntry.SetValue(int nameIdx, object val)
		{
			// Indexes other than 0 and 1 are ignored.
			switch (nameIdx)
			{
			case 0:
				base.Value = val;
				break;
			case 1:
				// Convert.ToString turns a null val into an empty string.
				Text = Convert.ToString(val);
				break;
			}
		}

		object IValueEntry.GetValue(int nameIdx)
		{
			object result = null;
			switch (nameIdx)
			{
			case 0:
				result = base.Value;
				break;
			case 1:
				result = Text;
				break;
			}
			return result;
		}

		string IUniControl.Name
		{
			get
			{
				return base.Name;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			MouseHover += new EventHandler(uniTextBox_MouseHover);
		}
	}
}
