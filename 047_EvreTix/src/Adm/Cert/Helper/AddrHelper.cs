/*
 * Holds one editable organization address as a single DataRow and turns it into printable text.
 * The constructor fills the row from the current firm's address record, preferring a row with
 * JUR=1 and falling back to JUR=0. DoComponentAction sends each edit to one of two kinds of
 * handler. Free-text parts get a plain set or clear of one column. Reference-book parts are picked
 * through FormZvitSpr.GetRecord, which stores the chosen code and name and clears dependent
 * columns so region, area, locality and in-city district stay consistent. GetFullAddress reads the
 * row through GetAddrComponent and caches both ShortAddress and FullAddress, so those properties
 * are current only after it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.Cert.Helper
{
    /// <summary>
    /// Работа с адресом
    /// </summary>
    class AddrHelper
    {
        #region Properties
        /// <summary>
        /// Полный адрес
        /// </summary>
        public string FullAddress
        {
            // Returns the text cached by the last GetFullAddress call; it is null until that
            // method runs and does not follow later edits until it runs again.
            get
            {
                return _FullAddress;
            }
        }

        /// <summary>
        /// Сокращенный адрес
        /// </summary>
        public string ShortAddress
        {
            // Holds the street-and-building part that GetFullAddress captures before the locality
            // is appended; it is stored untrimmed, so it can start with a space or ", " when the
            // leading parts are empty.
            get
            {
                return _ShortAddress;
            }
        }
        #endregion
        #region Consts

        /// <summary>
        /// Single row shared by every handler; code columns are Int32 and name columns are String,
        /// and each field stays DBNull until the constructor copies a value or an action writes
        /// one.
        /// </summary>
        DataRow _Addr = null;
        private string _FullAddress = null;
        private string _ShortAddress = null;

        /// <summary>
        /// Maps each component to the column whose text GetAddrComponent returns and ActionCommon
        /// writes; for reference-book components this is the name column, not the code column, so
        /// the handlers below maintain the code themselves.
        /// </summary>
        static Dictionary<AddrComponent, string> FldCorr = new Dictionary<AddrComponent, string>()
        {
            { AddrComponent.ApartType, "APARTTYPENAME"},
            { AddrComponent.City, "LOCALITYNAME"},
            { AddrComponent.CityType, "CITYTYPENAME"},
            { AddrComponent.Country, "COUNTRYNAME"},
            { AddrComponent.District, "AREANAME"},
            { AddrComponent.DistrictCity, "DISTRICTNAME"},
            { AddrComponent.Region, "REGIONNAME"},
            { AddrComponent.StreetType, "STREETCATNAME"},
            { AddrComponent.Street, "STREETNAME"},
            { AddrComponent.Building, "BUILDNUM"},
            { AddrComponent.Section, "CORPSNUM"},
            { AddrComponent.BuildLetter, "BUILDLETTER"},
            { AddrComponent.Apartment, "APARTNUM"},
            { AddrComponent.ZipCode, "ZIP"},
        };
        #endregion
        /// <summary>
        /// Конструктор
        /// </summary>
        public AddrHelper()
        {
            // Columns are matched by name against ORGADR in the copy loop below; a column that
            // ORGADR lacks simply stays DBNull.
            System.Data.DataTable CurAddr = new System.Data.DataTable();
            CurAddr.Columns.Add("COUNTRY", typeof(System.Int32));
            CurAddr.Columns.Add("REGION", typeof(System.Int32));
            CurAddr.Columns.Add("COUNTRYNAME", typeof(System.String));
            CurAddr.Columns.Add("REGIONNAME", typeof(System.String));
            CurAddr.Columns.Add("AREA", typeof(System.Int32));
            CurAddr.Columns.Add("AREANAME", typeof(System.String));
            CurAddr.Columns.Add("LOCALITY", typeof(System.Int32));
            CurAddr.Columns.Add("LOCALITYNAME", typeof(System.String));
            CurAddr.Columns.Add("STREET", typeof(System.Int32));
            CurAddr.Columns.Add("STREETNAME", typeof(System.String));
            CurAddr.Columns.Add("STREETCAT", typeof(System.Int32));
            CurAddr.Columns.Add("STREETCATNAME", typeof(System.String));
            CurAddr.Columns.Add("BUILDNUM", typeof(System.String));
            CurAddr.Columns.Add("BUILDLETTER", typeof(System.String));
            CurAddr.Columns.Add("CORPSNUM", typeof(System.String));
            CurAddr.Columns.Add("APARTNUM", typeof(System.String));
            CurAddr.Columns.Add("CITYTYPE", typeof(System.Int32));
            CurAddr.Columns.Add("CITYTYPENAME", typeof(System.String));
            CurAddr.Columns.Add("APARTTYPE", typeof(System.Int32));
            CurAddr.Columns.Add("APARTTYPENAME", typeof(System.String));
            CurAddr.Columns.Add("DISTRICT", typeof(System.Int32));
            CurAddr.Columns.Add("DISTRICTNAME", typeof(System.String));
            CurAddr.Columns.Add("ZIP", typeof(System.String));
            // The row is created detached, filled first, and attached to the table only at the end
            // of the constructor.
            _Addr = CurAddr.NewRow();
            //Запросим адрес
            OrgDS m_DS = ObjHelper.GetOrg.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);
            OrgDS.ORGADRRow AdrRow = null;
            // Both selects run up front; the first JUR=1 row wins, and the first JUR=0 row is used
            // only when no JUR=1 row exists.
            DataRow[] Rows = m_DS.ORGADR.Select(string.Format("JUR=1"));
            DataRow[] Rows1 = m_DS.ORGADR.Select(string.Format("JUR=0"));
            if (Rows.Length > 0)
                AdrRow = Rows[0] as OrgDS.ORGADRRow;
            else if (Rows1.Length > 0)
                AdrRow = Rows1[0] as OrgDS.ORGADRRow;
            // With no address row at all, every column stays DBNull and the helper starts empty.
            if (AdrRow != null)
            {
                foreach (DataColumn xCol in CurAddr.Columns)
                {
                    // Copies only columns present in both tables and non-null in the source.
                    if (m_DS.ORGADR.Columns.Contains(xCol.ColumnName) && (!AdrRow.IsNull(xCol.ColumnName)))
                    {
                        try
                        {
                            // A value that cannot be stored in the target column is dropped by the
                            // empty catch, leaving just that column DBNull while the remaining
                            // columns are still copied.
                            _Addr[xCol] = AdrRow[xCol.ColumnName];
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // The dataset is disposed once copying ends; the copied values already live in _Addr's
            // own table.
            m_DS.Dispose();
            m_DS = null;

            // Rows.Add attaches the filled row; CurAddr is not kept in a field, so the row is the
            // only handle to it.
            CurAddr.Rows.Add(_Addr);
        }

        #region Public
        /// <summary>
        /// Выполняет действие над компонентом адеса
        /// </summary>
        /// <param name="component">Компонент</param>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        public void DoComponentAction(AddrComponent component, AddrAction action, object val)
        {
            // Five free-text components go straight to ActionCommon; each other listed component
            // has its own handler, and a value matching no branch does nothing.
            if (component == AddrComponent.Apartment
                || component == AddrComponent.Building
                || component == AddrComponent.BuildLetter
                || component == AddrComponent.Section
                || component == AddrComponent.ZipCode)
            {
                ActionCommon(component, action, val);
            }
            else if (component == AddrComponent.ApartType)
            {
                ApartTypeAction(action, val);
            }
            else if (component == AddrComponent.City)
            {
                CityAction(action, val);
            }
            else if (component == AddrComponent.CityType)
            {
                CityTypeAction(action, val);
            }
            else if (component == AddrComponent.DistrictCity)
            {
                DistrictCityAction(action, val);
            }
            else if (component == AddrComponent.District)
            {
                DistrictAction(action, val);
            }
            else if (component == AddrComponent.Region)
            {
                RegionAction(action, val);
            }
            else if (component == AddrComponent.StreetType)
            {
                StreetTypeAction(action, val);
            }
            else if (component == AddrComponent.Street)
            {
                StreetAction(action, val);
            }
            else if (component == AddrComponent.Country)
            {
                CountryAction(action, val);
            }
        }

        /// <summary>
        /// Разные действия над компонентами, которые не требуют особенной логики
        /// </summary>
        /// <param name="component">Компонент адреса</param>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        public void ActionCommon(AddrComponent component, AddrAction action, object val)
        {
            // Throws KeyNotFoundException for a component missing from FldCorr. Only the mapped
            // column changes, so for a reference-book component the code column keeps its old
            // value; an action other than Clear or Set changes nothing.
            String fld = FldCorr[component];
            if (action == AddrAction.Clear)
            {
                _Addr[fld] = DBNull.Value;
            }
            else if (action == AddrAction.Set)
            {
                _Addr[fld] = val;
            }
        }

        /// <summary>
        /// Действия со страной
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void CountryAction(AddrAction action, object val)
        {
            // val is not used. Set opens the country book with the current code preselected (0
            // when empty) and leaves the row unchanged unless the returned record has more than
            // one entry. Any action other than Set clears both columns.
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["COUNTRY"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["COUNTRY"]);
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hbcountry", id);
                if (Result.Count > 1)
                {
                    _Addr["COUNTRY"] = Result["CODE"];
                    _Addr["COUNTRYNAME"] = Result["NAME"];
                }
            }
            else
            {
                _Addr["COUNTRY"] = DBNull.Value;
                _Addr["COUNTRYNAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с областью
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void RegionAction(AddrAction action, object val)
        {
            // Set follows the same pattern as CountryAction. When the picked code differs from the
            // previous one, it also clears area and locality, which were chosen under the old
            // region; city type and in-city district are left as they are.
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["REGION"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["REGION"]);
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hbregion", id);
                if(Result.Count > 1)
                {
                    _Addr["REGION"] = Result["CODE"];
                    _Addr["REGIONNAME"] = Result["NAME"];
                    // Example: an empty region gives id 0, and picking code 12 makes 0 != 12, so
                    // area and locality are cleared. Re-picking the same region keeps them.
                    if(id != Convert.ToInt64(_Addr["REGION"]))
                    {
                        _Addr["AREA"] = DBNull.Value;
                        _Addr["AREANAME"] = DBNull.Value;
                        _Addr["LOCALITY"] = DBNull.Value;
                        _Addr["LOCALITYNAME"] = DBNull.Value;
                    }
                }
            }
            else
            {
                // Clearing the region also clears area, locality and city type.
                _Addr["REGION"] = DBNull.Value;
                _Addr["REGIONNAME"] = DBNull.Value;
                _Addr["AREA"] = DBNull.Value;
                _Addr["AREANAME"] = DBNull.Value;
                _Addr["LOCALITY"] = DBNull.Value;
                _Addr["LOCALITYNAME"] = DBNull.Value;
                _Addr["CITYTYPE"] = DBNull.Value;
                _Addr["CITYTYPENAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с районом
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void DistrictAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["AREA"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["AREA"]);
                // REGION narrows the area list. A DBNull region makes Convert.ToInt64 throw, which
                // the catch turns into no filter, and a code of 0 is treated the same way.
                long? reg = null;
                try
                {
                    reg = Convert.ToInt64(_Addr["REGION"]);
                }
                catch { }
                if (reg == 0) reg = null;
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hbarea", id, null, null, reg);
                if (Result.Count > 1)
                {
                    _Addr["AREA"] = Result["CODE"];
                    _Addr["AREANAME"] = Result["NAME"];
                    // A different area clears the locality picked under the old one; city type is
                    // kept.
                    if (id != Convert.ToInt64(_Addr["AREA"]))
                    {
                        _Addr["LOCALITY"] = DBNull.Value;
                        _Addr["LOCALITYNAME"] = DBNull.Value;
                    }
                }
            }
            else
            {
                // Clearing the area also drops locality and city type but leaves the region.
                _Addr["AREA"] = DBNull.Value;
                _Addr["AREANAME"] = DBNull.Value;
                _Addr["LOCALITY"] = DBNull.Value;
                _Addr["LOCALITYNAME"] = DBNull.Value;
                _Addr["CITYTYPE"] = DBNull.Value;
                _Addr["CITYTYPENAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с городом
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void CityAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["LOCALITY"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["LOCALITY"]);
                // The locality list is filtered by region, not by area, with the same DBNull-or-0
                // rule as DistrictAction.
                long? reg = null;
                try
                {
                    reg = Convert.ToInt64(_Addr["REGION"]);
                }
                catch { }
                if (reg == 0) reg = null;
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hblocality", id, null, null, reg);
                if (Result.Count > 1)
                {
                    _Addr["LOCALITY"] = Result["CODE"];
                    _Addr["LOCALITYNAME"] = Result["NAME"];
                    // A different locality clears the in-city district chosen for the old one.
                    if (id != Convert.ToInt64(_Addr["LOCALITY"]))
                    {
                        _Addr["DISTRICT"] = DBNull.Value;
                        _Addr["DISTRICTNAME"] = DBNull.Value;
                    }
                    // When the picked locality carries a C_KOATU value, its HBKOATUU record
                    // supplies the city type number NUM_CT, which is then resolved to a name in
                    // HB_CITYTYPE.
                    if (Result["C_KOATU"] != null && Result["C_KOATU"] != DBNull.Value)
                    {
                        Dictionary<string, object> ResultKatu =
                            FormZvitSpr.GetSprRecord("HBKOATUU", Result["C_KOATU"].ToString(), null, null, Result["C_KOATU"]);
                        if (ResultKatu.Count > 1)
                        {
                            String citytypeN = ResultKatu["NUM_CT"].ToString();
                            // An empty NUM_CT falls back to "1", and that number is both written
                            // as the city type and used to look up its name.
                            if (String.IsNullOrEmpty(citytypeN)) citytypeN = "1";
                            _Addr["CITYTYPE"] = citytypeN;
                            Dictionary<string, object> CityTypename = ObjHelper.GetRefBook.GetRecordDirect("HB_CITYTYPE", "NUM", citytypeN);
                            // A missing NAME sets the name column to DBNull rather than keeping
                            // the old text.
                            _Addr["CITYTYPENAME"] = CityTypename.ContainsKey("NAME") ? CityTypename["NAME"] : DBNull.Value;
                        }
                    }
                }
            }
            else
            {
                // Clearing the locality also clears city type, while the in-city district is kept.
                _Addr["LOCALITY"] = DBNull.Value;
                _Addr["LOCALITYNAME"] = DBNull.Value;
                _Addr["CITYTYPE"] = DBNull.Value;
                _Addr["CITYTYPENAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с улицей
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void StreetAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["STREET"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["STREET"]);
                // Streets are picked with no locality filter; only STREET and STREETNAME change.
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hbstreet", id);
                if (Result.Count > 1)
                {
                    _Addr["STREET"] = Result["CODE"];
                    _Addr["STREETNAME"] = Result["NAME"];
                }
            }
            else
            {
                _Addr["STREET"] = DBNull.Value;
                _Addr["STREETNAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с типом улицы
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void StreetTypeAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["STREETCAT"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["STREETCAT"]);
                // Same pick-and-store pattern as StreetAction, applied to the street category
                // book.
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hbstreetcat", id);
                if (Result.Count > 1)
                {
                    _Addr["STREETCAT"] = Result["CODE"];
                    _Addr["STREETCATNAME"] = Result["NAME"];
                }
            }
            else
            {
                _Addr["STREETCAT"] = DBNull.Value;
                _Addr["STREETCATNAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с типом населенного пункта
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void CityTypeAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                // City type and apartment type are keyed by a string NUM rather than a long CODE,
                // so an empty selection passes String.Empty instead of 0.
                String id = String.Empty;
                if (_Addr["CITYTYPE"] != DBNull.Value)
                    id = _Addr["CITYTYPE"].ToString();
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("HB_CITYTYPE", id);
                if (Result.Count > 1)
                {
                    _Addr["CITYTYPE"] = Result["NUM"];
                    _Addr["CITYTYPENAME"] = Result["NAME"];
                }
            }
            else
            {
                _Addr["CITYTYPE"] = DBNull.Value;
                _Addr["CITYTYPENAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с типом квартиры
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void ApartTypeAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                String id = String.Empty;
                if (_Addr["APARTTYPE"] != DBNull.Value)
                    id = _Addr["APARTTYPE"].ToString();
                // Same pattern as CityTypeAction. The NAME stored here is what GetFullAddress
                // later matches to find the short form.
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("HBDMAINO_KVTYPE", id);
                if (Result.Count > 1)
                {
                    _Addr["APARTTYPE"] = Result["NUM"];
                    _Addr["APARTTYPENAME"] = Result["NAME"];
                }
            }
            else
            {
                _Addr["APARTTYPE"] = DBNull.Value;
                _Addr["APARTTYPENAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Действия с районом в городе
        /// </summary>
        /// <param name="action">Действие</param>
        /// <param name="val">Значение</param>
        private void DistrictCityAction(AddrAction action, object val)
        {
            if (action == AddrAction.Set)
            {
                long id = 0;
                if (_Addr["DISTRICT"] != DBNull.Value)
                    id = Convert.ToInt64(_Addr["DISTRICT"]);
                // reg holds the LOCALITY code here, so districts are offered only for the chosen
                // locality; DBNull or 0 means no filter.
                long? reg = null;
                try
                {
                    reg = Convert.ToInt64(_Addr["LOCALITY"]);
                }
                catch { }
                if (reg == 0) reg = null;
                Dictionary<string, object> Result = FormZvitSpr.GetRecord("hbdistrict", id, null, null, reg);
                if (Result.Count > 1)
                {
                    _Addr["DISTRICT"] = Result["CODE"];
                    _Addr["DISTRICTNAME"] = Result["NAME"];
                }
            }
            else
            {
                // Clearing touches only the in-city district.
                _Addr["DISTRICT"] = DBNull.Value;
                _Addr["DISTRICTNAME"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Получить компонент адреса
        /// </summary>
        /// <param name="component">Код компонента</param>
        /// <returns>Значение</returns>
        public string GetAddrComponent(AddrComponent component)
        {
            String fld = FldCorr[component];
            // DBNull prints as an empty string, so a missing value and a blank or whitespace-only
            // one all return null. Non-blank text is returned untrimmed, so " 5" stays " 5".
            String res = _Addr[fld].ToString();
            if (res.Trim().Length == 0) return null;
            return res;
        }

        /// <summary>
        /// Формирует строку фактического адреса к выводу на печати
        /// </summary>
        public string GetFullAddress()
        {
            StringBuilder _sb = new StringBuilder();
            string
                m_StreetType   = GetAddrComponent(AddrComponent.StreetType),    //Тип улицы 
		        m_Street       = GetAddrComponent(AddrComponent.Street),        //Название улицы
		        m_BuildNum     = GetAddrComponent(AddrComponent.Building),      //Номер дома
                m_BuildLetter  = GetAddrComponent(AddrComponent.BuildLetter),   //Буква дома
                m_Corps        = GetAddrComponent(AddrComponent.Section),       //Корпус
                m_ApartNum     = GetAddrComponent(AddrComponent.Apartment),     //Номер квартиры
                m_Apart        = GetAddrComponent(AddrComponent.ApartType),     //Тип квартиры
                m_DistrictCity = GetAddrComponent(AddrComponent.DistrictCity),  //Район в городе
                m_District     = GetAddrComponent(AddrComponent.District),      //Район
                m_City         = GetAddrComponent(AddrComponent.City),          //Нас. пункт
                m_CityType     = GetAddrComponent(AddrComponent.CityType),      //Тип нас. пункта
                m_Region       = GetAddrComponent(AddrComponent.Region),        //Область	
                m_Zip          = GetAddrComponent(AddrComponent.ZipCode);       //Почтовый индекс

            // Parts are appended in a fixed order, each with its own leading separator, so a
            // missing part just drops out; separators left at the start are stripped only for
            // FullAddress.
            if (m_StreetType != null)
            {
                _sb.Append(m_StreetType);
            }
            if (m_Street != null)
            {
                _sb.Append(" ");
                _sb.Append(m_Street);
            }
            if (m_BuildNum != null)
            {
                _sb.Append(", буд. ");
                _sb.Append(m_BuildNum);
            }
            // The letter is appended even when no building number was written.
            if (m_BuildLetter != null)
            {
                _sb.Append("/");
                _sb.Append(m_BuildLetter);
            }
            if (m_Corps != null)
            {
                _sb.Append(", корпус ");
                _sb.Append(m_Corps);
            }
            if (m_ApartNum != null)
            {
                // The apartment prefix is the type's SHORTNAME, found by its stored name. The
                // default ", кв. " is used when the type is unset or its record has one entry or
                // none.
                if (m_Apart != null)
                {
                    Dictionary<string, object> ApartType = ObjHelper.GetRefBook.GetRecordDirect("HBDMAINO_KVTYPE", "NAME", m_Apart);
                    if (ApartType.Count > 1)
                    {
                        _sb.Append(", ");
                        _sb.Append(ApartType["SHORTNAME"].ToString());
                        _sb.Append(" ");
                    }
                    else
                    {
                        _sb.Append(", кв. ");
                    }
                }
                else
                {
                    _sb.Append(", кв. ");
                }
                _sb.Append(m_ApartNum);
            }
            // The in-city district is printed only together with a locality.
            if (m_DistrictCity != null && m_City != null)
            {
                _sb.Append(", ");
                _sb.Append(m_DistrictCity);
                _sb.Append(" р-н");
            }
            // ShortAddress is captured here, before locality, area, region and ZIP. Example:
            // street type "вул.", street "Лісова", building "3", letter "Б" and apartment "7" with
            // no type give "вул. Лісова, буд. 3/Б, кв. 7".
            _ShortAddress = _sb.ToString();
            if (m_City != null)
            {
                // The locality prefix is the city type's SHORTNAME, looked up by its name. It
                // falls back to ", м. " when no type is set or no full record is found.
                if (m_CityType != null)
                {
                    Dictionary<string, object> CityType = ObjHelper.GetRefBook.GetRecordDirect("HB_CITYTYPE", "NAME", m_CityType);
                    if (CityType.Count > 1)
                    {
                        _sb.Append(", ");
                        _sb.Append(CityType["SHORTNAME"].ToString());
                        _sb.Append(" ");
                    }
                    else
                    {
                        _sb.Append(", м. ");
                    }
                }
                else
                {
                    _sb.Append(", м. ");
                }
                _sb.Append(m_City);
            }
            if (m_District != null)
            {
                _sb.Append(", ");
                _sb.Append(m_District);
            }
            // Only the region gets a suffix; area and ZIP are appended as stored.
            if (m_Region != null)
            {
                _sb.Append(", ");
                _sb.Append(m_Region);
                _sb.Append(" обл.");
            }
            if (m_Zip != null)
            {
                _sb.Append(", ");
                _sb.Append(m_Zip);
            }
            // TrimStart removes separators left when the first parts are missing: with no street
            // type the text starts " Лісова", and with no street parts at all it starts ", м.
            // ...". Continuing the example above, adding locality "Ірпінь" with no type and region
            // "Київська" gives "вул. Лісова, буд. 3/Б, кв. 7, м. Ірпінь, Київська обл.".
            _FullAddress = _sb.ToString().TrimStart(new char[] { ' ', ',' });
            return _FullAddress;
        }
        #endregion
    }
}
