/*
 * Translates user-interface text through DataBaseClient lookups and stores new translation
 * entries. Five families share one pattern. Sys, Pub, Prg and Msg each have a string method that
 * skips empty text, a Form method, a Controls method and a Set method. Replace has only a string
 * method and a Set method. Each Form method replaces the caption, then hands the form's Controls
 * to the matching Controls method, which rewrites text in place, so a second call feeds
 * already-translated text back into the lookup. Each Set method writes an entry and then records
 * an update date under its family's key, which the matching GetCheckDT method reads back.
 */
using System;
using System.Windows.Forms;

namespace PririRix
{
    public class DD
    {
        #region Public Class DD
        /// <summary>
        /// Returns empty text unchanged without a lookup. Any other value goes to getLANG_NM_SYS
        /// and its result is returned; null counts as other, since null != "" holds.
        /// </summary>
        public static string SysChange_String(string pString)
        {
            if (pString != "")
            {
                return DataBaseClient.getLANG_NM_SYS(pString);
            }
            return pString;
        }
        public static void SysChange_Form(System.Windows.Forms.Form pForm)
        {
            // The caption is translated before the controls, and it has no empty-text guard like
            // SysChange_String's, so an empty Text still goes to the lookup.
            pForm.Text = DataBaseClient.getLANG_NM_SYS(pForm.Text);

            SysChange_Controls(pForm.Controls);
        }
        public static void SysChange_Controls(System.Windows.Forms.Control.ControlCollection pControls)
        {            
            // Only the controls directly in this collection are visited, with no recursion. Labels
            // and buttons inside a Panel or GroupBox keep their text unless that container's own
            // Controls collection is passed in.
            foreach (Control ctl in pControls)
            {
                Type type = ctl.GetType();
                // The test is exact type equality, so subclasses such as LinkLabel or a derived
                // button class fall through every branch unchanged. Other control kinds such as
                // TextBox are skipped as well.
                if (type == typeof(System.Windows.Forms.Label))
                {
                    ctl.Text = DataBaseClient.getLANG_NM_SYS(ctl.Text);
                }
                else if (type == typeof(System.Windows.Forms.Button))
                {
                    ctl.Text = DataBaseClient.getLANG_NM_SYS(ctl.Text);
                }
                else if (type == typeof(System.Windows.Forms.DataGridView))
                {
                    DataGridView tmp = (DataGridView)ctl;

                    // Each column header is replaced by its lookup result. A grid with 3 columns
                    // makes 3 calls; a grid with no columns makes none.
                    for (int cnt = 0; cnt < tmp.Columns.Count; cnt++)
                    {
                        tmp.Columns[cnt].HeaderText = DataBaseClient.getLANG_NM_SYS(tmp.Columns[cnt].HeaderText);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same empty-text guard as SysChange_String, but with the getLANG_NM lookup.
        /// </summary>
        public static string PubChange_String(string pString)
        {
            if (pString != "")
            {
                return DataBaseClient.getLANG_NM(pString);
            }
            return pString;
        }
        /// <summary>
        /// Only an empty pString skips the lookup; pReplace_Type is passed through unchecked.
        /// </summary>
        public static string ReplaceChange(string pReplace_Type, string pString)
        {
            if (pString != "")
            {
                return DataBaseClient.getLANG_NM_REPLACE(pReplace_Type, pString);
            }
            return pString;
        }
        public static void PubChange_Form(System.Windows.Forms.Form pForm)
        {
            pForm.Text = DataBaseClient.getLANG_NM(pForm.Text);

            PubChange_Controls(pForm.Controls);
        }
        /// <summary>
        /// Mirrors SysChange_Controls with getLANG_NM: direct children only, exact type match, and
        /// every grid column header.
        /// </summary>
        public static void PubChange_Controls(System.Windows.Forms.Control.ControlCollection pControls)
        {            
            foreach (Control ctl in pControls)
            {
                Type type = ctl.GetType();

                if (type == typeof(System.Windows.Forms.Label))
                {
                    ctl.Text = DataBaseClient.getLANG_NM(ctl.Text);
                }
                else if (type == typeof(System.Windows.Forms.Button))
                {
                    ctl.Text = DataBaseClient.getLANG_NM(ctl.Text);
                }
                else if (type == typeof(System.Windows.Forms.DataGridView))
                {
                    DataGridView tmp = (DataGridView)ctl;

                    for (int cnt = 0; cnt < tmp.Columns.Count; cnt++)
                    {
                        tmp.Columns[cnt].HeaderText = DataBaseClient.getLANG_NM(tmp.Columns[cnt].HeaderText);
                    }
                }
            }
        }

        public static string PrgChange_String(string pString)
        {
            if (pString != "")
            {
                return DataBaseClient.getLANG_NM_PRG(pString);
            }
            return pString;
        }
        /// <summary>
        /// This overload also passes pProgram_ID to getLANG_NM_PRG, which the single-argument form
        /// above omits.
        /// </summary>
        public static string PrgChange_String(string pString, string pProgram_ID)
        {
            if (pString != "")
            {
                return DataBaseClient.getLANG_NM_PRG(pString, pProgram_ID);
            }
            return pString;
        }
        /// <summary>
        /// The caption, controls and grid headers are looked up for pProgram_ID first, then in the
        /// public table.
        /// </summary>
        public static void PrgChange_Form(System.Windows.Forms.Form pForm, string pProgram_ID)
        {
            pForm.Text = DataBaseClient.getLANG_NM_PRG(pForm.Text, pProgram_ID);

            PrgChange_Controls(pForm.Controls, pProgram_ID);
        }
        /// <summary>
        /// pProgram_ID goes unchanged to every lookup, so all controls handled in one call are
        /// resolved against the same program ID.
        /// </summary>
        public static void PrgChange_Controls(System.Windows.Forms.Control.ControlCollection pControls, string pProgram_ID)
        {
            foreach (Control ctl in pControls)
            {
                Type type = ctl.GetType();

                if (type == typeof(System.Windows.Forms.Label))
                {
                    ctl.Text = DataBaseClient.getLANG_NM_PRG(ctl.Text, pProgram_ID);
                }
                else if (type == typeof(System.Windows.Forms.Button))
                {
                    ctl.Text = DataBaseClient.getLANG_NM_PRG(ctl.Text, pProgram_ID);
                }
                else if (type == typeof(System.Windows.Forms.DataGridView))
                {
                    DataGridView tmp = (DataGridView)ctl;

                    for (int cnt = 0; cnt < tmp.Columns.Count; cnt++)
                    {
                        tmp.Columns[cnt].HeaderText = DataBaseClient.getLANG_NM_PRG(tmp.Columns[cnt].HeaderText, pProgram_ID);
                    }
                }
            }
        }

        /// <summary>
        /// Headers are looked up for pProgram_ID first, then in the public table.
        /// </summary>
        public static void PrgChange_Grid(System.Windows.Forms.DataGridView pGrid, string pProgram_ID)
        {
            // Lets a single grid be translated on its own, such as one nested in a container that
            // PrgChange_Controls does not descend into.
            for (int cnt = 0; cnt < pGrid.Columns.Count; cnt++)
            {
                pGrid.Columns[cnt].HeaderText = DataBaseClient.getLANG_NM_PRG(pGrid.Columns[cnt].HeaderText, pProgram_ID);
            }
        }

        public static string MsgChange_String(string pString)
        {
            if (pString != "")
            {
                return DataBaseClient.getLANG_NM_MSG(pString);
            }
            return pString;
        }
        /// <summary>
        /// Uses getLANG_NM_MSG for the caption, then labels, buttons and grid headers, in the same
        /// order as the other Form methods.
        /// </summary>
        public static void MsgChange_Form(System.Windows.Forms.Form pForm)
        {
            pForm.Text = DataBaseClient.getLANG_NM_MSG(pForm.Text);

            MsgChange_Controls(pForm.Controls);
        }
        public static void MsgChange_Controls(System.Windows.Forms.Control.ControlCollection pControls)
        {
            foreach (Control ctl in pControls)
            {
                Type type = ctl.GetType();

                if (type == typeof(System.Windows.Forms.Label))
                {
                    ctl.Text = DataBaseClient.getLANG_NM_MSG(ctl.Text);
                }
                else if (type == typeof(System.Windows.Forms.Button))
                {
                    ctl.Text = DataBaseClient.getLANG_NM_MSG(ctl.Text);
                }
                else if (type == typeof(System.Windows.Forms.DataGridView))
                {
                    DataGridView tmp = (DataGridView)ctl;

                    for (int cnt = 0; cnt < tmp.Columns.Count; cnt++)
                    {
                        tmp.Columns[cnt].HeaderText = DataBaseClient.getLANG_NM_MSG(tmp.Columns[cnt].HeaderText);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is stored when pLANG_CD or pLANG_NO is empty, though pLANG_NM may be empty. The
        /// check date is written only after the entry itself, under the key that Pub_GetCheckDT
        /// reads.
        /// </summary>
        public static void Pub_Set(string pLANG_CD, string pLANG_NO, string pLANG_NM, string pUPDT_DT)
        {
            if (pLANG_CD != "" && pLANG_NO != "")
            {
                DataBaseClient.setLANG_NM(pLANG_CD, pLANG_NO, pLANG_NM);

                DataBaseClient.setLANG_CHECK_DT("CD_DD_NAME", pUPDT_DT);
            }
        }
        public static void Sys_Set(string pLANG_CD, string pLANG_NO, string pLANG_NM, string pUPDT_DT)
        {
            if (pLANG_CD != "" && pLANG_NO != "")
            {
                DataBaseClient.setLANG_NM_SYS(pLANG_CD, pLANG_NO, pLANG_NM);

                DataBaseClient.setLANG_CHECK_DT("CD_DD_NAME_SYS", pUPDT_DT);
            }
        }
        /// <summary>
        /// pProgram_ID is not checked, so an empty program ID is passed to setLANG_NM_PRG as it is.
        /// </summary>
        public static void Prg_Set(string pLANG_CD, string pProgram_ID, string pLANG_NO, string pLANG_NM, string pUPDT_DT)
        {
            if (pLANG_CD != "" && pLANG_NO != "")
            {
                DataBaseClient.setLANG_NM_PRG(pLANG_CD, pProgram_ID, pLANG_NO, pLANG_NM);

                DataBaseClient.setLANG_CHECK_DT("CD_DD_NAME_PRG", pUPDT_DT);
            }
        }
        public static void Msg_Set(string pLANG_CD, string pLANG_NO, string pLANG_NM, string pUPDT_DT)
        {
            if (pLANG_CD != "" && pLANG_NO != "")
            {
                DataBaseClient.setLANG_NM_MSG(pLANG_CD, pLANG_NO, pLANG_NM);

                DataBaseClient.setLANG_CHECK_DT("CD_DD_NAME_MSG", pUPDT_DT);
            }
        }
        /// <summary>
        /// As in the other Set methods, only pLANG_CD and pLANG_NO are tested; pReplace_Type goes
        /// through unchecked.
        /// </summary>
        public static void Replace_Set(string pLANG_CD, string pReplace_Type, string pLANG_NO, string pLANG_NM, string pUPDT_DT)
        {
            if (pLANG_CD != "" && pLANG_NO != "")
            {
                DataBaseClient.setLANG_NM_REPLACE(pLANG_CD, pReplace_Type, pLANG_NO, pLANG_NM);

                DataBaseClient.setLANG_CHECK_DT("CD_DD_NAME_REPLACE", pUPDT_DT);
            }
        }

        /// <summary>
        /// Each GetCheckDT method reads with the key that its family's Set method passes to
        /// setLANG_CHECK_DT. Renaming a key in one place needs the same change in the other.
        /// </summary>
        public static string Prg_GetCheckDT()
        {
            return DataBaseClient.getLANG_CHECK_DT("CD_DD_NAME_PRG");
        }
        public static string Sys_GetCheckDT()
        {
            return DataBaseClient.getLANG_CHECK_DT("CD_DD_NAME_SYS");
        }
        public static string Pub_GetCheckDT()
        {
            return DataBaseClient.getLANG_CHECK_DT("CD_DD_NAME");
        }
        public static string Msg_GetCheckDT()
        {
            return DataBaseClient.getLANG_CHECK_DT("CD_DD_NAME_MSG");
        }
        public static string Replace_GetCheckDT()
        {
            return DataBaseClient.getLANG_CHECK_DT("CD_DD_NAME_REPLACE");
        }
        #endregion 
    }
}
