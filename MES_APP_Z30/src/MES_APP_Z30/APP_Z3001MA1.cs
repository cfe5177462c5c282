/*
 * Declares one part of a partial WinForms user control and the fields it holds: nested table
 * layout panels, two combo boxes, a query button, a check box, a timer, three Infragistics charts,
 * a DataGridView and a large set of labels. It also holds a command event handler, a reference to
 * a form and the designer component container. Dispose releases that container before the base
 * control disposes itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;
using PririRix;
using BranoVia;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win;




namespace MES_APP_Z30
{
    public partial class APP_Z3001MA1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// A public const is copied as a literal into any assembly that reads it, so changing the
        /// value needs those assemblies to be rebuilt.
        /// </summary>
        public const double deleng = 18.2;

        private System.Windows.Forms.TableLayoutPanel Panel_Main;
        private System.Windows.Forms.TableLayoutPanel Panel_Doc;
        private System.Windows.Forms.TableLayoutPanel Panel_Cmd;
        private System.Windows.Forms.TableLayoutPanel Panel_Condition;
        private BranoVia.TCombo cbowc_cd;
        private BranoVia.TLabel tLabel4;
        private BranoVia.TButton btn_Query;
        private BranoVia.TCheckBox chkAuto;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread, so Tick handlers can touch these
        /// controls without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinChart.UltraChart ultraChart2;
        private Infragistics.Win.UltraWinChart.UltraChart ultraChart3;
        private BranoVia.TLabel tLabel1;
        private BranoVia.TCombo cboTEST_TYPE;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BranoVia.TLabel tLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.DataGridView Grid1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private BranoVia.TLabel tLabel3;
        private BranoVia.TLabel tLabel5;
        private BranoVia.TLabel tLabel55;
        private BranoVia.TLabel tSTDEV;
        private BranoVia.TLabel tLabel53;
        private BranoVia.TLabel tCp;
        private BranoVia.TLabel tCprr;
        private BranoVia.TLabel tTOLEARENCE_NAME;
        private BranoVia.TLabel tLabel47;
        private BranoVia.TLabel tX_Lower;
        private BranoVia.TLabel tLabel42;
        private BranoVia.TLabel tLabel41;
        private BranoVia.TLabel tA_MEAN;
        private BranoVia.TLabel tLabel39;
        private BranoVia.TLabel tCpl;
        private BranoVia.TLabel tLabel36;
        private BranoVia.TLabel tTolLSL;
        private BranoVia.TLabel tLabel33;
        private BranoVia.TLabel tR_Cl;
        private BranoVia.TLabel tLabel31;
        private BranoVia.TLabel tX_Cl;
        private BranoVia.TLabel tLabel28;
        private BranoVia.TLabel tLabel27;
        private BranoVia.TLabel tA_MIN;
        private BranoVia.TLabel tLabel25;
        private BranoVia.TLabel tCpu;
        private BranoVia.TLabel tLabel22;
        private BranoVia.TLabel tTolUSL;
        private BranoVia.TLabel tLabel19;
        private BranoVia.TLabel tR_UPPER;
        private BranoVia.TLabel tLabel17;
        private BranoVia.TLabel tX_Upper;
        private BranoVia.TLabel tLabel14;
        private BranoVia.TLabel tLabel13;
        private BranoVia.TLabel tA_MAX;
        private BranoVia.TLabel tLabel11;
        private BranoVia.TLabel tCpk;
        private BranoVia.TLabel tLabel7;
        private BranoVia.TLabel tNorminal;
        private BranoVia.TLabel tLabel45;
        private BranoVia.TLabel tLabel46;
        private Infragistics.Win.UltraWinChart.UltraChart ultraChart1;
        private BranoVia.TLabel tItem_nm;
        private BranoVia.TLabel tItem_cd;
        private BranoVia.TLabel tErrorMessage;

        /// <summary>
        /// As a plain delegate field it stays null until some code assigns a handler to it.
        /// </summary>
        private PririRix.CommandRunEventHandler commandRuned;
        /// <summary>
        /// Dispose below does not touch this form, so disposing the control leaves the form alone.
        /// </summary>
        private System.Windows.Forms.Form sMainForm;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The disposing flag is true for an explicit Dispose call and false when called from a
        /// finalizer; managed parts are released only in the true case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is null when no designer component was registered in it, so the check
            // avoids a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases and is made last, after the container has been
            // released.
            base.Dispose(disposing);
        }

    }
}
