using System;
using System.Data;

using Infragistics.Win.UltraWinGrid;
namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// Tree Node Image 종류
    /// </summary>
    public enum NodeImageTypes
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Default
        /// </summary>
        Default = 1,

        /// <summary>
        /// Level 별 지정
        /// </summary>
        ByLevel = 2,

        /// <summary>
        /// DataSet 의 IMAGE_LOCATION_OPENED 지정
        /// </summary>
        ByDataSet = 3,

        /// <summary>
        /// User 지정
        /// </summary>
        UserDefine = 4

    }

    /// <summary>
    /// Tree View -> Image Type
    /// </summary>
    public enum TreeViewImageTypeEnum
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Root Image
        /// </summary>
        Root = 1,

        /// <summary>
        /// Folder Image
        /// </summary>
        Folder = 2,

        /// <summary>
        /// FolderOpened Image
        /// </summary>
        FolderOpen = 3,

        /// <summary>
        /// Program Image
        /// </summary>
        Program = 4,

        /// <summary>
        /// Program Selected Image
        /// </summary>
        ProgramSelected = 5,

        /// <summary>
        /// 모두
        /// </summary>
        All = 6

    }

    /// <summary>
    /// Tree View Node 상태
    /// </summary>
    public enum TreeViewState
    {
        /// <summary>
        /// 공통 상태
        /// </summary>
        Common = 0,

        /// <summary>
        /// Add -> End
        /// </summary>
        AfterAddNode = 1,

        /// <summary>
        /// Delete -> End
        /// </summary>
        AfterDeleteNode = 2,

        /// <summary>
        /// Edit -> End
        /// </summary>
        AfterEditNode = 3

    }

    /// <summary>
    /// Drop Position Enum
    /// </summary>
    [Flags()]
    public enum DropPositionEnum
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// On the Node
        /// </summary>
        OnNode = 0x01,

        /// <summary>
        /// Above the Node
        /// </summary>
        AboveNode = 0x02,

        /// <summary>
        /// Bottom the Node
        /// </summary>
        BelowNode = 0x04,

        /// <summary>
        /// With All
        /// </summary>
        All = OnNode | AboveNode | BelowNode
    }

    /// <summary>
    /// Year, Month, Date Textbox Style
    /// </summary>
    public enum DateTime_Style
    {
        /// <summary>
        /// Default
        /// </summary>
        Default = 0,

        /// <summary>
        /// YYYY/MM/DD
        /// </summary>
        YYYYMMDD = 1,

        /// <summary>
        /// YYYY/MM
        /// </summary>
        YYYYMM = 2,

        /// <summary>
        /// YYYY
        /// </summary>
        YYYY = 3,

        /// <summary>
        /// YYYY/MM/DD HH:MM:SS
        /// </summary>
        YYYYMMDDHHMMSS = 4,

        /// <summary>
        /// HH:MM:SS
        /// </summary>
        HHMMSS = 5

    }


    /// <summary>
    /// Text Box Style
    /// </summary>
    public enum TextBox_Style
    {
        /// <summary>
        /// Default
        /// </summary>
        Default = 0,

        /// <summary>
        /// HFPT020
        /// </summary>
        HalfCode = 1,

        /// <summary>
        /// FPDS130
        /// </summary>
        CodeValue = 2,

        /// <summary>
        /// FPDS130
        /// </summary>
        CodeName = 3,

        /// <summary>
        /// FPT180/FPDS190
        /// </summary>
        Wide = 4,

        /// <summary>
        /// UNT590
        /// </summary>
        Fill = 5
    }

    /// <summary>
    /// Float Style
    /// </summary>
    public enum DoubleSingle_Style
    {
        /// <summary>
        /// Defulat
        /// </summary>
        Default = 0,

        /// <summary>
        /// FPDS140
        /// </summary>
        FPDS140 = 1,

        /// <summary>
        /// FPDS115
        /// </summary>
        FPDS115 = 2,

        /// <summary>
        /// FPDS90
        /// </summary>
        FPDS90 = 3,

        /// <summary>
        /// FPDS65
        /// </summary>
        FPDS65 = 4,

        /// <summary>
        /// FPDS40
        /// </summary>
        FPDS40 = 5
    }
    
    /// <summary>
    /// Sizes for combo boxes; Default leaves the control's own size in place.
    /// </summary>
    public enum Combo_Style
    {
        /// <summary>
        /// Default
        /// </summary>
        Default = 0,

        /// <summary>
        /// CBO1
        /// </summary>
        Normal = 1,

        /// <summary>
        /// CBO2
        /// </summary>
        Small = 2,

        /// <summary>
        /// CBO3
        /// </summary>
        Large = 3
    }

    /// <summary>
    /// CalenderCombo Style
    /// </summary>
    public enum CalenderStyle
    {
        /// <summary>
        /// Default keeps the control's own setting; the other two give a single or a double
        /// calendar.
        /// </summary>
        Default = 0,
        Single = 1,
        Double = 2
    }

    /// <summary>
    /// Button sizes; Default leaves the button's own size in place.
    /// </summary>
    public enum Button_Style
    {
        Default = 0,
        Small = 1,
        Middle = 2,
        Large = 3
    }

    /// <summary>
    /// Operator kinds; the numbers are stored or compared as given, so keep them fixed.
    /// </summary>
    public enum Operator_Type
    {
        Day = 0,
        Temp = 1,
        Accoun = 2,
        Remark = 3
    }


    /// <summary>
    /// Layout of an input row; NONE must be replaced by another style inside the TableLayoutPanel.
    /// </summary>
    public enum EasyBaseTBType
    {
        /// <summary>
        /// 지정 안됨. 이후 TableLayoutPanel 내에서 다른 Style 로 넣어줘야함.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 일반입력 
        /// </summary>
        Normal = 1,

        /// <summary>
        /// 가로사이즈 100%
        /// </summary>
        Fill = 2

    }

    /// <summary>
    /// Module variant for the layout; Default is the general case.
    /// </summary>
    public enum EasyBase_Module
    {
        Default = 0,
        Tax = 1
    }

    /// <summary>
    /// Left and right spacing steps; the name suffix rises by 10 for each step, from 00 at 0 to 60
    /// at 6.
    /// </summary>
    public enum LR_SPACE_TYPE
    {
        LR_SPACE_TYPE_00 = 0,
        LR_SPACE_TYPE_10 = 1,
        LR_SPACE_TYPE_20 = 2,
        LR_SPACE_TYPE_30 = 3,
        LR_SPACE_TYPE_40 = 4,
        LR_SPACE_TYPE_50 = 5,
        LR_SPACE_TYPE_60 = 6
    }

    /// <summary>
    /// Normal keeps rows as set; Auto turns on automatic row behaviour.
    /// </summary>
    public enum enumAutoRowMode
    {
        Normal = 0,
        Auto = 1
    }

    /// <summary>
    /// Values are 2 and 8 rather than 0 and 1; keep them as they are wherever they are cast to
    /// another enumeration or stored.
    /// </summary>
    public enum enumSummaryDisplayAreas
    {
        Top = 2,
        Bottom = 8
    }

    /// <summary>
    /// The numbers are not in declaration order (Average is 0, Sum is 1); code may cast them to
    /// another type, so change no value.
    /// </summary>
    public enum enumSummaryTypes
    {
        Sum = 1,
        Average = 0,
        Count = 4,
        Formula = 6,
        Maximum = 3,
        Minimum = 2,
        User = 5
    }

    /// <summary>
    /// Use is 0, so a field left at its default uses the fixed header.
    /// </summary>
    public enum enumUseFixedHeader
    {
        Use = 0,
        NotUse = 1
    }

    /// <summary>
    /// Layout presets for table panels; each number picks one preset, so adding a preset must not
    /// renumber the ones already there.
    /// </summary>
    public enum miraVioTableLayOutStyle
    {
        DefaultTableLayout = 0,
        EasyBaseBatchTableLayout = 1,
        EasyBaseButtonTableLayout = 2,
        TD5656TableLayout = 3,
        TD56TableLayout = 4,
        Single2ColTableLayout = 5,
        Single3ColTableLayout = 6,
        OuterMostTableLayout = 7,
        TopTableLayout = 8,
        BottomTableLayout = 9,
        ControlTableLayout = 10,
        PopupTableLayout = 11
    }

    /// <summary>
    /// Describes one grid column. As a struct it is copied on assignment, so a changed copy does
    /// not change the original.
    /// </summary>
    public struct  ColumnHelper
    {
        /// <summary>
        /// 컬럼명
        /// </summary>
        public string _Key;

        /// <summary>
        /// 컬럼 표시명 
        /// </summary>
        public string _Caption;

        /// <summary>
        /// 컬럼 너비 
        /// </summary>
        public int _Width;

        /// <summary>
        /// 컬럼 스타일 (컬럼 유형) 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.Styles _Style;

        /// <summary>
        /// 컬럼 가로 정렬 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.HAlign _HAlign;

        /// <summary>
        /// 컬럼 숨김 유무 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.IsHidden _Hidden;

        /// <summary>
        /// 컬럼 스타일 (컬럼 유형) : Data Table 검색
        /// </summary>
        public DataTable _Data;

        /// <summary>
        /// 필수 입력 유무 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.IsRequired _Required;

        /// <summary>
        /// 필드값의 최대 Length
        /// </summary>
        public double _MaxLength;

        /// <summary>
        /// 필드값의 최소 Length
        /// </summary>
        public double _MinLength;

        /// <summary>
        /// 필드값의 표시 형식(Format String) 
        /// </summary>
        public string _Format;

        /// <summary>
        /// 0일때 표시 여부 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.PosZero _PosZero;

        /// <summary>
        /// float 소수점 뒤의 길이 결정
        /// </summary>
        public Boolean _FloatSeparator;

        /// <summary>
        /// UpperCase/LowerCase/자동 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.CharCase _CharCase;

        /// <summary>
        /// popupType을 버튼의 유/무 
        /// </summary>
        public Boolean _ButtonOrNot;

        /// <summary>
        /// Time Editor에서 사용되는 24시 표기/12시 표기 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.Time24Hour _Time24Hour;

        /// <summary>
        /// Time Editor에서 사용되는 Hours 숨김/표시 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.TimeHours _TimeHours;

        /// <summary>
        /// Time Editor에서 사용되는 Minutes 숨김/표시 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.TimeMinutes _TimeMinutes;

        /// <summary>
        /// Time Editor에서 사용되는 Seconds 숨김/표시 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.TimeSeconds _TimeSeconds;

        /// <summary>
        /// 체크 박스 옵션 표시
        /// </summary>
        public string _CheckText;

        /// <summary> 
        /// 체크 박스 가로 정렬
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.HAlign _CheckBoxHAlign;

        /// <summary>
        /// 작은따옴표 상수 처리 
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.FieldType _FieldType;

        /// <summary>
        /// 엑셀 파일에 헤더 경로 표시
        /// </summary> 
        public string _MajorCd;

        /// <summary>
        /// Where 조건절 필터
        /// </summary>
        public CheckEditorDataFilter _CheckDataFilter;

        /// <summary>
        /// Edit activation for the column in the grid; left at default unless it is set.
        /// </summary>
        public Activation _Activation;

        /// <summary>
        /// Whether a code is shown together with its display text in the column.
        /// </summary>
        public bool _DisplayCode;

        /// <summary>
        /// Kind of number used when the column holds floating values.
        /// </summary>
        public miraVio.AppFramework.UI.Variables.enumDef.FloatType _FloatType;

        /// <summary>
        /// Combo box 콤보 리스트의 열 선두에 빈 칸을 공백으로 줄지 말지 결정
        /// </summary>
        public bool _AddEmptyRow;

        /// <summary>
        /// Numeric type for the column, held as object, so any type can be stored without a
        /// compile-time check.
        /// </summary>
        public object _NumericType;

        /// <summary>
        /// Gird의 Column 내용을 자동으로 Row단위로 증가하는 기능
        /// </summary>
        public bool _AutoIncrementColumn;

    }

}
