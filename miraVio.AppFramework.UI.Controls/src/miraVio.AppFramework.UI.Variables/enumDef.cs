namespace miraVio.AppFramework.UI.Variables
{
	/// <summary>
	/// The framework's enumerations. Where the controls spell one value in several ways (for example
	/// the search-condition panel: Condition, ConditionPanel, Header, TopPanel, CONSOLE), the spellings
	/// share one value. Values whose name is shown or compared as text (LangCode, GridMenu,
	/// GridColumnSummary, ToolBitMulti, EasyBaseDocType) stay distinct.
	/// </summary>
	public static class enumDef
	{
		public enum ButtonText { Print, Preview }

		/// <summary>Same numbers as System.Windows.Forms.CharacterCasing.</summary>
		public enum CharCase { None = 0, Upper = 1 }

		public enum ComboType { MajorType }

		public enum ComDec { COMMON1 }

		public enum DateType { NULL }

		public enum EasyBaseActionType { Browse }

		public enum EasyBaseDocType { None, R, D }

		public enum FieldType
		{
			NoneInitialized = 0, Default = 0,
			General, Normal, Nomal = Normal, Static, Virtual,
			ReadOnly, ProtectedDefault, ProtectedLocked, NoProtectedRequired, NoProtectedLocked, NoProtectedDefault,
			QueryFieldType, MustFieldType, NoEdit,
			ftNullAvailable, ftNullProhibit, ftNullDiffer, ftEssential, ftImpossible, ftFix
		}

		public enum FloatType { Float_No, Float_Yes }

		public enum GridCellType { }

		public enum GridColumnSummary { Clear, MAX, SUM, AVG, MIN, COUNT, CUSTOM }

		public enum GridMenu
		{
			Paste, PasteAddWithOption, ShowCellSum, RowCnfmInsert, Grid_Init, Excel_Export, Copy, Outlook_GroipBy,
			INSERT, DELETE, UNDO, ADDROWNUM, COLUMNCHOOSER, COLUMNINFO, LAYOUTLOAD, LAYOUTSAVE, COLUMNSUMMARY, LOCALIZE
		}

		public enum GridStyle { gsSearch, gsInput }

		/// <summary>Same numbers as Infragistics.Win.HAlign.</summary>
		public enum HAlign { Left = 1, Center = 2, Right = 3 }

		public enum IsHidden { }

		public enum IsOutlookGroupBy { NO = 0, No = 0, YES = 1, Yes = 1 }

		public enum IsRequired { }

		/// <summary>Query (search) grid or entry grid.</summary>
		public enum IsSearch
		{
			QUERY = 0, Yes = 0, Search = 0, isSearch = 0, Case1_IsSearch = 0,
			INPUTS = 1, None = 1, False = 1, isD = 1
		}

		public enum JumpParmType { }

		public enum LabelType { Default, Reference, JumpLabel, NotUiStyle, OrgPath, InitialCaption }

		public enum LangCode { KO, EN, CN, JP, VN }

		/// <summary>The role of a panel: a search-condition area, a data area, or none.</summary>
		public enum PanelType
		{
			NoneInitialized = 0, None = 0, Default = 0, NULL = 0, uniNormal = 0,
			Condition = 1, ConditionPanel = 1, Header = 1, TopPanel = 1, CONSOLE = 1, uniSearchForm = 1, ConditionBoardTableLayoutPanel = 1,
			Data = 2, DataPanel = 2, DATAPANEL = 2, BottomPanel = 2,
			FormTableLayoutPanel = 3, FormTableLayoutPanelContent = 4
		}

		public enum PopupType { uniPopupA, uniPopupImage, PlantCode, PlantAreaCode }

		public enum PosZero { None, Allow, NoAllow, Forth, ceMIN }

		public enum RowStatusFlag { NormalFlag, CreateFlag, UpdateFlag, DeleteFlag }

		public enum RowStatusMode { None, NORMAL, CREATED, UPDATED, U = UPDATED, DELETED }

		public enum Styles
		{
			TextStyleDefault, Hidden, TextStyleWithLength, TextStyleWithFormat, CheckBoxStyle, DropDownListByDataTable,
			DropDownListByArray, OptionSetReadOnly, DateDefault, TimeDefault, NumericDefault, TextStyleMulti,
			Edit = TextStyleWithLength, Mask = TextStyleWithFormat, Check = CheckBoxStyle, Combo = DropDownListByArray,
			Radio = OptionSetReadOnly, Date = DateDefault, Time = TimeDefault, Float = NumericDefault, Numeric = NumericDefault,
			Button = 12, Image = 13
		}

		public enum TabMode { }

		public enum TABPosition { NONE, TAB1, TAB2, TAB3, TAB4, TAB5, TAB6, TAB7, TAB8, TAB9, TAB10, TAB11 }

		public enum Time24Hour { Time24Hour_No, Time24Hour_Yes, Use24HourTime = Time24Hour_Yes }

		public enum TimeHours { Hours_No, Hours_Yes, Hours1 = Hours_Yes }

		public enum TimeMinutes { Min_No, Min_Yes, Minutes1 = Min_Yes }

		public enum TimeSeconds { Sec_Yes, noSeconds }

		public enum ToolBitMulti { Insert, Delete, Undo }

		public enum uniOpenPopupButton { uniButtonDefault = 0, Enable = 0, uniButtonDisable = 1, Disable = 1 }

		/// <summary>Same numbers as Infragistics.Win.VAlign.</summary>
		public enum VAlign { }
	}
}
