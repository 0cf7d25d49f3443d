/*
 * Edits one address row in a modal dialog: Edit binds the row to dtbindingSource, shows the form,
 * and commits or cancels the edit based on the dialog result. The Load handler binds each editor
 * to a row column, and the editor-button handlers write lookup choices straight into the current
 * DataRowView. Country, region, area, locality and city district form a chain: changing or
 * clearing a higher level clears the levels below it. Area and locality lookups are filtered by
 * the row's region, and city-district lookups by its locality.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using PayGUI.PayTools.HandBook;

namespace PayGUI.PayLicSchet
{
    public partial class LicShetAddress : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public LicShetAddress()
        {
            // InitializeComponent must run first, because the next line styles ubCancel, which is
            // created there.
            InitializeComponent();
            // Extra button styling is applied only when the program is not running in Library
            // interop mode.
            if (Globals.InteropMode !=  ZvitInterface.PrgInteropMode.Library)
                Common.UI.CustomControls.SetButtonsStyle(ubCancel);
            new ZvitClientInterface.Utils().InitF4Spr(this);
        }
        /// <summary>
        ///  редагування адреси
        /// </summary>
        /// <param name="drv">запис з полями адреси</param>
        /// <param name="header">заголовок формы</param>
        /// <returns>збережено чи ні</returns>
        internal static bool Edit(DataRowView drv, string header)
        {
            LicShetAddress frm = new LicShetAddress();          
            frm.Text = header;
            // The data source is set before ShowDialog because the Load handler runs inside
            // ShowDialog and binds every editor to this row.
            frm.dtbindingSource.DataSource = drv;
            frm.ShowDialog();
            // ubOK and ubCancel carry DialogResult OK and Cancel. Any other way of closing the
            // dialog does not produce OK, so it takes the cancel branch.
            if (frm.DialogResult == DialogResult.OK)
            {
                try
                {
                    // If committing the edit fails, the error is shown, the edit is rolled back
                    // and the method returns false.
                    frm.dtbindingSource.EndEdit();
                }
                catch (Exception ex)
                {
                    ZvitClientInterface.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frm.dtbindingSource.CancelEdit();
                    frm.Dispose();
                    return false;
                }
                // The form is disposed on every path, and the method returns true only when
                // EndEdit succeeded.
                frm.Dispose();
                return true;
            }
            else
            {
                // On any result other than OK, the pending edit on the binding source is cancelled
                // and the method reports false.
                frm.dtbindingSource.CancelEdit();
                frm.Dispose();
                return false;
            }
        }
        /// <summary>
        /// перевод надписей на кнопках
        /// </summary>
        private void Translate()
        {
            // This runs from Load, after InitializeComponent, so the OK caption set in the
            // designer is replaced by this one.
            this.ubCancel.Text = "Скасувати";
            ubOK.Text = "Зберегти";
        }
        /// <summary>
        /// загрузка формы
        /// </summary>
        private void LicShetAddress_Load(object sender, EventArgs e)
        {
            Translate();
            // Bindings are created with formatting enabled and point at column names of the row
            // passed to Edit, so that row must contain every column named here.
            utxtDistrictCity.DataBindings.Add("Text", dtbindingSource, "DISTRICTNAME", true);
            utxtStreet.DataBindings.Add("Text", dtbindingSource, "STREETNAME", true);
            utxtStreetType.DataBindings.Add("Text", dtbindingSource, "STREETCATNAME", true);
            utxtKv.DataBindings.Add("Text", dtbindingSource, "APARTNUM", true);
            utxtKorpus.DataBindings.Add("Text", dtbindingSource, "CORPSNUM", true);
            utxtBud.DataBindings.Add("Text", dtbindingSource, "BUILDNUM", true);
            utxtBudW.DataBindings.Add("Text", dtbindingSource, "BUILDLETTER", true);
            utxtDistrict.DataBindings.Add("Text", dtbindingSource, "AREANAME", true);
            utxtCity.DataBindings.Add("Text", dtbindingSource, "LOCALITYNAME", true);
            ultraTextEditor1.DataBindings.Add("Text", dtbindingSource, "COUNTRYNAME", true);
            ultraTextEditor2.DataBindings.Add("Text", dtbindingSource, "REGIONNAME", true);
            utxtzip.DataBindings.Add("Text", dtbindingSource, "ZIP", true);
            // The combo items hold data values 0 and 1, so APARTTYPE is matched against those
            // values.
            uceApartType.DataBindings.Add("Value", dtbindingSource, "APARTTYPE", true);
            // If APARTTYPE matches no item, for example when it is null or holds some other
            // number, the first item (data value 0) is selected.
            if (uceApartType.SelectedIndex == -1)
            {
                uceApartType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The "show" button opens the country lookup. Any other button, here the "del" one, clears
        /// the country. Changing the country clears none of the lower levels.
        /// </summary>
        private void ultraTextEditor1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            if (e.Button.Key == "show")
            {
                // When the row has no country yet, 0 is passed as the current code.
                Int64 k = 0;
                if (drv["COUNTRY"] != DBNull.Value)
                    k = Convert.ToInt64(drv["COUNTRY"]);
                Dictionary<string, object> res = HandBookEdit.GetRecord("hbcountry", k);
                // Only a result with more than one entry is taken as a chosen record. Otherwise
                // the row and the editor are left unchanged.
                if (res.Count > 1)
                {
                    drv["COUNTRY"] = res["CODE"];
                    drv["COUNTRYNAME"] = res["NAME"];
                    // The editor text is set directly as well as through the row, so the new name
                    // shows at once.
                    ultraTextEditor1.Text = res["NAME"].ToString();
                }
            }
            else
            {
                drv["COUNTRY"] = DBNull.Value;
                drv["COUNTRYNAME"] = DBNull.Value;
                ultraTextEditor1.Text = string.Empty;
            }
        }

        /// <summary>
        /// Rejects any key that is neither a digit nor a control character. It shows an error,
        /// keeps focus on the sender and marks the key handled so the character is not entered.
        /// </summary>
        private void utxtzip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && !char.IsControl(e.KeyChar))
            {
                Control c = (sender as Control);
                ZvitClientInterface.MsgBox.Show("Необхідно ввести цифри", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The region lookup also stores REGIONNUM. The region sits at the top of the chain of
        /// area, locality and city district.
        /// </summary>
        private void ultraTextEditor2_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            if (e.Button.Key == "show")
            {
                Int64 k = 0;
                if (drv["REGION"] != DBNull.Value)
                    k = Convert.ToInt64(drv["REGION"]);
                Dictionary<string, object> res = HandBookEdit.GetRecord("hbregion", k);
                if (res.Count > 1)
                {
                    drv["REGION"] = res["CODE"];
                    drv["REGIONNAME"] = res["NAME"];
                    drv["REGIONNUM"] = res["NUM"];
                    ultraTextEditor2.Text = res["NAME"].ToString();
                    // For example, if REGION was 5 and region 7 is picked, 5 != 7, so area,
                    // locality and city district are cleared. Picking region 5 again keeps them.
                    // If REGION was empty, k is 0, so any picked code above 0 clears them.
                    if (k != Convert.ToInt64(drv["REGION"]))
                    {
                        drv["AREA"] = DBNull.Value;
                        drv["AREANAME"] = DBNull.Value;
                        utxtDistrict.Text = string.Empty;
                        drv["LOCALITY"] = DBNull.Value;
                        drv["LOCALITYNAME"] = DBNull.Value;
                        utxtCity.Text = string.Empty;
                        drv["DISTRICT"] = DBNull.Value;
                        drv["DISTRICTNAME"] = DBNull.Value;
                        utxtDistrictCity.Text = string.Empty;
                    }
                }
            }
            else
            {
                // Clearing the region empties its code, name and number, and every level below it.
                drv["REGION"] = DBNull.Value;
                drv["REGIONNAME"] = DBNull.Value;
                drv["REGIONNUM"] = DBNull.Value;
                ultraTextEditor2.Text = string.Empty;
                drv["AREA"] = DBNull.Value;
                drv["AREANAME"] = DBNull.Value;
                utxtDistrict.Text = string.Empty;
                drv["LOCALITY"] = DBNull.Value;
                drv["LOCALITYNAME"] = DBNull.Value;
                utxtCity.Text = string.Empty;
                drv["DISTRICT"] = DBNull.Value;
                drv["DISTRICTNAME"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
            }
        }

        /// <summary>
        /// The area lookup is filtered by the row's current region.
        /// </summary>
        private void utxtDistrict_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            if (e.Button.Key == "show")
            {
                Int64 k = 0;
                if (drv["AREA"] != DBNull.Value)
                    k = Convert.ToInt64(drv["AREA"]);

                // Convert.ToInt64 throws on DBNull, so an empty REGION is caught and leaves the
                // filter null.
                long? regionCode = null;
                DataRowView drw = (dtbindingSource.Current as DataRowView);
                try
                {
                    regionCode = Convert.ToInt64(drw["REGION"]);
                }
                catch { }
                // A region code of 0 is also turned into null, so the lookup gets no region
                // filter.
                if (regionCode == 0)
                    regionCode = null;


                Dictionary<string, object> res = HandBookEdit.GetRecord("hbarea", k, null, null,regionCode);
                if (res.Count > 1)
                {
                    drv["AREA"] = res["CODE"];
                    drv["AREANAME"] = res["NAME"];
                    utxtDistrict.Text = res["NAME"].ToString();
                    // Only a change of area clears locality and city district. Choosing the same
                    // area keeps them.
                    if (k != Convert.ToInt64(drv["AREA"]))
                    {
                        drv["LOCALITY"] = DBNull.Value;
                        drv["LOCALITYNAME"] = DBNull.Value;
                        utxtCity.Text = string.Empty;
                        drv["DISTRICT"] = DBNull.Value;
                        drv["DISTRICTNAME"] = DBNull.Value;
                        utxtDistrictCity.Text = string.Empty;
                    }
                }
            }
            else
            {
                // Clearing the area also clears locality and city district. Region and country
                // stay as they are.
                drv["AREA"] = DBNull.Value;
                drv["AREANAME"] = DBNull.Value;
                utxtDistrict.Text = string.Empty;
                drv["LOCALITY"] = DBNull.Value;
                drv["LOCALITYNAME"] = DBNull.Value;
                utxtCity.Text = string.Empty;
                drv["DISTRICT"] = DBNull.Value;
                drv["DISTRICTNAME"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
            }
        }

        /// <summary>
        /// The locality lookup uses the same region filter as the area lookup, with an empty or
        /// zero region meaning no filter.
        /// </summary>
        private void utxtCity_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            if (e.Button.Key == "show")
            {
                Int64 k = 0;
                if (drv["LOCALITY"] != DBNull.Value)
                    k = Convert.ToInt64(drv["LOCALITY"]);

                long? regionCode = null;
                DataRowView drw = (dtbindingSource.Current as DataRowView);
                try
                {
                    regionCode = Convert.ToInt64(drw["REGION"]);
                }
                catch { }
                if (regionCode == 0)
                    regionCode = null;

                Dictionary<string, object> res = HandBookEdit.GetRecord("hblocality", k,null,null, regionCode);
                if (res.Count > 1)
                {
                    drv["LOCALITY"] = res["CODE"];
                    drv["LOCALITYNAME"] = res["NAME"];
                    utxtCity.Text = res["NAME"].ToString();
                    // A changed locality clears only the city district, since that is the only
                    // level below it.
                    if (k != Convert.ToInt64(drv["LOCALITY"]))
                    {
                        drv["DISTRICT"] = DBNull.Value;
                        drv["DISTRICTNAME"] = DBNull.Value;
                        utxtDistrictCity.Text = string.Empty;
                    }
                }
            }
            else
            {
                drv["LOCALITY"] = DBNull.Value;
                drv["LOCALITYNAME"] = DBNull.Value;
                utxtCity.Text = string.Empty;
                drv["DISTRICT"] = DBNull.Value;
                drv["DISTRICTNAME"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
            }
        }

        /// <summary>
        /// The city-district lookup passes the row's LOCALITY code as its filter, through the
        /// variable named regionCode. An empty or zero locality means no filter.
        /// </summary>
        private void utxtDistrictCity_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            if (e.Button.Key == "show")
            {
                Int64 k = 0;
                if (drv["DISTRICT"] != DBNull.Value)
                    k = Convert.ToInt64(drv["DISTRICT"]);

                long? regionCode = null;
                DataRowView drw = (dtbindingSource.Current as DataRowView);
                try
                {
                    regionCode = Convert.ToInt64(drw["LOCALITY"]);
                }
                catch { }
                if (regionCode == 0)
                    regionCode = null;

                Dictionary<string, object> res = HandBookEdit.GetRecord("hbdistrict", k,null,null,regionCode);
                if (res.Count > 1)
                {
                    // The city district is the bottom of the chain, so choosing one clears nothing
                    // else.
                    drv["DISTRICT"] = res["CODE"];
                    drv["DISTRICTNAME"] = res["NAME"];
                    utxtDistrictCity.Text = res["NAME"].ToString();
                }
            }
            else
            {
                drv["DISTRICT"] = DBNull.Value;
                drv["DISTRICTNAME"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
            }
        }

        /// <summary>
        /// This editor has a single button with no key and the handler checks no key, so any click
        /// opens the street lookup. Street code and name can only be replaced, not cleared, here.
        /// </summary>
        private void utxtStreet_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            Int64 k = 0;
            if (drv["STREET"] != DBNull.Value)
                k = Convert.ToInt64(drv["STREET"]);
            Dictionary<string, object> res = HandBookEdit.GetRecord("hbstreet", k);
            if (res.Count > 1)
            {
                drv["STREET"] = res["CODE"];
                drv["STREETNAME"] = res["NAME"];
                utxtStreet.Text = res["NAME"].ToString();
            }
        }

        /// <summary>
        /// The street type lookup follows the same show/del pattern as country. It is independent
        /// of the street and of the area chain, so changing it clears nothing else.
        /// </summary>
        private void utxtStreetType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DataRowView drv = (DataRowView)dtbindingSource.Current;
            if (e.Button.Key == "show")
            {
                Int64 k = 0;
                if (drv["STREETCAT"] != DBNull.Value)
                    k = Convert.ToInt64(drv["STREETCAT"]);
                Dictionary<string, object> res = HandBookEdit.GetRecord("hbstreetcat", k);
                if (res.Count > 1)
                {
                    drv["STREETCAT"] = res["CODE"];
                    drv["STREETCATNAME"] = res["NAME"];
                    utxtStreetType.Text = res["NAME"].ToString();
                }
            }
            else
            {
                drv["STREETCAT"] = DBNull.Value;
                drv["STREETCATNAME"] = DBNull.Value;
                utxtStreetType.Text = string.Empty;
            }
        }
    }
}
