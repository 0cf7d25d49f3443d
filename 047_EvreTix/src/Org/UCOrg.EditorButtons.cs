/*
 * Handles the editor buttons on the lookup fields of the organisation control. Each lookup handler
 * reads the code held in the current row of orgBindingSource and passes it to
 * FormZvitSpr.GetRecord along with a reference table name. When the result holds more than one
 * entry, the handler writes its NUM and NAME into the row's code and name columns and into the
 * matching text boxes. The clearing button sets both columns to DBNull and empties the boxes. The
 * PFU lookup also works out a region from the legal address in orgOneDS.ORGADR, a payer category
 * change toggles profRiskFillingCheckEnabled, and a menu item calls SaveAll.
 */
#region Using directives

using System;

using MELVILIA.Config;
using MELVILIA.Document;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;


using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

using ZvitShared;

#endregion

namespace EvreTix.Org
{
	/// <summary>
	/// UserControl, який відповідає за заповнення інформації про підприємство
	/// </summary>
    public partial class UCOrg : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, ITabUserControl6
    {

        #region Події
        /// <summary>
        /// Lookup for the KTVK code. It updates both the name box and the separate code box, so the
        /// two editors stay in step with the row.
        /// </summary>
        private void UtxtKtvkNameEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // With no current row, neither lookup nor clearing happens.
            if (orgBindingSource.Current != null)
            {
                // A direct cast, so a Current that is not a DataRowView throws here instead of
                // being skipped.
                System.Data.DataRowView row = (System.Data.DataRowView)orgBindingSource.Current;

                if (e.Button.Key == "show")
                {
                    // A DBNull code becomes an empty string before it is passed to GetRecord.
                    string currentNum = string.Empty;
                    if (row["KTVK"] != DBNull.Value)
                        currentNum = row["KTVK"].ToString();
                    System.Collections.Generic.Dictionary<string, object> dic =
                        FormZvitSpr.GetRecord("hbkvkmb", currentNum);

                    // A result with one entry or none leaves the row and the text boxes unchanged,
                    // so only a result carrying more than one entry is treated as a chosen record.
                    if (dic.Count > 1)
                    {
                        row["KTVK"] = dic["NUM"];
                        row["KTVKNAME"] = dic["NAME"];
                        utxtKtvkName.Text = dic["NAME"].ToString();
                        utxtKtvkCode.Text = dic["NUM"].ToString();
                    }
                }
                else
                {
                    // Any button key other than "show" lands here and clears the code and name
                    // together, so the row never keeps a code without its name.
                    row["KTVK"] = DBNull.Value;
                    row["KTVKNAME"] = DBNull.Value;
                    utxtKtvkName.Text = string.Empty;
                    utxtKtvkCode.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern against the "hbstat" table, filling TCDNUM and TCDNAME. Only the name box
        /// is shown for it.
        /// </summary>
        private void UtxtDerkomstatEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                System.Data.DataRowView row = (System.Data.DataRowView)orgBindingSource.Current;

                if (e.Button.Key == "show")
                {
                    string currentNum = string.Empty;
                    if (row["TCDNUM"] != DBNull.Value)
                        currentNum = row["TCDNUM"].ToString();
                    System.Collections.Generic.Dictionary<string, object> dic =
                        FormZvitSpr.GetRecord("hbstat", currentNum);

                    if (dic.Count > 1)
                    {
                        row["TCDNUM"] = dic["NUM"];
                        row["TCDNAME"] = dic["NAME"];
                        utxtDerkomstat.Text = dic["NAME"].ToString();
                    }
                }
                else
                {
                    row["TCDNUM"] = DBNull.Value;
                    row["TCDNAME"] = DBNull.Value;
                    utxtDerkomstat.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern against "hbdcz" for DCZNUM and DCZNAME.
        /// </summary>
        private void UtxtcenterZayEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                // Unlike the other handlers, an as-cast is used here, so a Current that is not a
                // DataRowView ends the handler quietly.
                System.Data.DataRowView row = orgBindingSource.Current as System.Data.DataRowView;
                if (row == null)
                    return;

                if (e.Button.Key == "show")
                {
                    string currentNum = string.Empty;
                    if (row["DCZNUM"] != DBNull.Value)
                        currentNum = row["DCZNUM"].ToString();
                    System.Collections.Generic.Dictionary<string, object> dic =
                        FormZvitSpr.GetRecord("hbdcz", currentNum);

                    if (dic.Count > 1)
                    {
                        row["DCZNUM"] = dic["NUM"];
                        row["DCZNAME"] = dic["NAME"];
                        utxtcenterZay.Text = dic["NAME"].ToString();
                    }
                }
                else
                {
                    row["DCZNUM"] = DBNull.Value;
                    row["DCZNAME"] = DBNull.Value;
                    utxtcenterZay.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// PFU lookup. Unlike the handlers above, only the "del" key clears, and any other key that
        /// is not "show" does nothing.
        /// </summary>
        private void UtxtTeldanexCodeNameEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                System.Data.DataRowView row = (System.Data.DataRowView)orgBindingSource.Current;
                if (e.Button.Key.Equals("show"))
                {
                    string currentNum = string.Empty;
                    if (row["PFUNUM"] != DBNull.Value)
                        currentNum = row["PFUNUM"].ToString();

                    long? currentRegion = null;
                    // Only address rows with JUR = 1 count. With no such row the region stays null
                    // and the lookup runs unfiltered by region.
                    System.Data.DataRow[] jurRows = orgOneDS.ORGADR.Select("JUR = 1");
                    if (jurRows.Length > 0)//є юр адреса
                    {
                        // Any exception in the region lookup is swallowed. The region keeps
                        // whatever value was assigned before the failure, and the reference lookup
                        // still runs.
                        try
                        {
                            IOrg iOrg = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                            // This return leaves the whole handler, so no reference lookup happens
                            // at all when the IOrg provider is unavailable.
                            if (iOrg == null)
                                return;
                            // This reads the row matched by "JUR = 1", the legal address.
                            System.Data.DataRow jurAdr = jurRows[0];
                            // A null LOCALITY skips the service call and leaves the region null,
                            // which sends it to the REGION fallback below.
                            if (!jurAdr.IsNull("LOCALITY"))
                                currentRegion = iOrg.GetRegionInLocality(
                                       Convert.ToInt32(jurAdr["LOCALITY"]));
                            // A missing or non-positive region from the locality falls back to the
                            // region column of the legal address row. The HasValue test is placed
                            // second, but a lifted comparison with null is already false, so the
                            // order does not matter.
                            if (currentRegion < 1 || !currentRegion.HasValue)
                                currentRegion = Convert.ToInt64(jurAdr["REGION"]);
                        }
                        catch { /* некритична помилка */ }
                    }

                    // A zero region is turned into no filter. For example, if the locality gives 0
                    // and REGION is also 0, the region reaches here as 0 and null is passed
                    // instead.
                    if (currentRegion == 0)
                        currentRegion = null;

                    // The region goes as the fifth argument, and the two nulls fill the parameters
                    // in between.
                    System.Collections.Generic.Dictionary<string, object> dic =
                        FormZvitSpr.GetRecord("hbpfu", currentNum, null, null, currentRegion);

                    if (dic.Count > 1)
                    {
                        row["PFUNUM"] = dic["NUM"];
                        row["PFUNAME"] = dic["NAME"];
                        utxtTELDANEXCodeName.Text = dic["NAME"].ToString();
                        utxtPFUCODE.Text = dic["NUM"].ToString();
                    }
                }
                else if (e.Button.Key.Equals("del"))
                {
                    row["PFUNUM"] = DBNull.Value;
                    row["PFUNAME"] = DBNull.Value;
                    utxtTELDANEXCodeName.Text = string.Empty;
                    utxtPFUCODE.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Payer category lookup against "hbpfu03". As in the PFU handler, only "del" clears.
        /// </summary>
        private void UtxtPayerCatEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                System.Data.DataRowView row = (System.Data.DataRowView)orgBindingSource.Current;
                if (e.Button.Key.Equals("show"))
                {
                    string currentNum = string.Empty;
                    if (row["CATPLATNUM"] != DBNull.Value)
                        currentNum = row["CATPLATNUM"].ToString();
                    System.Collections.Generic.Dictionary<string, object> dic =
                        FormZvitSpr.GetRecord("hbpfu03", currentNum, null, null,
                        ZvitClientInterface.Client.Globals.IsCurrFirmJur ? 1 : 0);

                    if (dic.Count > 1)
                    {
                        row["CATPLATNUM"] = dic["NUM"];
                        row["PLATNAME"] = dic["NAME"];
                        utxtPayerCat.Text = dic["NAME"].ToString();
                    }
                }
                else if (e.Button.Key.Equals("del"))
                {
                    row["CATPLATNUM"] = DBNull.Value;
                    row["PLATNAME"] = DBNull.Value;
                    utxtPayerCat.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Keeps profRiskFillingCheckEnabled in line with the payer category: categories 1, 3 and 4
        /// set it true, and any other number sets it false.
        /// </summary>
        private void utxtPayerCat_ValueChanged(object sender, System.EventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                System.Data.DataRowView row = (System.Data.DataRowView)orgBindingSource.Current;
                if (row["CATPLATNUM"] != DBNull.Value)
                {
                    // Convert.ToInt32 expects the stored category to be numeric.
                    int catplate = Convert.ToInt32(row["CATPLATNUM"]);
                    this.profRiskFillingCheckEnabled = catplate == 1 ||
                                                        catplate == 3 || catplate == 4;
                    // Returning here keeps the back colours untouched whenever a category is set.
                    return;
                }
            }
            // Reached only with no current row or no category. The colours of both the PFU OGU and
            // profession risk boxes are reset to the default.
            this.utxtPFUOGU.Appearance.BackColor =
                this.utxtProfRisk.Appearance.BackColor = System.Drawing.Color.Empty;
        }

        /// <summary>
        /// Tax system lookup against "hbpfu23". Unlike the other lookups, the code is passed as a
        /// number, and any key other than "show" clears.
        /// </summary>
        private void UtxtSysTaxEditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (orgBindingSource.Current != null)
            {
                System.Data.DataRowView row = (System.Data.DataRowView)orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    // A DBNull code is sent as 0.
                    long currentNum = 0;
                    if (row["OSONUM"] != DBNull.Value)
                        currentNum = Convert.ToInt64(row["OSONUM"]);
                    System.Collections.Generic.Dictionary<string, object> dic =
                        FormZvitSpr.GetRecord("hbpfu23", currentNum, null, DateTime.Now, null);

                    if (dic.Count > 1)
                    {
                        row["OSONUM"] = dic["NUM"];
                        row["OSONAME"] = dic["NAME"];
                        utxtSysTax.Text = dic["NAME"].ToString();
                    }
                }
                else
                {
                    row["OSONUM"] = DBNull.Value;
                    row["OSONAME"] = DBNull.Value;
                    utxtSysTax.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The menu item saves through SaveAll without checking for a current row first.
        /// </summary>
        private void SavetoolStripMenuItemClick(object sender, System.EventArgs e)
        {
            SaveAll();
        }
        #endregion
    }
}
