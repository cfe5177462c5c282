/*
 * Extends the third-party tab control into a framework control that fills its parent and registers
 * with a view. It implements the view-facing members: uni_Init adds it to the view's control list,
 * and operation bits record which view operations it joins. SelframeFlg converts a plain index
 * into a TABPosition value. TabMode and ReferenceTable are only stored here for callers to read.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Providers;


namespace miraVio.AppFramework.UI.Controls
{
	/// <summary>
	/// Summary description for uniTabControl.
	/// </summary>
	/// 
	public class uniTabControl : Infragistics.Win.UltraWinTabControl.UltraTabControl, IUniControl
	{
		#region member variables declaration
		/// <summary>
		/// Stored only; nothing in this class reads TabMode or ReferenceTable.
		/// </summary>
		private enumDef.TabMode _TabMode;
		private DataTable _ReferenceTable;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region public property implementation...
		[Description(""), Category("miraVio")]
		public enumDef.TabMode TabMode { get { return _TabMode; } set { _TabMode = value; } } 
		[Description(""), Category("miraVio")]
		public DataTable ReferenceTable { get { return _ReferenceTable; } set { _ReferenceTable = value; } } 
		#endregion
		#region here is the place for necessary function implementation...
		/*
		 * Required by the Visual Designer
		 */
		public uniTabControl()
		{
			//
			// Required for Windows.Forms Class Composition
			//
			InitializeComponent();

			uniControlInitProperty();
		}
		public uniTabControl(IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition
			//
			container.Add(this);

			InitializeComponent();

			uniControlInitProperty();
		}
		private void uniControlInitProperty(){
			// Docking to fill makes the tab control take all free space in its parent; margin and
			// tab padding set its spacing.
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);

			this.TabPadding = new System.Drawing.Size(19, 2);
			if (this.DesignMode) return;
		}
		#endregion
		#region public method declaration...
		/// <summary>
		/// Indices 1 to 11 map to TAB1 to TAB11 in order, so SelframeFlg(3) returns TAB3.
		/// </summary>
		public enumDef.TABPosition SelframeFlg(int Idx)
		{
			switch (Idx)
			{
				case 0:
					return enumDef.TABPosition.NONE;
				case 1:
					return enumDef.TABPosition.TAB1;
				case 2:
					return enumDef.TABPosition.TAB2;
				case 3:
					return enumDef.TABPosition.TAB3;
				case 4:
					return enumDef.TABPosition.TAB4;
				case 5:
					return enumDef.TABPosition.TAB5;
				case 6:
					return enumDef.TABPosition.TAB6;
				case 7:
					return enumDef.TABPosition.TAB7;
				case 8:
					return enumDef.TABPosition.TAB8;
				case 9:
					return enumDef.TABPosition.TAB9;
				case 10:
					return enumDef.TABPosition.TAB10;
				case 11:
					return enumDef.TABPosition.TAB11;
				// 0, negative and above-11 indices all give NONE.
				default:
					return enumDef.TABPosition.NONE;
			}
		}
		#endregion		

		#region implementation for IUniControl...
		public void uni_Init(IUniViewControl view)
		{
			this._view=view;
			// Only the general control list is used; unlike input controls, the tab control is not
			// filed as a condition or data input.
			this._view.AllControls.Add(this);
		}
		
		public void uni_Load()
		{
		}

		public bool uni_ParticipateIn(int bits) 
		{ 
			// True when any requested bit is set: with _operationBits 6, bits 2 gives true and
			// bits 1 gives false.
			return (( _operationBits & bits) >0) ? true : false;
		}

		public void uni_AddOperation(int bits)
		{
			_operationBits |= bits;
		}

		public void uni_RemoveOperation(int bits)
		{
			// Clears only the given bits: 6 & ~2 leaves 4.
			_operationBits &= ~bits;
		}

		public UniCntrolType uni_GetControlType()
		{ 
			// CompositeTab tells the view this is a container of tabs rather than a single input.
			return UniCntrolType.CompositeTab; 
		}

		#region variables to get elements from view... 
		/// <summary>
		/// _view is set only by uni_Init; _operationBits starts at 0, so the control joins no
		/// operation until uni_AddOperation is called.
		/// </summary>
		IUniViewControl _view;
		int _operationBits;
		#endregion

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// This disposes the container created in InitializeComponent along with
					// anything added to it.
					components.Dispose();
				}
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
			// 
			// uniTabControl
			// 
			this.components = new System.ComponentModel.Container();
		}
		string uniControls.IUniControl.Name{
			get { return this.Name; }
		}
		#endregion
	}
}
