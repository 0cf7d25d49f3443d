/*
 * Handles the address and attribute editors of the economic unit form, writing each choice into
 * the bound row CurrentView and mirroring it in the matching text box. Picking a KATOTTG record
 * first clears the address levels, then walks up that record's parent chain and fills region,
 * area, city district, locality and city type from each level's category. The separate level
 * pickers instead clear the levels beneath them when their value changes. Most address handlers
 * end with FillFullAddressCtrl, which rebuilds the one-line address from the text boxes rather
 * than from the row. Saving is gated by the controls' Validating handlers and then stamps the
 * current firm into IDORG.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;

namespace EvreTix.Spr.EconomicUnits
{
    public partial class FormEconomUnits : FormZBase
    {
        /// <summary>
        /// The "show" button picks a KATOTTG code from reference book 2339 and fills every address
        /// level it can derive; any other button key clears all address fields including KATOTTG
        /// itself. Both paths end by rebuilding the full address line.
        /// </summary>
        private void utxtKATOTTG_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                // Passed to the picker as the filter column list together with the NUM field name;
                // the picked record's NUM becomes the KATOTTG value.
                var filterColumn = new List<string>
                {
                    "HBKATOTTG"
                };
                var rec = FormZvitSpr.GetRecords(2339, "NUM", filterColumn, false);
                // Only the first returned record is used. If the picker gives back null, the row
                // and text boxes keep their old values, but the full address is still rebuilt
                // below.
                if (rec != null)
                {
                    var katottg = rec[0]["NUM"].ToString();
                    CurrentView["KATOTTG"] = katottg;
                    utxtKATOTTG.Text = katottg;

                    if(katottg != null)
                    {
                        // Clears every level except KATOTTG before the walk, so that a level the
                        // new chain lacks (for example no area) does not keep a value left over
                        // from an earlier selection.
                        ClearAddressFields(CurrentView, false);
                    }
                    
                    var parentRecord = ZvitInterface.ObjHelper.GetReps.GetRecordByKatottg(katottg, true);
                    // Climbs one level per pass, starting at the chosen record. For instance, a
                    // record of category C whose parent is P, whose own parent is O, fills
                    // LOCALITY and CITYTYPE, then AREA, then REGION over three passes. The walk
                    // ends when the lookup returns null or an empty record, or when PARENTCODE is
                    // empty.
                    while (parentRecord != null && parentRecord.Count > 0)
                    {
                        string cat = parentRecord["CAT"].ToString();
                        var kkName = parentRecord["NAME"].ToString();
                        var kkNameUpper = kkName.ToUpper();

                        // The category decides which row columns and text box this level fills.
                        // Unknown categories fill nothing, but the walk still moves on to their
                        // parent.
                        switch (cat)
                        {
                            case "C":
                            case "M":
                            case "X":
                                if (parentRecord.ContainsKey("NAME"))
                                {
                                    // The locality code is looked up by name in HBLOCALITY. When
                                    // no code is found, the KATOTTG record's own CODE is stored
                                    // instead; the same fallback is used for every level below.
                                    string code = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HBLOCALITY", kkName);
                                    if (code != null)
                                        CurrentView["LOCALITY"] = code;
                                    else
                                        CurrentView["LOCALITY"] = parentRecord["CODE"];
                                    // Name columns and text boxes get the upper-cased name, while
                                    // the lookup above uses the name as stored.
                                    CurrentView["LOCALITYNAME"] = kkNameUpper;
                                    utxtCity.Text = kkNameUpper;
                                }
                                if (parentRecord.ContainsKey("CITYTYPE_NAME"))
                                {
                                    // City type is resolved from the record's CITYTYPE_NAME rather
                                    // than its NAME. The text box shows that name unchanged, not
                                    // upper-cased.
                                    string code = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HB_CITYTYPE", parentRecord["CITYTYPE_NAME"].ToString());
                                    if (code != null)
                                        CurrentView["CITYTYPE"] = code;
                                    else
                                        CurrentView["CITYTYPE"] = parentRecord["CODE"];
                                    CurrentView["CITYTYPENAME"] = parentRecord["CITYTYPE_NAME"];
                                    utxtCityType.Text = parentRecord["CITYTYPE_NAME"].ToString();
                                }
                                break;
                            case "B":
                                if (parentRecord.ContainsKey("NAME"))
                                {
                                    // Category B fills the city district pair DISTRICT /
                                    // DISTRICTNAME and utxtDistrictCity.
                                    string code = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HBDISTRICT", kkName);
                                    if (code != null)
                                        CurrentView["DISTRICT"] = code;
                                    else
                                        CurrentView["DISTRICT"] = parentRecord["CODE"];
                                    CurrentView["DISTRICTNAME"] = kkNameUpper;
                                    utxtDistrictCity.Text = kkNameUpper;
                                }
                                break;
                            case "P":
                                if (parentRecord.ContainsKey("NAME"))
                                {
                                    // Category P fills the AREA pair, which is shown in
                                    // utxtDistrict.
                                    string code = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HBAREA", kkName);
                                    if (code != null)
                                        CurrentView["AREA"] = code;
                                    else
                                        CurrentView["AREA"] = parentRecord["CODE"];
                                    CurrentView["AREANAME"] = kkNameUpper;
                                    utxtDistrict.Text = kkNameUpper;
                                }
                                break;
                            case "O":
                            case "K":
                                // For categories O and K, the names "Київ" and "Севастополь" are
                                // kept out of REGION. Every other name with a NAME field is stored
                                // as a region.
                                if (parentRecord.ContainsKey("NAME") && kkName != "Київ" && kkName != "Севастополь") 
                                {
                                    string code = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HBREGION", kkName);
                                    if (code != null)
                                        CurrentView["REGION"] = code;
                                    else
                                        CurrentView["REGION"] = parentRecord["CODE"];
                                    CurrentView["REGIONNAME"] = kkNameUpper;
                                    utxtRegion.Text = kkNameUpper;
                                }
                                else if(parentRecord.ContainsKey("NAME") && parentRecord.ContainsKey("CITYTYPE_NAME"))
                                {
                                    if (kkName == "Київ" || kkName == "Севастополь")
                                    {
                                        string code = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HBLOCALITY", kkName);
                                        if (code != null)
                                            CurrentView["LOCALITY"] = code;
                                        else
                                            CurrentView["LOCALITY"] = parentRecord["CODE"];
                                        CurrentView["LOCALITYNAME"] = kkNameUpper;
                                        utxtCity.Text = kkNameUpper;

                                        string codeCityType = ZvitInterface.ObjHelper.GetReps.GetCodeByName("HB_CITYTYPE", parentRecord["CITYTYPE_NAME"].ToString());
                                        if (codeCityType != null)
                                            CurrentView["CITYTYPE"] = codeCityType;
                                        else
                                            CurrentView["CITYTYPE"] = parentRecord["CODE"];
                                        CurrentView["CITYTYPENAME"] = parentRecord["CITYTYPE_NAME"];
                                        utxtCityType.Text = parentRecord["CITYTYPE_NAME"].ToString();
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        // An empty parent code stops the loop, so the root of the chain is the
                        // last level processed.
                        var parentCode = parentRecord["PARENTCODE"].ToString();
                        if (parentRecord.ContainsKey("PARENTCODE") && parentCode != "")
                            parentRecord = ZvitInterface.ObjHelper.GetReps.GetRecordByKatottg(parentCode, false);
                        else
                            parentRecord = null;
                    }
                }
            }
            else
            {
                // Any button other than "show" clears the whole address, passing true so that
                // KATOTTG and its text box are emptied as well.
                ClearAddressFields(CurrentView, true);
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// Resets the five address levels to DBNull in the row and empties their text boxes.
        /// KATOTTG is cleared only when the flag is true, so the KATOTTG picker can keep the code
        /// it has just written.
        /// </summary>
        private void ClearAddressFields(DataRowView rowView, bool katottg)
        {
            if (katottg)
            {
                rowView["KATOTTG"] = DBNull.Value;
                utxtKATOTTG.Text = string.Empty;
            }
            rowView["REGION"] = DBNull.Value;
            rowView["REGIONNAME"] = DBNull.Value;
            utxtRegion.Text = string.Empty;
            rowView["AREA"] = DBNull.Value;
            rowView["AREANAME"] = DBNull.Value;
            utxtDistrict.Text = string.Empty;
            rowView["CITYTYPE"] = DBNull.Value;
            rowView["CITYTYPENAME"] = DBNull.Value;
            utxtCityType.Text = string.Empty;
            rowView["LOCALITY"] = DBNull.Value;
            rowView["LOCALITYNAME"] = DBNull.Value;
            utxtCity.Text = string.Empty;
            rowView["DISTRICT"] = DBNull.Value;
            rowView["DISTRICTNAME"] = DBNull.Value;
            utxtDistrictCity.Text = string.Empty;
        }
        /// <summary>
        /// Builds the one-line address from the text boxes in the order street, building, corpus,
        /// flat, city district, city, area, region, zip, and writes it to utxtFullAdress and the
        /// ADRESS column. For example, street type "вул.", street "Шевченка", building "5", flat
        /// "12" with no flat type, and city "КИЇВ" with no city type give "вул. Шевченка, буд. 5,
        /// кв. 12, м. КИЇВ".
        /// </summary>
        private void FillFullAddressCtrl()
        {
                // When RefreshFullAddress is false, neither the text box nor ADRESS is touched.
                if (RefreshFullAddress)
                {
                    StringBuilder builder = new StringBuilder();
                    if (!string.IsNullOrEmpty(utxtStreetType.Text))
                    {
                        builder.Append(utxtStreetType.Text);
                    }
                    if (!string.IsNullOrEmpty(utxtStreet.Text))
                    {
                        builder.Append(" ");
                        builder.Append(utxtStreet.Text);
                    }
                    if (!string.IsNullOrEmpty(utxtBud.Text))
                    {
                        builder.Append(", буд. ");
                        builder.Append(utxtBud.Text);
                    }

                    // The second building part is appended right after the first with a slash, so
                    // "5" and "А" give "буд. 5/А".
                    if (!string.IsNullOrEmpty(utxtBudW.Text))
                    {
                        builder.Append("/");
                        builder.Append(utxtBudW.Text);
                    }

                    if (!string.IsNullOrEmpty(utxtKorpus.Text))
                    {
                        builder.Append(", корпус ");
                        builder.Append(utxtKorpus.Text);
                    }
                    if (!string.IsNullOrEmpty(utxtKv.Text))
                    {
                        // With a flat type chosen, its SHORTNAME from the flat type reference book
                        // becomes the prefix. If no such record is found, or no type is chosen,
                        // the default "кв." prefix is used.
                        if (!string.IsNullOrEmpty(utxtApartType.Text))
                        {
                            //Пошук запису в довіднику "Адресні об'єкти"
                            var flatInfo = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HBDMAINO_KVTYPE", "NAME", utxtApartType.Text);
                            // A result with more than one field is taken as a found record;
                            // anything smaller falls back to the default prefix.
                            if (flatInfo.Count > 1)
                            {
                                builder.Append(", ");
                                builder.Append(flatInfo["SHORTNAME"].ToString());
                                builder.Append(" ");
                            }
                            else
                            {
                                builder.Append(", кв. ");
                            }
                        }
                        else
                        {
                            builder.Append(", кв. ");
                        }
                        builder.Append(utxtKv.Text);
                    }

                    // The city district is written only together with a city, so a district whose
                    // city is empty is left out of the address.
                    if (!string.IsNullOrEmpty(utxtDistrictCity.Text) && !string.IsNullOrEmpty(utxtCity.Text))
                    {
                        builder.Append(", ");
                        builder.Append(utxtDistrictCity.Text);
                        builder.Append(" р-н");
                    }

                    if (!string.IsNullOrEmpty(utxtCity.Text))
                    {
                        if (!string.IsNullOrEmpty(utxtCityType.Text))
                        {
                            // The city prefix follows the same rule as the flat prefix: the city
                            // type's SHORTNAME when its record is found, otherwise "м.".
                            var cityInfo = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HB_CITYTYPE", "NAME", utxtCityType.Text);
                            if (cityInfo.Count > 1)
                            {
                                builder.Append(", ");
                                builder.Append(cityInfo["SHORTNAME"].ToString());
                                builder.Append(" ");
                            }
                            else
                            {
                                builder.Append(", м. ");
                            }
                        }
                        else
                        {
                            builder.Append(", м. ");
                        }
                        builder.Append(utxtCity.Text);
                    }

                    if (!string.IsNullOrEmpty(utxtDistrict.Text))
                    {
                        builder.Append(", ");
                        builder.Append(utxtDistrict.Text);
                        builder.Append(" р-н");
                    }

                    if (!string.IsNullOrEmpty(utxtRegion.Text))
                    {
                        builder.Append(", ");
                        builder.Append(utxtRegion.Text);
                        builder.Append(" обл.");
                    }
                    if (!string.IsNullOrEmpty(utxtzip.Text))
                    {
                        builder.Append(", ");
                        builder.Append(utxtzip.Text);
                    }
                    // Leading spaces and commas are trimmed, because every later part starts with
                    // ", ". For example, an address with only a region becomes "ХАРКІВСЬКА обл."
                    // rather than ", ХАРКІВСЬКА обл.".
                    utxtFullAdress.Text = builder.ToString().TrimStart(new char[] { ' ', ',' });
                    CurrentView["ADRESS"] = utxtFullAdress.Text;
                }
        }

        /// <summary>
        /// Region picker on reference book 2339. A changed region clears the area, locality and
        /// city district codes and texts; the clear button also empties the city type.
        /// </summary>
        private void ultraTextEditor1_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                // An empty REGION is passed to the picker as code 0.
                long regionCode = 0;
                if (CurrentView["REGION"] != DBNull.Value)
                    regionCode = Convert.ToInt64(CurrentView["REGION"]);

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2339, regionCode);
                // The picked record is applied only when it has more than one field; otherwise
                // REGION and its text stay as they were.
                if (rec.Count > 1)
                {
                    CurrentView["REGION"] = rec["CODE"];
                    utxtRegion.Text = rec["NAME"].ToString();

                    // Compares the code held before the pick with the new one. Re-picking region 5
                    // keeps the lower levels, while moving from 5 to 7 clears them, so an area
                    // from another region cannot stay attached.
                    if (regionCode != Convert.ToInt64(CurrentView["REGION"]))
                    {
                        CurrentView["AREA"] = DBNull.Value;
                        utxtDistrict.Text = string.Empty;
                        CurrentView["LOCALITY"] = DBNull.Value;
                        utxtCity.Text = string.Empty;
                        CurrentView["DISTRICT"] = DBNull.Value;
                        utxtDistrictCity.Text = string.Empty;
                    }
                }
            }
            else
            {
                CurrentView["REGION"] = DBNull.Value;
                utxtRegion.Text = string.Empty;
                CurrentView["AREA"] = DBNull.Value;
                utxtDistrict.Text = string.Empty;
                CurrentView["LOCALITY"] = DBNull.Value;
                utxtCity.Text = string.Empty;
                CurrentView["DISTRICT"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
                CurrentView["CITYTYPE"] = DBNull.Value;
                utxtCityType.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        private void ClearCityValue()
        {
            
        }

        /// <summary>
        /// Area picker with the same flow as the region picker one level down. A changed AREA
        /// clears LOCALITY and DISTRICT, and the clear button also empties CITYTYPE.
        /// </summary>
        private void utxtDistrict_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                long areaCode = 0;
                if (CurrentView["AREA"] != DBNull.Value)
                    areaCode = Convert.ToInt64(CurrentView["AREA"]);

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2339, areaCode);
                if (rec.Count > 1)
                {
                    CurrentView["AREA"] = rec["CODE"];
                    utxtDistrict.Text = rec["NAME"].ToString();

                    if (areaCode != Convert.ToInt64(CurrentView["AREA"]))
                    {
                        CurrentView["LOCALITY"] = DBNull.Value;
                        utxtCity.Text = string.Empty;
                        CurrentView["DISTRICT"] = DBNull.Value;
                        utxtDistrictCity.Text = string.Empty;
                    }
                }
            }
            else
            {
                CurrentView["AREA"] = DBNull.Value;
                utxtDistrict.Text = string.Empty;
                CurrentView["LOCALITY"] = DBNull.Value;
                utxtCity.Text = string.Empty;
                CurrentView["DISTRICT"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
                CurrentView["CITYTYPE"] = DBNull.Value;
                utxtCityType.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// City type picker. The lookup key here is the text form of CITYTYPE, and the picked NUM,
        /// not CODE, is stored back into the column.
        /// </summary>
        private void utxtCityType_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string cityTypeNum = string.Empty;
                if (CurrentView["CITYTYPE"] != DBNull.Value)
                    cityTypeNum = CurrentView["CITYTYPE"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord("HB_CITYTYPE", cityTypeNum);
                if (rec.Count > 1)
                {
                    CurrentView["CITYTYPE"] = rec["NUM"];
                    utxtCityType.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                CurrentView["CITYTYPE"] = DBNull.Value;
                utxtCityType.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// Locality picker. Picking does not clear any dependent level, whereas the clear button
        /// also empties the city district and the city type.
        /// </summary>
        private void utxtCity_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            { 
                long cityCode = 0;
                if (CurrentView["LOCALITY"] != DBNull.Value)
                    cityCode = Convert.ToInt64(CurrentView["LOCALITY"]);

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2339, cityCode);
                if (rec.Count > 1)
                {
                    CurrentView["LOCALITY"] = rec["CODE"];
                    utxtCity.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                CurrentView["LOCALITY"] = DBNull.Value;
                utxtCity.Text = string.Empty;
                CurrentView["DISTRICT"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
                CurrentView["CITYTYPE"] = DBNull.Value;
                utxtCityType.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// City district picker. It touches only DISTRICT and its text box.
        /// </summary>
        private void utxtDistrictCity_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                long districtCode = 0;
                if (CurrentView["DISTRICT"] != DBNull.Value)
                    districtCode = Convert.ToInt64(CurrentView["DISTRICT"]);

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2339, districtCode);
                if (rec.Count > 1)
                {
                    CurrentView["DISTRICT"] = rec["CODE"];
                    utxtDistrictCity.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                CurrentView["DISTRICT"] = DBNull.Value;
                utxtDistrictCity.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// Street type picker on the street category reference book, keyed by the numeric STREETCAT
        /// code (0 when empty). The result feeds the first part of the full address.
        /// </summary>
        private void utxtStreetType_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                long streetCatCode = 0;
                if (CurrentView["STREETCAT"] != DBNull.Value)
                    streetCatCode = Convert.ToInt64(CurrentView["STREETCAT"]);

                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbstreetcat", streetCatCode);
                if (rec.Count > 1)
                {
                    CurrentView["STREETCAT"] = rec["CODE"];
                    utxtStreetType.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                CurrentView["STREETCAT"] = DBNull.Value;
                utxtStreetType.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// Street picker keyed by the numeric STREET code; an empty column is sent as 0.
        /// </summary>
        private void utxtStreet_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                long streetCode = 0;
                if (CurrentView["STREET"] != DBNull.Value)
                    streetCode = Convert.ToInt64(CurrentView["STREET"]);

                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbstreet", streetCode);
                if (rec.Count > 1)
                {
                    CurrentView["STREET"] = rec["CODE"];
                    utxtStreet.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                CurrentView["STREET"] = DBNull.Value;
                utxtStreet.Text = string.Empty;
            }
            FillFullAddressCtrl();
        }

        /// <summary>
        /// Taxation object picker. It fills both TAXNUM and TAXNAME with their two text boxes. It
        /// does not rebuild the full address, since neither value is part of it.
        /// </summary>
        private void utxTypeCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string objectCode = "";
                if (CurrentView["TAXNUM"] != DBNull.Value)
                    objectCode = CurrentView["TAXNUM"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord("HBTAXATION_OBJECT", objectCode);
                if (rec.Count > 1)
                {
                    CurrentView["TAXNUM"] = rec["NUM"];
                    utxTypeCode.Text = rec["NUM"].ToString();
                    CurrentView["TAXNAME"] = rec["NAME"];
                    utxTypeName.Text = rec["NAME"].ToString();
                    
                }
            }
            else
            {
                CurrentView["TAXNUM"] = DBNull.Value;
                utxTypeCode.Text = string.Empty;
                CurrentView["TAXNAME"] = DBNull.Value;
                utxTypeName.Text = string.Empty;
            }
        }

        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {

        }

        /// <summary>
        /// Excise type picker. It stores the record's NUM in KINDEXC and shows that number in the
        /// text box.
        /// </summary>
        private void txtAkcizWarehouse_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string objectCode = "";
                if (CurrentView["KINDEXC"] != DBNull.Value)
                    objectCode = CurrentView["KINDEXC"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord("HBEXCTYPE", objectCode);
                if (rec.Count > 1)
                {
                    CurrentView["KINDEXC"] = rec["NUM"];
                    txtAkcizWarehouse.Text = rec["NUM"].ToString();
                    
                }
            }
            else
            {
                // The editor's Value is set to DBNull here rather than its Text, so the control
                // shows nothing.
                txtAkcizWarehouse.Value = DBNull.Value;
                CurrentView["KINDEXC"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The form is closed only when both checks pass; setting DialogResult to None keeps it
        /// open after the button's own result. IDORG is written last, so a blocked save leaves it
        /// unchanged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // ValidateChildren runs the controls' Validating handlers, including the required name
            // check, the trimming handlers and the cadastral number format check.
            if (!ValidateChildren())
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateKoatuuKatottg())
            {
                DialogResult = DialogResult.None;
                return;
            }
            // The current firm from the client globals is cast to int and written as the unit's
            // owner.
            CurrentView["IDORG"] = (int)ZvitClientInterface.Client.Globals.CurrentFirm;
        }

        private void uchkWarehouse_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is stored as 1 or 0, not as a boolean.
            CurrentView["EXCWARE"] = uchkWarehouse.Checked ? 1 : 0;
        }

        private void utxIdentifierName_Validating(object sender, CancelEventArgs e)
        {
            // Only an empty name blocks the save; a name made of spaces passes this check.
            e.Cancel = string.IsNullOrEmpty(utxIdentifierName.Text);
            if (e.Cancel)
            {
                MsgBox.Show("Необхідно ввести поле назва.", ZvitClientInterface.Client.Globals.PrgName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void FormEconomUnits_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The trimming handlers never cancel validation; they only strip surrounding whitespace
        /// before the value is saved.
        /// </summary>
        private void txtAkcizNum_Validating(object sender, CancelEventArgs e)
        {
            txtAkcizNum.Text = txtAkcizNum.Text.Trim();
        }

        private void utxIdentifier_Validating(object sender, CancelEventArgs e)
        {
            utxIdentifier.Text = utxIdentifier.Text.Trim();
        }

        private void utxIdentifierObject_Validating(object sender, CancelEventArgs e)
        {
            utxIdentifierObject.Text = utxIdentifierObject.Text.Trim();
        }

        private void utxRegNum_Validating(object sender, CancelEventArgs e)
        {
            utxRegNum.Text = utxRegNum.Text.Trim();
        }

        /// <summary>
        /// Returns true for every input, so the second check in btnSave never blocks saving.
        /// </summary>
        private bool ValidateKoatuuKatottg()
        {
            return true;
            
        }

        /// <summary>
        /// Picker on reference book 2069, keyed and stored by NUM in ACRESID.
        /// </summary>
        private void utxtACRESID_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string objectCode = "";
                if (CurrentView["ACRESID"] != DBNull.Value)
                    objectCode = CurrentView["ACRESID"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2069, objectCode);
                if (rec.Count > 1)
                {
                    CurrentView["ACRESID"] = rec["NUM"];
                    utxtACRESID.Text = rec["NUM"].ToString();

                }
            }
            else
            {
                utxtACRESID.Text = string.Empty;
                CurrentView["ACRESID"] = DBNull.Value;
                
            }
        }

        /// <summary>
        /// Picker on reference book 2352, keyed and stored by NUM in REGIONID.
        /// </summary>
        private void utxtREGIONID_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string objectCode = "";
                if (CurrentView["REGIONID"] != DBNull.Value)
                    objectCode = CurrentView["REGIONID"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2352, objectCode);
                if (rec.Count > 1)
                {
                    CurrentView["REGIONID"] = rec["NUM"];
                    utxtREGIONID.Text = rec["NUM"].ToString();

                }
            }
            else
            {
                utxtREGIONID.Text = string.Empty;
                CurrentView["REGIONID"] = DBNull.Value;

            }
        }

        /// <summary>
        /// Picker on reference book 2354. Unlike the neighbouring pickers it stores the record's
        /// NAME in LANDTYPE, so the column holds text and the next lookup is keyed by that name.
        /// </summary>
        private void utxtLANDTYPE_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string objectCode = "";
                if (CurrentView["LANDTYPE"] != DBNull.Value)
                    objectCode = CurrentView["LANDTYPE"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2354, objectCode);
                if (rec.Count > 1)
                {
                    CurrentView["LANDTYPE"] = rec["NAME"];
                    utxtLANDTYPE.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                utxtLANDTYPE.Text = string.Empty;
                CurrentView["LANDTYPE"] = DBNull.Value;

            }
        }

        /// <summary>
        /// Picker on reference book 2353. It stores NUM in LAWTYPE but shows NAME in the text box.
        /// </summary>
        private void utxtLAWTYPE_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                string objectCode = "";
                if (CurrentView["LAWTYPE"] != DBNull.Value)
                    objectCode = CurrentView["LAWTYPE"].ToString();

                Dictionary<string, object> rec = FormZvitSpr.GetRecord(2353, objectCode);
                if (rec.Count > 1)
                {
                    CurrentView["LAWTYPE"] = rec["NUM"];
                    utxtLAWTYPE.Text = rec["NAME"].ToString();
                }
            }
            else
            {
                utxtLAWTYPE.Text = string.Empty;
                CurrentView["LAWTYPE"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Stores RENT as 1 or 0 and switches the editors. When checked, the base document number,
        /// its date and the rent end date are enabled, while the law type and the other document
        /// number are disabled; unchecking reverses both groups.
        /// </summary>
        private void uchkRENT_CheckedChanged(object sender, EventArgs e)
        {
            CurrentView["RENT"] = uchkRENT.Checked ? 1 : 0;
            if (uchkRENT.Checked == true)
            {
                utxtLAWTYPE.Enabled = false;
                utxtSNUMBASEDOC.Enabled = false;

                utxtNUMBASEDOC.Enabled = true;
                udteDATEBASEDOC.Enabled = true;
                udteDATEENDRENT.Enabled = true;
            }
            else
            {
                utxtLAWTYPE.Enabled = true;
                utxtSNUMBASEDOC.Enabled = true;

                utxtNUMBASEDOC.Enabled = false;
                udteDATEBASEDOC.Enabled = false;
                udteDATEENDRENT.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking LAND both disables and unchecks the rent box. When rent was checked, that
        /// change raises uchkRENT_CheckedChanged, which sets RENT to 0 and switches the rent
        /// editors off. Checking LAND only re-enables the box.
        /// </summary>
        private void uchkLAND_CheckedChanged(object sender, EventArgs e)
        {
            CurrentView["LAND"] = uchkLAND.Checked ? 1 : 0;
            if (uchkLAND.Checked == false)
            {
                uchkRENT.Enabled = false;
                uchkRENT.Checked = false;
            }
            else
            {
                uchkRENT.Enabled = true;
                
                
            }

        }
        
        private void umeCADASTRENUM_Validating(object sender, CancelEventArgs e)
        {
            // The exact text ":::" is exempt from the check, so it passes without a message and
            // CADASTRENUM keeps its previous value.
            if (umeCADASTRENUM.Text != ":::")
            {
                // Ten, two, three and four digits separated by colons, for example
                // "1234567890:01:002:0003". A value with a letter or a missing digit fails.
                string pattern = @"^\d{10}:\d{2}:\d{3}:\d{4}$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(umeCADASTRENUM.Text, pattern))
                {
                    ZvitClientInterface.MsgBox.Show("В поле Кадастровий номер вводяться тільки цифри у форматі 0000000000:00:000:0000", ZvitClientInterface.Client.Globals.PrgName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    // Cancelling keeps focus on the editor and makes ValidateChildren in btnSave
                    // return false, so the save is blocked until the number is corrected.
                    e.Cancel = true;
                }
                else
                {
                    CurrentView["CADASTRENUM"] = umeCADASTRENUM.Text;
                }
            }
        }

        private void umeASSESSMENT_ValueChanged(object sender, EventArgs e)
        {
            // An empty editor is stored as DBNull; any other text is stored as typed, not
            // converted to a number.
            if (!string.IsNullOrEmpty(umeASSESSMENT.Text))
            {
                CurrentView["ASSESSMENT"] = umeASSESSMENT.Text;
            }
            else
            {
                CurrentView["ASSESSMENT"] = DBNull.Value;
            }
        }
    }
}
