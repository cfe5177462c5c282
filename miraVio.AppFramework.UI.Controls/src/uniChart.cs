/*
 * Extends the Infragistics UltraChart with a right-click context menu, four appearance presets and
 * helper methods that bind a DataTable and draw it. Setting uniChartType runs one
 * InitializeXxxChart preset. SetuniChartType and the constructors rebuild the two point tables _dt
 * and _dtPrevious and choose which chart types the gallery submenu shows. Menu clicks reach
 * Context_Click, which saves an image, redraws, edits titles or back color, toggles the legend, or
 * turns a gallery key into a ChartType through KeyToType. AddPoint queues rows in _dt, and
 * DrawPoints moves them into _dtPrevious, the table the chart binds. Left-dragging rotates the 3D
 * view, and when ShowPopupMenu is true each mouse-up bolds the current type's menu entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniChart : Infragistics.Win.UltraWinChart.UltraChart
    {
        /// <summary>
        /// Menu tool keys. They are const because Context_Click and KeyToType use them as switch
        /// case labels, which must be compile-time constants. SetGalleryGroup and
        /// SetCurrentChartType look each key up again through menu.Tools, so every key must stay
        /// distinct and must match the string passed to AddButton or AddSubMenu in InitialMenuItem.
        /// </summary>
        private const string _MenuSaveKey = "Save Image"
                        , _MenuChangeColorKey = "Change Color"
                        , _MenuGalleryKey = "Gallery"
                        , _MenuColorEditKey = "Edit Back Color"
                        , _MenuEditTitleKey = "Edit Title"
                        , _MenuEditTopTitleKey = "Edit Top Title"
                        , _MenuEditLeftTitleKey = "Edit Left Title"
                        , _MenuEditBottomTitleKey = "Edit Bottom Title"
                        , _MenuLegendKey = "Legend"
                        , _MenuAreaChartKey = "Area Chart"
                        , _MenuHeatMapChartKey = "Heat Map Chart"
                        , _MenuLineChartKey = "Line Chart"
                        , _MenuScatterLineChartKey = "Scatter Line Chart"
                        , _MenuSplineAreaChartKey = "Spline Area Chart"
                        , _MenuSplineChartKey = "Spline Chart"
                        , _MenuStackedAreaChartKey = "Stacked Area Chart"
                        , _MenuBarChartKey = "Bar Chart"
                        , _MenuColumnChartKey = "Column Chart"
                        , _MenuParetoChartKey = "Pareto Chart"
                        , _MenuRadarChartKey = "Radar Chart"
                        , _MenuStackedBarChartKey = "Stacked Bar Chart"
                        , _MenuStackedColumnChartKey = "Stacked Column Chart"
                        , _MenuStackedLineChartKey = "Stacked Line Chart"
                        , _MenuStackedSplineAreaChartKey = "Stacked Spline Area Chart"
                        , _MenuStackedSplineChartKey = "Stacked Spline Chart"
                        , _MenuCylinderColumnChartKey = "Cylinder Column Chart"
                        , _MenuLineChart3DKey = "Line Chart 3D"
                        , _MenuSplineAreaChart3DKey = "Spline Area Chart 3D"
                        , _MenuSplineChart3DKey = "Spline Chart 3D"
                        , _MenuBarChart3DKey = "Bar Chart 3D"
                        , _MenuColumnChart3DKey = "Column Chart 3D"
                        , _MenuScatterChartKey = "Scatter Chart"
                        , _MenuDoughnutChartKey = "Doughnut Chart"
                        , _MenuFunnelChartKey = "Funnel Chart"
                        , _MenuPieChartKey = "Pie Chart"
                        , _MenuPyramidChartKey = "Pyramid Chart"
                        , _MenuConeChartKey = "Cone Chart 3D"
                        , _MenuDoughnutChart3DKey = "Doughnut Chart 3D"
                        , _MenuFunnelChart3DKey = "Funnel Chart 3D"
                        , _MenuPieChart3DKey = "Pie Chart 3D"
                        , _MenuPyramidChart3DKey = "Pyramid Chart 3D"
                        ;
        private string _uniALT;
        /// <summary>
        /// When false, OnMouseUp returns right after the base call, so neither the current-type
        /// bolding nor the right-click popup happens; left-drag rotation and the double-click
        /// redraw are not affected by this flag.
        /// </summary>
        private bool _showPopupMenu = true;
        private System.ComponentModel.IContainer components;
        [Category("miraVio"), Description("")]
        public string uniALT
        {
            set { _uniALT = value; }
            get { return _uniALT; }
        }
        [Category("miraVio"), Description("")]
        public bool ShowPopupMenu
		{
			set { _showPopupMenu = value; }
			get { return _showPopupMenu; }
        }
        /// <summary>
        /// The four presets a caller can choose. Each value pairs with one InitializeXxxChart
        /// method in the uniChartType setter and with one SetGalleryGroup visibility pattern in
        /// SetuniChartType. ColumnChartGroup is the first member, so it is the value an unassigned
        /// field holds.
        /// </summary>
        public enum uniChartTypeEnum
        {
            ColumnChartGroup
            , ScatterChartGroup
            , PieChartGroup
            , GanttChartGroup
        }
        /// <summary>
        /// Backing field read by OnMouseDoubleClick and by the container constructor; it changes
        /// only through the uniChartType setter, never through SetuniChartType.
        /// </summary>
        private uniChartTypeEnum _uniChartType;
        [Category("miraVio"), Description("")]
        public uniChartTypeEnum uniChartType
        {
            // Stores the value and applies the matching appearance preset at once. It does not
            // rebuild the point tables or change which gallery entries are visible; that is
            // SetuniChartType's work, so a caller that needs both must make both calls. Setting
            // the property in the designer runs the preset there as well.
            set
            {
                _uniChartType = value;
                switch (_uniChartType)
                {
                    case uniChartTypeEnum.ScatterChartGroup:
                        InitializeScatterChart();
                        break;
                    case uniChartTypeEnum.ColumnChartGroup:
                        InitializeColumnChart();
                        break;
                    case uniChartTypeEnum.PieChartGroup:
                        InitializePieChart();
                        break;
                    case uniChartTypeEnum.GanttChartGroup:
                        InitializeGanttChart();
                        break;
                }
            }
            get { return _uniChartType; }
        }
        /// <summary>
        /// The one popup menu of this control. It is created with the field and filled once by
        /// InitialMenuItem, whose Context_Click handler stays attached for the control's lifetime.
        /// </summary>
        private uniContextMenu menu = new uniContextMenu();
        /// <summary>
        /// Queue of points added by AddPoint; DrawPoints empties it after moving its rows into
        /// _dtPrevious.
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// The table DrawPoints binds the chart to. In append mode it keeps every earlier batch of
        /// points; otherwise it holds only the latest batch.
        /// </summary>
        private DataTable _dtPrevious;
        /// <summary>
        /// Captions shown to the user, paired by name with the key constants above. They are never
        /// switch labels, so plain instance fields are enough.
        /// </summary>
        private String _MenuSaveCaption = "Save Chart Image"
                        , _MenuChangeColorCaption = "Change Data Color"
                        , _MenuGalleryCaption = "Chart Gallery"
                        , _MenuColorEditCaption = "Edit Back Ground Color"
                        , _MenuEditTitleCaption = "Edit Chart Title"
                        , _MenuEditTopTitleCaption = "Edit Top Title"
                        , _MenuEditLeftTitleCaption = "Edit Left Title"
                        , _MenuEditBottomTitleCaption = "Edit Bottom Title"
                        , _MenuLegendCaption = "Legend"
                        , _MenuAreaChartCaption = "Area Chart"
                        , _MenuHeatMapChartCaption = "Heat Map Chart"
                        , _MenuLineChartCaption = "Line Chart "
                        , _MenuScatterLineChartCaption = "Scatter Line Chart"
                        , _MenuSplineAreaChartCaption = "Spline Area Chart "
                        , _MenuSplineChartCaption = "Spline Chart "
                        , _MenuStackedAreaChartCaption = "Stacked Area Chart"
                        , _MenuBarChartCaption = "Bar Chart "
                        , _MenuColumnChartCaption = "Column Chart "
                        , _MenuParetoChartCaption = "Pareto Chart"
                        , _MenuRadarChartCaption = "Radar Chart"
                        , _MenuStackedBarChartCaption = "Stacked Bar Chart "
                        , _MenuStackedColumnChartCaption = "Stacked Column Chart "
                        , _MenuStackedLineChartCaption = "Stacked Line Chart"
                        , _MenuStackedSplineAreaChartCaption = "Stacked Spline Area Chart"
                        , _MenuStackedSplineChartCaption = "Stacked Spline Chart"
                        , _MenuCylinderColumnChartCaption = "Cylinder Column Chart"
                        , _MenuLineChart3DCaption = "Line Chart 3D"
                        , _MenuSplineAreaChart3DCaption = "Spline Area Chart 3D"
                        , _MenuSplineChart3DCaption = "Spline Chart 3D"
                        , _MenuBarChart3DCaption = "Bar Chart 3D"
                        , _MenuColumnChart3DCaption = "Column Chart 3D"
                        , _MenuScatterChartCaption = "Scatter Chart"
                        , _MenuDoughnutChartCaption = "Doughnut Chart"
                        , _MenuFunnelChartCaption = "Funnel Chart"
                        , _MenuPieChartCaption = "Pie Chart"
                        , _MenuPyramidChartCaption = "Pyramid Chart"
                        , _MenuConeChartCaption = "Cone Chart 3D"
                        , _MenuDoughnutChart3DCaption = "Doughnut Chart 3D"
                        , _MenuFunnelChart3DCaption = "Funnel Chart 3D"
                        , _MenuPieChart3DCaption = "Pie Chart 3D"
                        , _MenuPyramidChart3DCaption = "Pyramid Chart 3D"
                        ;

        /// <summary>
        /// Menu key of the chart type shown now, or null when TypeToKey has no key for that type;
        /// written by SetCurrentChartType on each handled mouse-up.
        /// </summary>
        private string _currentChartType;

        /// <summary>
        /// Leaves uniChartType at its ColumnChartGroup default and runs no appearance preset, so
        /// the chart keeps the library's own appearance until uniChartType is set.
        /// </summary>
        public uniChart()
            : base()
        {
            // Builds the menu and the point tables as the designer constructor does.
            InitialMenuItem();
            InitializeData();
            // Arguments are scatter, column, pie and Gantt in that order; here only the 22
            // column-family gallery entries become visible.
            SetGalleryGroup(false, true, false, false);
        }

        /// <summary>
        /// Constructor for a control hosted in a component container. The container registration
        /// comes first; the rest follows the same group switch as SetuniChartType, keyed on
        /// uniChartType.
        /// </summary>
        public uniChart(System.ComponentModel.IContainer container)
        {
            //필수적인 Windows Forms 디자이너 지원입니다.
            container.Add(this);

            InitialMenuItem();
            // _uniChartType has not been assigned yet here, so it holds its default
            // ColumnChartGroup and the column branch is the one that runs.
            switch (uniChartType)
            {
                case uniChartTypeEnum.ColumnChartGroup:
                    InitializeData();
                    SetGalleryGroup(false, true, false, false);
                    break;
                case uniChartTypeEnum.ScatterChartGroup:
                    InitializeData();
                    SetGalleryGroup(true, false, false, false);
                    break;
                case uniChartTypeEnum.PieChartGroup:
                    InitializeData();
                    SetGalleryGroup(false, false, true, false);
                    break;
                case uniChartTypeEnum.GanttChartGroup:
                    InitializeGanttData();
                    SetGalleryGroup(false, false, false, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the point tables for the given group and shows only that group's gallery
        /// entries. Gantt gets the eight-column schema, every other group the X/Y decimal schema.
        /// Both tables are replaced with new, empty ones, so points queued by AddPoint are lost,
        /// and a chart already bound to the old _dtPrevious keeps that old table until DrawPoints
        /// binds the new one. The group is not stored in uniChartType and no appearance preset
        /// runs.
        /// </summary>
        public void SetuniChartType(uniChartTypeEnum pvChartType)
        {
            switch (pvChartType)
            {
                case uniChartTypeEnum.ColumnChartGroup:
                    InitializeData();
                    SetGalleryGroup(false, true, false, false);
                    break;
                case uniChartTypeEnum.ScatterChartGroup:
                    InitializeData();
                    SetGalleryGroup(true, false, false, false);
                    break;
                case uniChartTypeEnum.PieChartGroup:
                    InitializeData();
                    SetGalleryGroup(false, false, true, false);
                    break;
                case uniChartTypeEnum.GanttChartGroup:
                    InitializeGanttData();
                    SetGalleryGroup(false, false, false, true);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Creates fresh X and Y decimal tables. Column 0 is X and column 1 is Y, the layout
        /// DrawPoints relies on when it binds with ColumnX 0 and ColumnY 1. AddPoint passes
        /// doubles, which these decimal columns store after conversion.
        /// </summary>
        private void InitializeData()
        {
            _dt = new DataTable("dt");
            _dtPrevious = new DataTable("dtPrevious");

            _dt.Columns.Add("X", typeof(decimal));
            _dt.Columns.Add("Y", typeof(decimal));
            _dtPrevious.Columns.Add("X", typeof(decimal));
            _dtPrevious.Columns.Add("Y", typeof(decimal));
        }

        /// <summary>
        /// Creates the same eight-column Gantt layout in both tables, so a later Merge from _dt
        /// into _dtPrevious finds matching columns by name and type.
        /// </summary>
        private void InitializeGanttData()
        {
            _dt = new DataTable("Ganttdt");
            _dtPrevious = new DataTable("dtPrevious");

            _dt.Columns.Add("GanttID", typeof(string));
            _dt.Columns.Add("GanttTitle", typeof(string));
            _dt.Columns.Add("StartTime", typeof(DateTime));
            _dt.Columns.Add("EndTime", typeof(DateTime));
            _dt.Columns.Add("ID", typeof(int));
            _dt.Columns.Add("LinkTo", typeof(int));
            _dt.Columns.Add("Percentage", typeof(float));
            _dt.Columns.Add("Owner", typeof(string));

            _dtPrevious.Columns.Add("GanttID", typeof(string));
            _dtPrevious.Columns.Add("GanttTitle", typeof(string));
            _dtPrevious.Columns.Add("StartTime", typeof(DateTime));
            _dtPrevious.Columns.Add("EndTime", typeof(DateTime));
            _dtPrevious.Columns.Add("ID", typeof(int));
            _dtPrevious.Columns.Add("LinkTo", typeof(int));
            _dtPrevious.Columns.Add("Percentage", typeof(float));
            _dtPrevious.Columns.Add("Owner", typeof(string));
        }

        /// <summary>
        /// Builds the whole menu once per instance: the top-level items, the title submenu with its
        /// three entries and the gallery submenu with 32 chart-type buttons. The third AddButton
        /// argument names the parent submenu key, and each submenu is added here before the buttons
        /// that name it.
        /// </summary>
        private void InitialMenuItem()
        {
            // Every tool click of this menu goes to Context_Click, which dispatches on the tool
            // key.
            menu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(Context_Click);

            //메뉴항목 생성
            menu.AddButton(_MenuSaveKey, _MenuSaveCaption);
            menu.AddButton(_MenuChangeColorKey, _MenuChangeColorCaption);
            menu.AddSubMenu(_MenuGalleryKey, _MenuGalleryCaption);//차트타입을 고를 메뉴
            menu.AddButton(_MenuColorEditKey, _MenuColorEditCaption);
            // A submenu rather than a button; its three entries below each open the title dialog
            // for one title area of the chart.
            menu.AddSubMenu(_MenuEditTitleKey, _MenuEditTitleCaption);
            // These three entries pass the Edit Title submenu key as their parent.
            menu.AddButton(_MenuEditTopTitleKey, _MenuEditTopTitleCaption, _MenuEditTitleKey);
            menu.AddButton(_MenuEditLeftTitleKey, _MenuEditLeftTitleCaption, _MenuEditTitleKey);
            menu.AddButton(_MenuEditBottomTitleKey, _MenuEditBottomTitleCaption, _MenuEditTitleKey);
            menu.AddButton(_MenuLegendKey, _MenuLegendCaption);

            //차트 갤러리 메뉴항목 생성
            menu.AddButton(_MenuScatterChartKey, _MenuScatterChartCaption, _MenuGalleryKey);
            // Every gallery button is added here and later shown or hidden by SetGalleryGroup. A
            // key added here but missing from KeyToType falls to that method's default and leaves
            // the chart type unchanged when clicked.
            menu.AddButton(_MenuAreaChartKey, _MenuAreaChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuHeatMapChartKey, _MenuHeatMapChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuLineChartKey, _MenuLineChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuScatterLineChartKey, _MenuScatterLineChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuSplineAreaChartKey, _MenuSplineAreaChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuSplineChartKey, _MenuSplineChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuStackedAreaChartKey, _MenuStackedAreaChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuBarChartKey, _MenuBarChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuColumnChartKey, _MenuColumnChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuParetoChartKey, _MenuParetoChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuRadarChartKey, _MenuRadarChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuStackedBarChartKey, _MenuStackedBarChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuStackedColumnChartKey, _MenuStackedColumnChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuStackedLineChartKey, _MenuStackedLineChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuStackedSplineAreaChartKey, _MenuStackedSplineAreaChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuStackedSplineChartKey, _MenuStackedSplineChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuCylinderColumnChartKey, _MenuCylinderColumnChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuLineChart3DKey, _MenuLineChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuSplineAreaChart3DKey, _MenuSplineAreaChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuSplineChart3DKey, _MenuSplineChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuBarChart3DKey, _MenuBarChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuColumnChart3DKey, _MenuColumnChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuDoughnutChartKey, _MenuDoughnutChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuFunnelChartKey, _MenuFunnelChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuPieChartKey, _MenuPieChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuPyramidChartKey, _MenuPyramidChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuConeChartKey, _MenuConeChartCaption, _MenuGalleryKey);
            menu.AddButton(_MenuDoughnutChart3DKey, _MenuDoughnutChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuFunnelChart3DKey, _MenuFunnelChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuPieChart3DKey, _MenuPieChart3DCaption, _MenuGalleryKey);
            menu.AddButton(_MenuPyramidChart3DKey, _MenuPyramidChart3DCaption, _MenuGalleryKey);

            // Starts with all 32 gallery entries hidden; each constructor then calls
            // SetGalleryGroup again to show one family.
            SetGalleryGroup(false, false, false, false);
        }
        /// <summary>
        /// Shows one family of gallery entries and hides the others: the column flag covers 22
        /// entries (line, area, spline, bar, column, stacked, radar, Pareto, heat map, scatter line
        /// and their 3D forms), the scatter flag one entry and the pie flag nine. No gallery entry
        /// depends on ganttVisible. The top-level items change only when ganttVisible is true; a
        /// call with false leaves them in whatever state they had.
        /// </summary>
        private void SetGalleryGroup(bool scatterVisible, bool columnVisible, bool pieVisible, bool ganttVisible)
        {
            menu.Tools[_MenuAreaChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuHeatMapChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuLineChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuScatterLineChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuSplineAreaChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuSplineChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuStackedAreaChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuBarChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuColumnChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuParetoChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuRadarChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuStackedBarChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuStackedColumnChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuStackedLineChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuStackedSplineAreaChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuStackedSplineChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuCylinderColumnChartKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuLineChart3DKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuSplineAreaChart3DKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuSplineChart3DKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuBarChart3DKey].SharedProps.Visible = columnVisible;
            menu.Tools[_MenuColumnChart3DKey].SharedProps.Visible = columnVisible;
            // Only the plain scatter entry belongs to the scatter family; Scatter Line Chart is in
            // the column family above.
            menu.Tools[_MenuScatterChartKey].SharedProps.Visible = scatterVisible;
            menu.Tools[_MenuDoughnutChartKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuFunnelChartKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuPieChartKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuPyramidChartKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuConeChartKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuDoughnutChart3DKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuFunnelChart3DKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuPieChart3DKey].SharedProps.Visible = pieVisible;
            menu.Tools[_MenuPyramidChart3DKey].SharedProps.Visible = pieVisible;

            if (ganttVisible)
            {
                // On the Gantt path save, back color, the title entries and legend are made
                // visible.
                menu.Tools[_MenuSaveKey].SharedProps.Visible = ganttVisible;
                menu.Tools[_MenuColorEditKey].SharedProps.Visible = ganttVisible;
                menu.Tools[_MenuEditTitleKey].SharedProps.Visible = ganttVisible;
                menu.Tools[_MenuEditTopTitleKey].SharedProps.Visible = ganttVisible;
                menu.Tools[_MenuEditLeftTitleKey].SharedProps.Visible = ganttVisible;
                menu.Tools[_MenuEditBottomTitleKey].SharedProps.Visible = ganttVisible;
                menu.Tools[_MenuLegendKey].SharedProps.Visible = ganttVisible;
                // For Gantt the Change Color and gallery items are hidden, so the menu offers no
                // type switching.
                menu.Tools[_MenuChangeColorKey].SharedProps.Visible = !ganttVisible;
                menu.Tools[_MenuGalleryKey].SharedProps.Visible = !ganttVisible;
            }
        }

        /// <summary>
        /// Handles every click of the popup menu. Nothing happens unless a DataSource has been
        /// bound, so the menu does nothing on an unbound control. Keys with their own action are
        /// matched first; every remaining key, including all gallery type buttons, falls to the
        /// default branch and becomes a ChartType assignment.
        /// </summary>
        private void Context_Click(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (this.DataSource != null)
            {
                switch (e.Tool.Key)
                {
                    case _MenuSaveKey:
                        // The top title is offered as the default file name; after the Draw
                        // methods it may be a single space when no header was given.
                        SaveImage(this.TitleTop.Text);
                        break;
                    // Same-type redraw through Redraw; the Korean note says this is for recoloring
                    // with the same chart type.
                    case _MenuChangeColorKey:// 차트 리드로우(같은 타입으로 색상바꾸기를 위함)
                        Redraw();
                        break;
                    // A click with the gallery submenu's own key flips the type: any type other
                    // than LineChart becomes LineChart, and LineChart becomes ColumnChart.
                    case _MenuGalleryKey:
                        // 자기자신으로 옴
                        if (ChartType.LineChart != this.ChartType)
                            this.ChartType = ChartType.LineChart;
                        else
                            this.ChartType = ChartType.ColumnChart;
                        break;
                    case _MenuColorEditKey:
                        EditItemColor();
                        break;
                    // Each title entry passes the title object, its current text and its own key,
                    // and the key becomes the dialog caption and label, such as "Edit Top Title".
                    case _MenuEditTopTitleKey:
                        EditTitle(this.TitleTop, this.TitleTop.Text, _MenuEditTopTitleKey);
                        break;
                    case _MenuEditLeftTitleKey:
                        EditTitle(this.TitleLeft, this.TitleLeft.Text, _MenuEditLeftTitleKey);
                        break;
                    case _MenuEditBottomTitleKey:
                        EditTitle(this.TitleBottom, this.TitleBottom.Text, _MenuEditBottomTitleKey);
                        break;
                    // Legend toggling has no data dependency of its own but still requires the
                    // DataSource check above.
                    case _MenuLegendKey:
                        ShowLegend();
                        break;
                    default:
                        // Also reached by the Edit Title submenu key, which KeyToType does not
                        // list; it then returns the current type, so this assignment leaves the
                        // chart as it is.
                        this.ChartType = KeyToType(e.Tool.Key);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a gallery menu key to the library's ChartType; the cases mirror TypeToKey one for
        /// one. An unknown key yields the current this.ChartType, so Context_Click can assign the
        /// result without a check. For example the Cone Chart 3D key gives ConeChart3D, while the
        /// Edit Title key gives back the type shown now.
        /// </summary>
        private ChartType KeyToType(string key)
        {
            ChartType ret;
            switch (key)
            {
                case _MenuAreaChartKey:
                    ret = ChartType.AreaChart;
                    break;
                case _MenuHeatMapChartKey:
                    ret = ChartType.HeatMapChart;
                    break;
                case _MenuLineChartKey:
                    ret = ChartType.LineChart;
                    break;
                case _MenuScatterLineChartKey:
                    ret = ChartType.ScatterLineChart;
                    break;
                case _MenuSplineAreaChartKey:
                    ret = ChartType.SplineAreaChart;
                    break;
                case _MenuSplineChartKey:
                    ret = ChartType.SplineChart;
                    break;
                case _MenuStackedAreaChartKey:
                    // The menu says "Stacked" while the library enum uses "Stack"; the stacked
                    // cases below follow the same pattern.
                    ret = ChartType.StackAreaChart;
                    break;
                case _MenuBarChartKey:
                    ret = ChartType.BarChart;
                    break;
                case _MenuColumnChartKey:
                    ret = ChartType.ColumnChart;
                    break;
                case _MenuParetoChartKey:
                    ret = ChartType.ParetoChart;
                    break;
                case _MenuRadarChartKey:
                    ret = ChartType.RadarChart;
                    break;
                case _MenuStackedBarChartKey:
                    ret = ChartType.StackBarChart;
                    break;
                case _MenuStackedColumnChartKey:
                    ret = ChartType.StackColumnChart;
                    break;
                case _MenuStackedLineChartKey:
                    ret = ChartType.StackLineChart;
                    break;
                case _MenuStackedSplineAreaChartKey:
                    ret = ChartType.StackSplineAreaChart;
                    break;
                case _MenuStackedSplineChartKey:
                    ret = ChartType.StackSplineChart;
                    break;
                case _MenuCylinderColumnChartKey:
                    // The cylinder entry maps to the library's 3D cylinder column type even though
                    // its key has no "3D" suffix.
                    ret = ChartType.CylinderColumnChart3D;
                    break;
                case _MenuLineChart3DKey:
                    ret = ChartType.LineChart3D;
                    break;
                case _MenuSplineAreaChart3DKey:
                    ret = ChartType.SplineAreaChart3D;
                    break;
                case _MenuSplineChart3DKey:
                    ret = ChartType.SplineChart3D;
                    break;
                case _MenuBarChart3DKey:
                    ret = ChartType.BarChart3D;
                    break;
                case _MenuColumnChart3DKey:
                    ret = ChartType.ColumnChart3D;
                    break;
                case _MenuScatterChartKey:
                    ret = ChartType.ScatterChart;
                    break;
                case _MenuDoughnutChartKey:
                    ret = ChartType.DoughnutChart;
                    break;
                case _MenuFunnelChartKey:
                    ret = ChartType.FunnelChart;
                    break;
                case _MenuPieChartKey:
                    ret = ChartType.PieChart;
                    break;
                case _MenuPyramidChartKey:
                    ret = ChartType.PyramidChart;
                    break;
                case _MenuConeChartKey:
                    ret = ChartType.ConeChart3D;
                    break;
                case _MenuDoughnutChart3DKey:
                    ret = ChartType.DoughnutChart3D;
                    break;
                case _MenuFunnelChart3DKey:
                    ret = ChartType.FunnelChart3D;
                    break;
                case _MenuPieChart3DKey:
                    ret = ChartType.PieChart3D;
                    break;
                case _MenuPyramidChart3DKey:
                    ret = ChartType.PyramidChart3D;
                    break;
                default:
                    ret = this.ChartType;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns the menu key for the chart type shown now, so the result can index menu.Tools.
        /// Each case is the exact inverse of a KeyToType case.
        /// </summary>
        private string TypeToKey(ChartType type)
        {
            string key;
            switch (this.ChartType)
            {
                case ChartType.AreaChart:
                    key = _MenuAreaChartKey;
                    break;
                case ChartType.HeatMapChart:
                    key = _MenuHeatMapChartKey;
                    break;
                case ChartType.LineChart:
                    key = _MenuLineChartKey;
                    break;
                case ChartType.ScatterLineChart:
                    key = _MenuScatterLineChartKey;
                    break;
                case ChartType.SplineAreaChart:
                    key = _MenuSplineAreaChartKey;
                    break;
                case ChartType.SplineChart:
                    key = _MenuSplineChartKey;
                    break;
                case ChartType.StackAreaChart:
                    key = _MenuStackedAreaChartKey;
                    break;
                case ChartType.BarChart:
                    key = _MenuBarChartKey;
                    break;
                case ChartType.ColumnChart:
                    key = _MenuColumnChartKey;
                    break;
                case ChartType.ParetoChart:
                    key = _MenuParetoChartKey;
                    break;
                case ChartType.RadarChart:
                    key = _MenuRadarChartKey;
                    break;
                case ChartType.StackBarChart:
                    key = _MenuStackedBarChartKey;
                    break;
                case ChartType.StackColumnChart:
                    key = _MenuStackedColumnChartKey;
                    break;
                case ChartType.StackLineChart:
                    key = _MenuStackedLineChartKey;
                    break;
                case ChartType.StackSplineAreaChart:
                    key = _MenuStackedSplineAreaChartKey;
                    break;
                case ChartType.StackSplineChart:
                    key = _MenuStackedSplineChartKey;
                    break;
                case ChartType.CylinderColumnChart3D:
                    key = _MenuCylinderColumnChartKey;
                    break;
                case ChartType.LineChart3D:
                    key = _MenuLineChart3DKey;
                    break;
                case ChartType.SplineAreaChart3D:
                    key = _MenuSplineAreaChart3DKey;
                    break;
                case ChartType.SplineChart3D:
                    key = _MenuSplineChart3DKey;
                    break;
                case ChartType.BarChart3D:
                    key = _MenuBarChart3DKey;
                    break;
                case ChartType.ColumnChart3D:
                    key = _MenuColumnChart3DKey;
                    break;
                case ChartType.ScatterChart:
                    key = _MenuScatterChartKey;
                    break;
                case ChartType.DoughnutChart:
                    key = _MenuDoughnutChartKey;
                    break;
                case ChartType.FunnelChart:
                    key = _MenuFunnelChartKey;
                    break;
                case ChartType.PieChart:
                    key = _MenuPieChartKey;
                    break;
                case ChartType.PyramidChart:
                    key = _MenuPyramidChartKey;
                    break;
                case ChartType.ConeChart3D:
                    key = _MenuConeChartKey;
                    break;
                case ChartType.DoughnutChart3D:
                    key = _MenuDoughnutChart3DKey;
                    break;
                case ChartType.FunnelChart3D:
                    key = _MenuFunnelChart3DKey;
                    break;
                case ChartType.PieChart3D:
                    key = _MenuPieChart3DKey;
                    break;
                case ChartType.PyramidChart3D:
                    key = _MenuPyramidChart3DKey;
                    break;
                default:
                    // Null marks a type with no gallery entry, for example GanttChart;
                    // SetCurrentChartType checks for it before indexing menu.Tools.
                    key = null;
                    break;
            }

            return key;
        }

        /// <summary>
        /// Bolds the gallery entry of the current chart type and clears bold on every other tool,
        /// so exactly one entry is bold after a call that finds a key. When the type has no key it
        /// returns early and the bold state from the previous call stays as it was.
        /// </summary>
        private void SetCurrentChartType()
        {
            _currentChartType = TypeToKey(this.ChartType);

            if (_currentChartType == null)
            {
                return;
            }

            menu.Tools[_currentChartType].SharedProps.AppearancesSmall.AppearanceOnMenu.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // Walks every tool, top-level items and submenu entries alike; only the current type's
            // key is skipped so its bold setting survives the loop.
            foreach (Infragistics.Win.UltraWinToolbars.ToolBase tool in menu.Tools)
            {
                if (tool.Key == _currentChartType)
                {
                    continue;
                }
                tool.SharedProps.AppearancesSmall.AppearanceOnMenu.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Right-click opens the popup menu. The current-type highlight is refreshed on every
        /// mouse-up, for any button, before the right-button check, so the bold entry is already
        /// correct when the menu opens.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (!this.ShowPopupMenu) return;

            SetCurrentChartType();
            if (e.Button == MouseButtons.Right)
            {
                menu.ShowPopup(menu.PopupMenuToolKey, this);
                return;
            }
        }

        /// <summary>
        /// A left double-click runs Redraw for every group except Gantt. The check reads
        /// uniChartType, so it follows the property setter and not SetuniChartType.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (uniChartType != uniChartTypeEnum.GanttChartGroup && e.Button == MouseButtons.Left)
                Redraw();
        }

        /// <summary>
        /// Last mouse position seen by OnMouseMove. It is updated on every move, button pressed or
        /// not, so a drag measures each step from the previous event.
        /// </summary>
        private int preX;
        private int preY;
        /// <summary>
        /// Left-drag rotates the 3D view by one unit per pixel: horizontal motion changes YRotation
        /// and vertical motion XRotation. For example, moving from (100, 50) to (110, 47) with the
        /// left button down adds 10 to YRotation and -3 to XRotation. This applies whatever the
        /// chart type is.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Left)
            {
                if (e.X != preX) this.Transform3D.YRotation += e.X - preX;
                if (e.Y != preY) this.Transform3D.XRotation += e.Y - preY;
            }
            // Stored after the rotation so the next event's delta starts from this position.
            preX = e.X;
            preY = e.Y;
        }

        /// <summary>
        /// Lets the user pick the control's BackColor from a standard color dialog; a cancelled
        /// dialog leaves the color unchanged.
        /// </summary>
        private void EditItemColor()
        {
            ColorDialog colorDlg = new ColorDialog();
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                this.BackColor = colorDlg.Color;
            }
        }

        /// <summary>
        /// Opens a small modal dialog to edit one title. taControl is the title being edited,
        /// preTitle its current text and formName the caption for the dialog and its label. Only an
        /// OK result writes the text back; closing the dialog any other way keeps the old title.
        /// </summary>
        private void EditTitle(TitleAppearance taControl, string preTitle, string formName)
        {
            Form frm = new Form();

            InitialTitleEdit(frm, formName);
            // The text box is found again by its control name, so InitialTitleEdit must keep
            // naming it "txtTitle"; with no match the lookup gives null and the next line throws.
            Infragistics.Win.UltraWinEditors.UltraTextEditor txt = (Infragistics.Win.UltraWinEditors.UltraTextEditor)frm.Controls["txtTitle"];
            txt.Text = preTitle;
            txt.Focus();
            // Selecting all text means typing replaces the old title instead of adding to it.
            txt.SelectAll();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Reads the text through the Controls lookup again; it is the same control as txt.
                taControl.Text = frm.Controls["txtTitle"].Text;
            }
            // The form is disposed after ShowDialog returns, whatever the dialog result was.
            frm.Dispose();
        }

        /// <summary>
        /// Builds the dialog as one row: a label at the left edge, the text box from x = 114 and an
        /// OK button at x = 249, inside a 350 by 51 client area. Layout is suspended while controls
        /// are set up and resumed at the end. The text box sits between BeginInit and EndInit so
        /// its property changes apply as one batch.
        /// </summary>
        private void InitialTitleEdit(Form frm, string strFormName)
        {
            Infragistics.Win.Misc.UltraLabel lblTitle = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraButton btnOK = new Infragistics.Win.Misc.UltraButton();
            Infragistics.Win.UltraWinEditors.UltraTextEditor txtTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();

            ((System.ComponentModel.ISupportInitialize)(txtTitle)).BeginInit();
            frm.SuspendLayout();

            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            lblTitle.Appearance = appearance1;
            lblTitle.Location = new System.Drawing.Point(0, 13);
            lblTitle.Margin = new System.Windows.Forms.Padding(15, 1, 0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(120, 23);
            lblTitle.StyleSetName = "Default";
            lblTitle.TabIndex = 0;
            // The label repeats the caption passed in, so it names which title is being edited.
            lblTitle.Text = strFormName;

            btnOK.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            btnOK.Location = new System.Drawing.Point(249, 13);
            btnOK.Margin = new System.Windows.Forms.Padding(0, 1, 3, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            // OK closes the form through btnOK_Click, which supplies the OK DialogResult that
            // EditTitle checks.
            btnOK.Click += new System.EventHandler(btnOK_Click);

            txtTitle.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            appearance2.TextVAlignAsString = "Bottom";
            txtTitle.Appearance = appearance2;
            txtTitle.Location = new System.Drawing.Point(114, 15);
            txtTitle.Margin = new System.Windows.Forms.Padding(0);
            // This name is the key EditTitle uses with frm.Controls to find the text box and read
            // the edited text.
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new System.Drawing.Size(126, 21);
            txtTitle.StyleSetName = "Default";
            txtTitle.TabIndex = 2;

            frm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            frm.ClientSize = new System.Drawing.Size(350, 51);
            // All three controls are added directly to the form, which btnOK_Click relies on when
            // it treats the button's Parent as the form.
            frm.Controls.Add(txtTitle);
            frm.Controls.Add(btnOK);
            frm.Controls.Add(lblTitle);
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frm.Name = strFormName;
            frm.Text = strFormName;
            ((System.ComponentModel.ISupportInitialize)(txtTitle)).EndInit();
            frm.ResumeLayout(false);
            frm.PerformLayout();
        }

        /// <summary>
        /// Ends the title dialog with an OK result. The form is found through the button's Parent,
        /// so the button must stay a direct child of the form; inside a panel the cast would fail.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraButton btn = (Infragistics.Win.Misc.UltraButton)sender;
            Form frm = (Form)btn.Parent;
            // Setting DialogResult before Close is what makes ShowDialog in EditTitle return OK.
            frm.DialogResult = DialogResult.OK;
            frm.Close();
        }

        /// <summary>
        /// Toggles legend visibility. The location is set to the right side on each call, so a
        /// legend placed elsewhere returns to the right the next time this runs.
        /// </summary>
        private void ShowLegend()
        {
            this.Legend.Visible = !(this.Legend.Visible);
            this.Legend.Location = LegendLocation.Right;
        }

        /// <summary>
        /// Sets up custom tool tips for scatter points. The "&lt;CustomString&gt;" token in the
        /// format string names the LabelHash key under which a ChartLabelRenderer, built from the
        /// bound table and the X and Y column indexes, is stored. Assigning a new Hashtable drops
        /// any renderers registered before. Both scatter drawing paths call it after DataBind with
        /// the table and columns they bound.
        /// </summary>
        private void CustomizeToolTip(DataTable dt, int ColumnX, int ColumnY)
        {
            Hashtable hashLabels = new Hashtable();
            hashLabels.Add("CustomString", new ChartLabelRenderer(dt, ColumnX, ColumnY));
            this.LabelHash = hashLabels;
            this.Tooltips.Format = TooltipStyle.Custom;
            this.Tooltips.FormatString = "<CustomString>";
        }

        /// <summary>
        /// Scatter preset. It sets axis colors, grid lines and number formats, one translucent
        /// SteelBlue color, large triangle markers reading column 0 as X and column 1 as Y, and the
        /// default title texts. The changes run between BeginInit and EndInit on the control so
        /// they apply together. ChartType is not assigned here; the type stays what it was until
        /// code or a gallery click changes it.
        /// </summary>
        private void InitializeScatterChart()
        {
            PaintElement paintElement = new PaintElement();
            ScatterChartAppearance scatterChartAppearance = new ScatterChartAppearance();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // All four presets give the axis area this same RGB background.
            this.Axis.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            paintElement.ElementType = PaintElementType.None;
            paintElement.Fill = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            this.Axis.PE = paintElement;
            // Extent reserves room for the axis labels; scatter uses 30 for X, the column preset
            // 40 and the Gantt preset 100.
            this.Axis.X.Extent = 30;
            this.Axis.X.Labels.Flip = true;
            this.Axis.X.Labels.HorizontalAlign = StringAlignment.Near;
            // Numeric label format: at least two integer digits and up to two decimals, so 3.5
            // prints as "03.5" and 12 as "12".
            this.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.LineColor = Color.DimGray;
            this.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MajorGridLines.Visible = true;
            // Percentage margins: a value of 2 keeps 2 percent of the axis length as padding at
            // each end.
            this.Axis.X.Margin.Far.MarginType = LocationType.Percentage;
            this.Axis.X.Margin.Near.MarginType = LocationType.Percentage;
            this.Axis.X.Margin.Far.Value = 2;
            this.Axis.X.Margin.Near.Value = 2;
            this.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MinorGridLines.Color = Color.LightGray;
            this.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MinorGridLines.Visible = false;
            this.Axis.X.TickmarkInterval = 0.5D;
            this.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.X.Visible = true;
            // X2, Y2, Z and Z2 are styled in full below but each ends with Visible = false, so
            // only the primary X and Y axes are drawn.
            this.Axis.X2.Labels.HorizontalAlign = StringAlignment.Far;
            this.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.X2.Labels.Orientation = TextOrientation.Horizontal;
            this.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.Axis.X2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.X2.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.Axis.X2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MajorGridLines.Visible = true;
            this.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MinorGridLines.Color = Color.LightGray;
            this.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MinorGridLines.Visible = false;
            this.Axis.X2.Visible = false;
            this.Axis.Y.Extent = 30;
            this.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.LineColor = Color.DimGray;
            this.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MajorGridLines.Visible = true;
            this.Axis.Y.Margin.Far.MarginType = LocationType.Percentage;
            this.Axis.Y.Margin.Near.MarginType = LocationType.Percentage;
            this.Axis.Y.Margin.Far.Value = 2;
            this.Axis.Y.Margin.Near.Value = 2;
            this.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MinorGridLines.Visible = false;
            this.Axis.Y.TickmarkInterval = 10D;
            this.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.Y.Visible = true;
            this.Axis.Y2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MajorGridLines.Visible = true;
            this.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MinorGridLines.Visible = false;
            this.Axis.Y2.Visible = false;
            this.Axis.Z.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.ItemFormatString = "";
            this.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MajorGridLines.Visible = true;
            this.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MinorGridLines.Visible = false;
            this.Axis.Z.Visible = false;
            this.Axis.Z2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.ItemFormatString = "";
            this.Axis.Z2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MajorGridLines.Visible = true;
            this.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MinorGridLines.Visible = false;
            this.Axis.Z2.Visible = false;

            // With ColorBegin and ColorEnd equal under CustomLinear every series gets the same
            // SteelBlue; alpha 200 out of 255 makes it slightly transparent.
            this.ColorModel.AlphaLevel = ((byte)(200));
            this.ColorModel.ColorBegin = Color.SteelBlue;
            this.ColorModel.ColorEnd = Color.SteelBlue;
            this.ColorModel.ModelStyle = ColorModels.CustomLinear;

            this.Data.ZeroAligned = true;
            this.Name = "uniChart";
            // A new ScatterChartAppearance replaces the previous one, so ConnectWithLines and
            // column indexes set earlier go back to these values; the draw methods set them again
            // before binding.
            scatterChartAppearance.ColumnX = 0;
            scatterChartAppearance.ColumnY = 1;
            scatterChartAppearance.Icon = SymbolIcon.Triangle;
            scatterChartAppearance.IconSize = SymbolIconSize.Large;
            this.ScatterChart = scatterChartAppearance;
            this.TitleBottom.Extent = 30;
            this.TitleBottom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleBottom.HorizontalAlign = StringAlignment.Center;
            this.TitleBottom.Text = "Title Bottom";
            this.TitleBottom.Visible = true;
            this.TitleLeft.Extent = 30;
            this.TitleLeft.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLeft.HorizontalAlign = StringAlignment.Center;
            this.TitleLeft.Text = "Title Left";
            this.TitleLeft.Visible = true;
            this.TitleTop.Extent = 30;
            this.TitleTop.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleTop.HorizontalAlign = StringAlignment.Center;
            this.TitleTop.Text = "Header";
            this.TitleTop.Visible = true;
            // An empty EmptyChartText shows no message while no data is bound.
            this.EmptyChartText = "";
            // Row labels are off for plain X/Y data; DrawColumnGroupGraph and DrawPieGroupGraph
            // turn them back on.
            this.Data.UseRowLabelsColumn = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        // 컬럼 차트 초기화
        private void InitializeColumnChart()
        {
            // Column preset: item labels on X, numeric labels on Y, a skin-style color model at
            // alpha 150 and a horizontal ambient gradient, plus the default title texts. Like the
            // scatter preset it leaves ChartType as it was.
            GradientEffect gradientEffect = new GradientEffect();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.Axis.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            this.Axis.X.Extent = 40;
            this.Axis.X.Labels.Flip = true;
            this.Axis.X.Labels.HorizontalAlign = StringAlignment.Near;
            // The category axis prints each item's label text rather than a number.
            this.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            this.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.LineColor = Color.DimGray;
            this.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MajorGridLines.Visible = true;
            this.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MinorGridLines.Color = Color.LightGray;
            this.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MinorGridLines.Visible = false;
            this.Axis.X.TickmarkInterval = 1D;
            this.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
            // Near margin 0 and far margin 2: the first column starts at the axis origin and 2
            // percent of the axis stays free after the last one.
            this.Axis.X.Margin.Far.MarginType = LocationType.Percentage;
            this.Axis.X.Margin.Near.MarginType = LocationType.Percentage;
            this.Axis.X.Margin.Far.Value = 2;
            this.Axis.X.Margin.Near.Value = 0;
            this.Axis.X.Visible = true;
            this.Axis.X2.Labels.HorizontalAlign = StringAlignment.Far;
            this.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.X2.Labels.Orientation = TextOrientation.Horizontal;
            this.Axis.X2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            this.Axis.X2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.X2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MajorGridLines.Visible = true;
            this.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MinorGridLines.Color = Color.LightGray;
            this.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MinorGridLines.Visible = false;
            this.Axis.X2.Visible = false;
            this.Axis.Y.Extent = 30;
            this.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            // Value axis labels use the same two-digit, two-decimal format as the scatter preset.
            this.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;  //텍스트를 세로방향으로 위치시킴.
            this.Axis.Y.LineColor = Color.DimGray;
            this.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MajorGridLines.Visible = true;
            this.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MinorGridLines.Visible = false;
            this.Axis.Y.TickmarkInterval = 50D;
            this.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.Y.Margin.Far.MarginType = LocationType.Percentage;
            this.Axis.Y.Margin.Near.MarginType = LocationType.Percentage;
            this.Axis.Y.Margin.Far.Value = 2;
            this.Axis.Y.Margin.Near.Value = 0;
            this.Axis.Y.Visible = true;
            this.Axis.Y2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.Axis.Y2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MajorGridLines.Visible = true;
            this.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MinorGridLines.Visible = false;
            this.Axis.Y2.Visible = false;
            this.Axis.Z.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MajorGridLines.Visible = true;
            this.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MinorGridLines.Visible = false;
            this.Axis.Z.Visible = false;
            this.Axis.Z2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.ItemFormatString = "";
            this.Axis.Z2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MajorGridLines.Visible = true;
            this.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MinorGridLines.Visible = false;
            this.Axis.Z2.Visible = false;

            // Alpha 150 out of 255 makes the column fills more transparent than the scatter
            // markers at 200.
            this.ColorModel.AlphaLevel = ((byte)(150));
            this.ColorModel.ModelStyle = ColorModels.CustomSkinLinear;

            gradientEffect.Coloring = GradientColoringStyle.Ambient;
            gradientEffect.Style = GradientStyle.Horizontal;
            // Clearing first keeps exactly one gradient effect even when a preset runs several
            // times or after the pie preset added its own.
            this.Effects.Effects.Clear();
            this.Effects.Effects.Add(gradientEffect);
            // Every preset resets the control's Name to "uniChart", so code that looks this
            // control up by name sees that value after any preset runs.
            this.Name = "uniChart";
            this.TitleBottom.Extent = 30;
            this.TitleBottom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleBottom.HorizontalAlign = StringAlignment.Center;
            this.TitleBottom.Text = "Title Bottom";
            this.TitleBottom.Visible = true;
            this.TitleLeft.Extent = 30;
            this.TitleLeft.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLeft.HorizontalAlign = StringAlignment.Center;
            this.TitleLeft.Text = "Title Left";
            this.TitleLeft.Visible = true;
            this.TitleTop.Extent = 30;
            this.TitleTop.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleTop.HorizontalAlign = StringAlignment.Center;
            this.TitleTop.Text = "Header";
            this.TitleTop.Visible = true;
            this.EmptyChartText = "";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        // Pie 차트 초기화
        private void InitializePieChart()
        {
            // Pie preset: the same axis background, a radial ambient gradient and a
            // PieChartAppearance whose slice labels show item, value and percent. Left and bottom
            // titles are set to empty text and only the header keeps "Header". ChartType is not
            // assigned here either.
            GradientEffect gradientEffect = new GradientEffect();
            PieChartAppearance pieChartAppearance = new PieChartAppearance();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.Axis.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            this.Axis.X.Extent = 30;
            this.Axis.X.Labels.Flip = true;
            this.Axis.X.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.X.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.X.Labels.OrientationAngle = 225;
            this.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.LineColor = Color.DimGray;
            this.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MajorGridLines.Visible = true;
            this.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MinorGridLines.Color = Color.LightGray;
            this.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MinorGridLines.Visible = false;
            this.Axis.X.TickmarkInterval = 1D;
            this.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.X.Margin.Far.MarginType = LocationType.Percentage;
            this.Axis.X.Margin.Near.MarginType = LocationType.Percentage;
            // Both X and Y margins are 0 in this preset, unlike the 2 percent padding in the
            // scatter and column presets.
            this.Axis.X.Margin.Far.Value = 0;
            this.Axis.X.Margin.Near.Value = 0;
            this.Axis.X.Visible = true;
            this.Axis.X2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X2.Labels.ItemFormatString = "";
            this.Axis.X2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.Axis.X2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.X2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MajorGridLines.Visible = true;
            this.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MinorGridLines.Color = Color.LightGray;
            this.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MinorGridLines.Visible = false;
            this.Axis.X2.Visible = false;
            this.Axis.Y.Extent = 30;
            this.Axis.Y.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.LineColor = Color.DimGray;
            this.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MajorGridLines.Visible = true;
            this.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MinorGridLines.Visible = false;
            this.Axis.Y.TickmarkInterval = 50D;
            this.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.Y.Margin.Far.MarginType = LocationType.Percentage;
            this.Axis.Y.Margin.Near.MarginType = LocationType.Percentage;
            this.Axis.Y.Margin.Far.Value = 0;
            this.Axis.Y.Margin.Near.Value = 0;
            this.Axis.Y.Visible = true;
            this.Axis.Y2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.ItemFormatString = "";
            this.Axis.Y2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MajorGridLines.Visible = true;
            this.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MinorGridLines.Visible = false;
            this.Axis.Y2.Visible = false;
            this.Axis.Z.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MajorGridLines.Visible = true;
            this.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MinorGridLines.Visible = false;
            this.Axis.Z.Visible = false;
            this.Axis.Z2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.ItemFormatString = "";
            this.Axis.Z2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MajorGridLines.Visible = true;
            this.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MinorGridLines.Visible = false;
            this.Axis.Z2.Visible = false;

            this.ColorModel.AlphaLevel = ((byte)(150));
            this.ColorModel.ModelStyle = ColorModels.CustomSkinLinear;

            // Radial here, horizontal in the column preset; Clear below removes whichever gradient
            // was there before.
            gradientEffect.Coloring = GradientColoringStyle.Ambient;
            gradientEffect.Style = GradientStyle.Radial;
            this.Effects.Effects.Clear();
            this.Effects.Effects.Add(gradientEffect);
            this.Name = "uniChart";
            // The percent format #.## drops trailing zeros and a leading zero: 25 prints as "25",
            // 12.5 as "12.5" and 0.5 as ".5". DrawPieGroupGraph later replaces this with
            // whole-number formats.
            pieChartAppearance.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE> (<PERCENT_VALUE:#.##>%)";
            // Both the 2D and 3D pie types get this appearance and its label format.
            this.PieChart = pieChartAppearance;
            this.PieChart3D = pieChartAppearance;
            this.TitleBottom.Extent = 30;
            this.TitleBottom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleBottom.HorizontalAlign = StringAlignment.Center;
            // Empty text rather than "Title Bottom", so a fresh pie chart shows no axis captions.
            this.TitleBottom.Text = "";
            this.TitleBottom.Visible = true;
            this.TitleLeft.Extent = 30;
            this.TitleLeft.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLeft.HorizontalAlign = StringAlignment.Center;
            this.TitleLeft.Text = "";
            this.TitleLeft.Visible = true;
            this.TitleTop.Extent = 30;
            this.TitleTop.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleTop.HorizontalAlign = StringAlignment.Center;
            this.TitleTop.Text = "Header";
            this.TitleTop.Visible = true;
            this.EmptyChartText = "";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Gantt preset: a date axis along X with a one-month tick interval and a scroll scale,
        /// item labels along Y with a scroll scale, owner display on, yellow for completed and
        /// white for remaining percentage, and arrow-ended link lines. It sets ChartType to
        /// GanttChart and turns effects off instead of clearing them.
        /// </summary>
        private void InitializeGanttChart()
        {
            GanttChartAppearance ganttChartAppearance = new GanttChartAppearance();
            PaintElement paintElement1 = new PaintElement();
            PaintElement paintElement2 = new PaintElement();
            this.Axis.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            // X gets 100 and Y gets 120 of label extent, wider than in the other presets.
            this.Axis.X.Extent = 100;
            // The X labels are formatted as dates, printed in month-day-two-digit-year order.
            this.Axis.X.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.DateTime;
            this.Axis.X.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL:MM-dd-yy>";
            this.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MajorGridLines.Visible = true;
            this.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MinorGridLines.Color = Color.LightGray;
            this.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MinorGridLines.Visible = true;
            // Scroll scales of width 10 are shown on both X and Y in this preset only.
            this.Axis.X.ScrollScale.Visible = true;
            this.Axis.X.ScrollScale.Width = 10;
            // The tick interval of 1 is counted in months because of the interval type set here.
            this.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Months;
            this.Axis.X.TickmarkInterval = 1;
            this.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            this.Axis.X.Visible = true;
            this.Axis.X2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL:MM-dd-yy>";
            this.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.Axis.X2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.Axis.X2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MajorGridLines.Visible = true;
            this.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MinorGridLines.Color = Color.LightGray;
            this.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MinorGridLines.Visible = false;
            this.Axis.X2.Visible = false;
            this.Axis.Y.Extent = 120;
            this.Axis.Y.Labels.HorizontalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MajorGridLines.Visible = true;
            this.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MinorGridLines.Visible = false;
            this.Axis.Y.Visible = true;
            this.Axis.Y.ScrollScale.Visible = true;
            this.Axis.Y.ScrollScale.Width = 10;
            this.Axis.Y2.Labels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.Axis.Y2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MajorGridLines.Visible = true;
            this.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MinorGridLines.Visible = false;
            this.Axis.Y2.Visible = false;
            this.Axis.Z.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.ItemFormatString = "";
            this.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MajorGridLines.Visible = true;
            this.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MinorGridLines.Visible = false;
            this.Axis.Z.Visible = false;
            this.Axis.Z2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.ItemFormatString = "";
            this.Axis.Z2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MajorGridLines.Visible = true;
            this.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MinorGridLines.Visible = false;
            this.Axis.Z2.Visible = false;

            // The gallery has no Gantt entry and TypeToKey returns null for GanttChart, so the
            // type is chosen here and no menu entry gets bolded for it.
            this.ChartType = ChartType.GanttChart;
            this.GanttChart.ShowOwners = true;

            // CustomStepLinear gives the task bars the step color model, with the same alpha 150
            // as the column and pie presets.
            this.ColorModel.AlphaLevel = ((byte)(150));
            this.ColorModel.ModelStyle = ColorModels.CustomStepLinear;

            this.Effects.Enabled = false;
            // A transparent highlight fill means hovering adds no visible fill color.
            this.Tooltips.HighlightFillColor = Color.Transparent;

            // The Gantt header starts empty; the other presets start with "Header".
            this.TitleTop.Text = string.Empty;

            // paintElement1 and paintElement2 color the completed and remaining parts of each
            // task's progress.
            paintElement1.Fill = System.Drawing.Color.Yellow;
            ganttChartAppearance.CompletePercentagesPE = paintElement1;
            paintElement2.Fill = System.Drawing.Color.White;
            ganttChartAppearance.EmptyPercentagesPE = paintElement2;
            ganttChartAppearance.LinkLineStyle.EndStyle = LineCapStyle.ArrowAnchor;
            this.GanttChart = ganttChartAppearance;
            this.EmptyChartText = "";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// 이미지 파일을 선택한 곳에 저장
        /// </summary>
        /// <param name="DefaultFileName">저장될 파일의 초기 이름을 설정해준다. 보통 데이타의 제목을 넘겨준다.</param>
        private void SaveImage(string DefaultFileName)
        {
            // Asks for a file name and format, then writes the chart image through SaveTo. The
            // image format follows the filter the user picks, not the extension typed: FilterIndex
            // is 1-based, 1 for BMP through 5 for TIFF. For example, choosing the PNG filter
            // writes PNG data even if the name ends in .jpeg. Cancelling writes nothing.
            SaveFileDialog saveDlg = new SaveFileDialog();

            saveDlg.FileName = DefaultFileName;
            // Five entries; their order fixes the FilterIndex values tested in the switch below.
            saveDlg.Filter = "BMP File(*.bmp)|*.bmp|GIF File(*.gif)|*.gif|JPEG File(*.jpeg)|*.jpeg|PNG File(*.png)|*.png|TIFF File(*.tiff)|*.tiff";
            saveDlg.InitialDirectory = @"C:";
            saveDlg.DefaultExt = "jpeg";
            saveDlg.OverwritePrompt = true;

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                switch (saveDlg.FilterIndex)
                {
                    case 1:
                        SaveTo(saveDlg.FileName, ImageFormat.Bmp);
                        break;
                    case 2:
                        SaveTo(saveDlg.FileName, ImageFormat.Gif);
                        break;
                    case 3:
                        SaveTo(saveDlg.FileName, ImageFormat.Jpeg);
                        break;
                    case 4:
                        SaveTo(saveDlg.FileName, ImageFormat.Png);
                        break;
                    case 5:
                        SaveTo(saveDlg.FileName, ImageFormat.Tiff);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 차트를 그린다
        /// </summary>
        private void Redraw()
        {
            // Assigns the current ChartType back to the property and then calls Update, which
            // processes pending paint for the control. The Change Color menu item and a non-Gantt
            // left double-click both come here.
            this.ChartType = this.ChartType;
            this.Update();
        }

        /// <summary>
        /// 이차원 Scatter Group Chart를 그린다.
        /// </summary>
        /// <param name="dt">작성할 데이타테이블</param>
        /// <param name="ColumnX">X축이 될 컬럼</param>
        /// <param name="ColumnY">y축이 될 컬럼</param>
        /// <param name="ConnectWithLine">선으로 연결할 건지</param>
        public void DrawScatterGroupGraph(DataTable dt, int ColumnX, int ColumnY, bool ConnectWithLine)
        {
            // Shorthand with empty titles; the full overload turns each empty title into a single
            // space.
            DrawScatterGroupGraph(dt, ColumnX, ColumnY, ConnectWithLine, "", "", "");
        }
        /// <summary>
        /// Binds a caller's table as a scatter plot: titles first, then DataSource, the X and Y
        /// column positions and DataBind, and finally the custom tool tips that read the same
        /// columns. An empty title string becomes a single space, so none of the three titles ends
        /// up empty. ColumnX and ColumnY are column positions in dt, not names.
        /// </summary>
        public void DrawScatterGroupGraph(DataTable dt, int ColumnX, int ColumnY, bool ConnectWithLine, string Header, string XTitle, string YTitle)
        {
            if (Header == "")
            {
                Header = " ";
            }
            if (XTitle == "")
            {
                XTitle = " ";
            }
            if (YTitle == "")
            {
                YTitle = " ";
            }

            // ConnectWithLines goes on the current ScatterChart appearance; a later run of the
            // scatter preset replaces that appearance and resets it.
            this.ScatterChart.ConnectWithLines = ConnectWithLine;
            this.TitleTop.Text = Header;
            this.TitleBottom.Text = XTitle;
            this.TitleLeft.Text = YTitle;
            this.DataSource = dt;

            // An empty table gets one row whose columns all take their default values, DBNull for
            // columns without a default. The row is added to the caller's own table, so dt holds
            // one row after the call even if it had none before.
            if (dt.Rows.Count == 0)
            {
                dt.Rows.Add(new Object[0]);
            }
            this.ScatterChart.ColumnX = ColumnX;
            this.ScatterChart.ColumnY = ColumnY;

            // DataBind comes after the column positions are set so the chart binds with them.
            this.DataBind();
            CustomizeToolTip(dt, ColumnX, ColumnY);
        }

        /// <summary>
        /// 차트에 Point를 더한다
        /// </summary>
        public void AddPoint(double X, double Y)
        {
            // Queues one point in _dt without redrawing; nothing shows until DrawPoints moves the
            // queued rows into the bound table. The double values go into the decimal X and Y
            // columns that InitializeData creates, and repeated identical points are kept as
            // separate rows.
            _dt.Rows.Add(new Object[] { X, Y });
        }

        /// <summary>
        /// Shorthand for DrawPoints with all three titles left blank.
        /// </summary>
        public void DrawPoints(bool AppendMode, bool ConnectWithLine)
        {
            DrawPoints(AppendMode, ConnectWithLine, "", "", "");
        }

        /// <summary>
        /// 차트에 표본을 추가하여 전체차트를 그린다.
        /// </summary>
        /// <param name="AppendMode">표본이 추가되었을때 이전 잔상을 겹쳐서 그릴것인지의 여부</param>
        public void DrawPoints(bool AppendMode, bool ConnectWithLine, string Header, string XTitle, string YTitle)
        {
            // Moves the points queued by AddPoint into _dtPrevious and binds the chart to it. With
            // AppendMode true new rows follow the earlier ones; with false the earlier rows are
            // dropped first. For example, three AddPoint calls and DrawPoints(true) show 3 points,
            // two more calls and DrawPoints(true) show 5, and one more call with DrawPoints(false)
            // shows 1. Empty titles become a single space as in the other draw methods.
            if (Header == "")
            {
                Header = " ";
            }
            if (XTitle == "")
            {
                XTitle = " ";
            }
            if (YTitle == "")
            {
                YTitle = " ";
            }

            this.TitleTop.Text = Header;
            this.TitleBottom.Text = XTitle;
            this.TitleLeft.Text = YTitle;

            this.ScatterChart.ConnectWithLines = ConnectWithLine;

            // The point tables have no primary key, so Merge appends the rows from _dt instead of
            // matching them against rows already there; in both branches _dt ends empty, so each
            // queued point is moved only once.
            if (AppendMode)
            {
                //테이블을 머지해서 추가한다.
                _dtPrevious.Merge(_dt);
                //원 테이블이 Reference 테이블이므로 그냥  Clear를 해도 상관없다.
                _dt.Clear();
            }
            else
            {
                //잔상테이블을 먼저 Clear하고 테이블을 Merge해서 넣는다.
                _dtPrevious.Clear();
                // Called with an empty _dt, this branch leaves _dtPrevious empty and the chart
                // shows no points.
                _dtPrevious.Merge(_dt);
                //원 테이블이 Reference 테이블이므로 그냥  Clear를 해도 상관없다.
                _dt.Clear();
            }
            // The chart binds _dtPrevious with X in column 0 and Y in column 1, the layout
            // InitializeData creates; the tool tips are built from the same table and columns.
            this.DataSource = _dtPrevious;
            this.ScatterChart.ColumnX = 0;
            this.ScatterChart.ColumnY = 1;
            this.DataBind();
            CustomizeToolTip(_dtPrevious, 0, 1);

        }

        /// <summary>
        /// Column Chart에서 그룹바이 컬럼으로 그룹핑하여 차트 그리기
        /// </summary>
        /// <param name="dt">차트를 그릴 테이블</param>
        /// <param name="GroupByColumn">그룹바이 Column Index</param>
        public void DrawColumnGroupGraph(DataTable dt, int GroupByColumn)
        {
            // Shorthand with blank titles.
            DrawColumnGroupGraph(dt, GroupByColumn, "", "", "");
        }
        /// <summary>
        /// Binds a table for the column-family charts. GroupByColumn -1 hides the X series labels
        /// and binds the table as is; any other value is the index of the column whose values label
        /// the rows and turns on UseRowLabelsColumn. The -1 branch does not touch
        /// UseRowLabelsColumn or RowLabelsColumn, so they keep whatever values they had before.
        /// </summary>
        public void DrawColumnGroupGraph(DataTable dt, int GroupByColumn, string Header, string XTitle, string YTitle)
        {
            if (Header == "")
            {
                Header = " ";
            }
            if (XTitle == "")
            {
                XTitle = " ";
            }
            if (YTitle == "")
            {
                YTitle = " ";
            }
            this.TitleTop.Text = Header;
            this.TitleBottom.Text = XTitle;
            this.TitleLeft.Text = YTitle;
            this.DataSource = dt;
            if (GroupByColumn == -1)
            {
                this.Axis.X.Labels.SeriesLabels.Visible = false;
            }
            else
            {
                this.Axis.X.Labels.SeriesLabels.Visible = true;
                this.Data.UseRowLabelsColumn = true;
                this.Data.RowLabelsColumn = GroupByColumn;
            }
            this.DataBind();
        }

        /// <summary>
        /// Pie/Funnel/Pyramid/Cone/Doughnut Chart에 있다.
        /// </summary>
        /// <param name="dt">차트를 그릴 테이블</param>
        public void DrawPieGroupGraph(DataTable dt)
        {
            // Shorthand with a blank header.
            DrawPieGroupGraph(dt, "");
        }
        /// <summary>
        /// Pie/Funnel/Pyramid/Cone/Doughnut Chart에 있다.
        /// </summary>
        /// <param name="dt">차트를 그릴 테이블</param>
        public void DrawPieGroupGraph(DataTable dt, string Header)
        {
            // Binds a table for the pie-family charts with column 0 as the item label column. All
            // nine 2D and 3D pie-family types get the same label format, so switching among them
            // in the gallery keeps the label text. Only the header is set; the left and bottom
            // titles keep their current text.
            if (Header == "")
            {
                Header = " ";
            }
            this.TitleTop.Text = Header;

            this.DataSource = dt;
            this.Data.UseRowLabelsColumn = true;
            this.Data.RowLabelsColumn = 0;
            // Label format: item label, value with no decimals and percent with no decimals. For
            // an item "A" of 30 out of a total of 120 the label reads "A: 30 (25%)". A value of 0
            // prints no digits, because # shows nothing for zero.
            this.DoughnutChart.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.FunnelChart.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.PieChart.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.PyramidChart.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";

            this.ConeChart3D.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.DoughnutChart3D.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.FunnelChart3D.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.PieChart3D.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";
            this.PyramidChart3D.Labels.FormatString = "<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)";

            // DataBind runs last, after the label column and all label formats are in place.
            this.DataBind();
        }

        /// <summary>
        /// Disposes the components container when one is present and disposing is true, then lets
        /// the base chart release its own resources.
        /// </summary>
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
            PaintElement paintElement = new PaintElement();
            ScatterChartAppearance scatterChartAppearance = new ScatterChartAppearance();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.Axis.BackColor = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            paintElement.ElementType = PaintElementType.None;
            paintElement.Fill = Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            this.Axis.PE = paintElement;
            this.Axis.X.Extent = 30;
            this.Axis.X.Labels.Flip = true;
            this.Axis.X.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.X.Labels.Orientation = TextOrientation.Horizontal;
            this.Axis.X.Labels.OrientationAngle = 225;
            this.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X.LineColor = Color.DimGray;
            this.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MajorGridLines.Visible = true;
            this.Axis.X.Margin.Far.Value = 2;
            this.Axis.X.Margin.Near.Value = 2;
            this.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X.MinorGridLines.Color = Color.LightGray;
            this.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X.MinorGridLines.Visible = false;
            this.Axis.X.TickmarkInterval = 0.5D;
            this.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.X.Visible = true;
            this.Axis.X2.Labels.HorizontalAlign = StringAlignment.Far;
            this.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.X2.Labels.Orientation = TextOrientation.Horizontal;
            this.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.Axis.X2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.X2.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.Axis.X2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MajorGridLines.Visible = true;
            this.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.X2.MinorGridLines.Color = Color.LightGray;
            this.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.X2.MinorGridLines.Visible = false;
            this.Axis.X2.Visible = false;
            this.Axis.Y.Extent = 30;
            this.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y.LineColor = Color.DimGray;
            this.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MajorGridLines.Visible = true;
            this.Axis.Y.Margin.Far.Value = 2;
            this.Axis.Y.Margin.Near.Value = 2;
            this.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y.MinorGridLines.Visible = false;
            this.Axis.Y.TickmarkInterval = 10D;
            this.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
            this.Axis.Y.Visible = true;
            this.Axis.Y2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.Axis.Y2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Y2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Y2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MajorGridLines.Visible = true;
            this.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Y2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Y2.MinorGridLines.Visible = false;
            this.Axis.Y2.Visible = false;
            this.Axis.Z.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.ItemFormatString = "";
            this.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MajorGridLines.Visible = true;
            this.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z.MinorGridLines.Visible = false;
            this.Axis.Z.Visible = false;
            this.Axis.Z2.Labels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.ItemFormatString = "";
            this.Axis.Z2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.Axis.Z2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.Labels.VerticalAlign = StringAlignment.Center;
            this.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MajorGridLines.Color = Color.Gainsboro;
            this.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MajorGridLines.Visible = true;
            this.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.Axis.Z2.MinorGridLines.Color = Color.LightGray;
            this.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Solid;
            this.Axis.Z2.MinorGridLines.Visible = false;
            this.Axis.Z2.Visible = false;
            this.ChartType = ChartType.ScatterChart;
            this.ColorModel.AlphaLevel = ((byte)(200));
            this.ColorModel.ColorBegin = Color.SteelBlue;
            this.ColorModel.ColorEnd = Color.SteelBlue;
            this.ColorModel.ModelStyle = ColorModels.CustomLinear;
            this.Data.ZeroAligned = true;
            this.EmptyChartText = "";
            this.Name = "uniChart";
            scatterChartAppearance.ColumnX = 0;
            scatterChartAppearance.ColumnY = 1;
            scatterChartAppearance.Icon = SymbolIcon.Triangle;
            scatterChartAppearance.IconSize = SymbolIconSize.Large;
            this.ScatterChart = scatterChartAppearance;
            this.TitleBottom.Extent = 30;
            this.TitleBottom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleBottom.HorizontalAlign = StringAlignment.Center;
            this.TitleBottom.Text = "Title Bottom";
            this.TitleLeft.Extent = 30;
            this.TitleLeft.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLeft.HorizontalAlign = StringAlignment.Center;
            this.TitleLeft.Text = "Title Left";
            this.TitleLeft.Visible = true;
            this.TitleTop.Extent = 30;
            this.TitleTop.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleTop.HorizontalAlign = StringAlignment.Center;
            this.TitleTop.Text = "Header";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }

}
