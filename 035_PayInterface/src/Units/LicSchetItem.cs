/*
 * Maps one record of the LICSCHET table in the PayData.LicSchet typed dataset into a plain
 * serializable object whose properties mirror that record's columns. The static using brings the
 * nested LICSCHETRow and LICSCHETDataTable types into scope, so they are written without their
 * container's name. An item is built in one of two ways. The parameterless constructor fills every
 * field with a neutral value. The row constructor hands off to FromRow, which copies each column
 * and swaps a database null for the same neutral values, so callers never see DBNull or touch the
 * typed row after the copy.
 */
using static PayData.LicSchet;
using System;

namespace PayInterface.Units
{
    /// <summary>
    /// Marked serializable so the item can be passed through .NET serialization; every member is a
    /// primitive, string or DateTime, so nothing else has to opt in.
    /// </summary>
    [Serializable()]
    public class LicSchetItem
    {
        /// <summary>
        /// Read from the CHECK column, and false when that column is null, so false also stands for
        /// "not stored".
        /// </summary>
        public bool Check { get; set; }
        /// <summary>
        /// Comes from CODE as a long; 0 means the column was null or the instance came from the
        /// parameterless constructor, and the two cases can't be told apart from here.
        /// </summary>
        public long Code { get; set; }

        public long IdOrg { get; set; }
        /// <summary>
        /// Filled from TN, with 0 for a null column; like IdOrg it is copied as given and never
        /// checked or derived here.
        /// </summary>
        public int Tn { get; set; }
        public string Num { get; set; } // Номерик lic/pr на человека

        #region человек
        public string Name { get; set; }
        /// <summary>
        /// Sex holds the stored number and SexName holds its text from SEXNAME; both are copied
        /// separately, so changing one never updates the other.
        /// </summary>
        public int Sex { get; set; }
        public string SexName { get; set; }
        public long DocCode { get; set; }
        public string SerDoc { get; set; }
        public string NumDoc { get; set; }
        public string VydDoc { get; set; }
        /// <summary>
        /// Dates in this class use DateTime.MinValue, not a nullable type, to mean "no value", so
        /// consumers must compare against MinValue instead of testing for null.
        /// </summary>
        public DateTime DateDoc { get; set; }
        public string NumTel { get; set; }
        public string Addr { get; set; }
        public DateTime BirthDate { get; set; }
        public int Shared { get; set; }
        public int Wofee { get; set; }
        public int WorkBook { get; set; }
        public string TaxInspNum { get; set; }
        public DateTime DateAdd { get; set; }
        public DateTime DateEnd { get; set; }
        public int NotUsed { get; set; }
        /// <summary>
        /// A short rather than an int because it is copied straight from the NOTINDEXING column's
        /// typed value; PrivDox, PrivChrn, IsChange, Invalid and CatPens follow the same pattern.
        /// </summary>
        public short NotIndexing { get; set; }
        public int SPFU { get; set; }
        public int SPD { get; set; }
        public int NRC { get; set; }
        public int NEWRM { get; set; }
        public string DocName { get; set; }
        public string DRFO { get; set; }
        public string EMail { get; set; }
        public string MobTel { get; set; }
        public int UseMob { get; set; }
        public string CertName { get; set; }
        public string EDRPOU { get; set; }

        #endregion

        #region подразделение
        public long DepID { get; set; }
        public string DepNum { get; set; }
        public string DepName { get; set; }
        #endregion

        #region новые инициалы
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        /// <summary>
        /// Filled from the UKR_GROMAD column; the property name drops the underscore, so search by
        /// column name when tracing where it comes from.
        /// </summary>
        public bool UkrGromad { get; set; }
        #endregion

        /// <summary>
        /// NameR and NameD are separate strings read from NAMER and NAMED; nothing in this class
        /// builds them from Name or the split name parts.
        /// </summary>
        public string NameR { get; set; }
        public string NameD { get; set; }

        #region trudd
        /// <summary>
        /// Salary and the Sum fields below are doubles copied from the row, so 0 covers both a
        /// stored zero and a null column.
        /// </summary>
        public double Salary { get; set; }
        public int SpSost { get; set; }
        public int SpSostNum { get; set; }
        public int SpSostType { get; set; }
        public string SpSostName { get; set; }
        public int Post { get; set; }
        /// <summary>
        /// PostNum is a string while GraphicNum, RankNum and the other Num fields in the tariff
        /// groups are ints, following the types of their columns; keep the type when mapping new
        /// code against them.
        /// </summary>
        public string PostNum { get; set; }
        public string PostName { get; set; }
        public int Graphic { get; set; }
        public int GraphicNum { get; set; }
        public string GraphicName { get; set; }

        #endregion
        #region пенс
        public string NPens { get; set; }
        public DateTime DtPens { get; set; }
        #endregion

        public int StStrax { get; set; }
        public short Invalid { get; set; }
        public int AccExpenses { get; set; }
        /// <summary>
        /// Filled from the RISEMINZP column, so this property and its column are spelled
        /// differently.
        /// </summary>
        public short ResizeMinzrp { get; set; }
        public short CatPens { get; set; }

        #region разряд, тариф
        /// <summary>
        /// Each tariff group below has the same four parts: an int reference, an int number, a
        /// display name and a double sum, each copied from its own column with no lookup or
        /// calculation.
        /// </summary>
        public int Rank { get; set; }
        public int RankNum { get; set; }
        public string RankName { get; set; }
        public double RankSum { get; set; }
        #endregion

        #region классный чин, тариф
        public int Title { get; set; }
        public int TitleNum { get; set; }
        public string TitleName { get; set; }
        public double TitleSum { get; set; }
        #endregion

        #region квалиф.категория, тариф
        /// <summary>
        /// The property is spelled Qalif, but it reads the QUALIF column, and the other three
        /// properties in the group use the Qualif spelling.
        /// </summary>
        public int Qalif { get; set; }
        public int QualifNum { get; set; }
        public string QualifName { get; set; }
        public double QualifSum { get; set; }
        #endregion

        #region дифференц.заработторная плата, тариф
        public int Diff { get; set; }
        public int DiffNum { get; set; }
        public string DiffName { get; set; }
        public double DiffSum { get; set; }
        #endregion

        #region проф.мастерство, тариф
        public int Profy { get; set; }
        public int ProfyNum { get; set; }
        public string ProfyName { get; set; }
        public double ProfySum { get; set; }
        #endregion

        public int PayNpp { get; set; }
        public DateTime DtRecalc { get; set; }
        public string RnStrax { get; set; }
        public int CdVo { get; set; }
        public string CdvoChar { get; set; }
        public string CdvoName { get; set; }
        public short IsChange { get; set; }
        public DateTime DtEdit { get; set; }
        public short PrivDox { get; set; }
        public short PrivChrn { get; set; }
        public string ProfName { get; set; }
        public string ProfKP { get; set; }
        public string ProfZKPP { get; set; }
        public string NakazPr { get; set; }
        public DateTime DatePr { get; set; }
        public string NakazZv { get; set; }
        public DateTime DateZv { get; set; }
        public string ReasonsZv { get; set; }
        public string UNIQEDR { get; set; }

        /// <summary>
        /// Gives every string string.Empty, every number 0, every flag false and every date
        /// DateTime.MinValue, the same values FromRow uses for null columns, so a blank item and a
        /// fully null row look alike.
        /// </summary>
        public LicSchetItem()
        {
            Check = false;
            Code = 0;
            IdOrg = 0;
            Tn = 0;
            Num = string.Empty; // Номерик lic/pr на человека

            #region человек
            Name = string.Empty;
            Sex = 0;
            SexName = string.Empty;
            DocCode = 0;
            SerDoc = string.Empty;
            NumDoc = string.Empty;
            VydDoc = string.Empty;
            // DateTime.MinValue matches the value FromRow stores for a null DATEDOC, so "no date"
            // reads the same however the item was built.
            DateDoc = DateTime.MinValue;
            NumTel = string.Empty;
            Addr = string.Empty;
            BirthDate = DateTime.MinValue;
            Shared = 0;
            Wofee = 0;
            WorkBook = 0;
            TaxInspNum = string.Empty;
            DateAdd = DateTime.MinValue;
            DateEnd = DateTime.MinValue;
            NotUsed = 0;
            NotIndexing = 0;
            // NRC and NEWRM have no line here; as ints they still start at 0, the same value
            // FromRow gives them for a null column.
            SPFU = 0;
            SPD = 0;
            DocName = string.Empty;
            DRFO = string.Empty;
            EMail = string.Empty;
            MobTel = string.Empty;
            UseMob = 0;
            CertName = string.Empty;
            EDRPOU = string.Empty;
            #endregion

            #region подразделение
            DepID = 0;
            DepNum = string.Empty;
            DepName = string.Empty;
            #endregion

            #region новые инициалы
            FirstName = string.Empty;
            LastName = string.Empty;
            MiddleName = string.Empty;
            UkrGromad = false;
            #endregion

            NameR = string.Empty;
            NameD = string.Empty;

            #region trudd
            Salary = 0;
            SpSost = 0;
            SpSostNum = 0;
            SpSostType = 0;
            SpSostName = string.Empty;
            Post = 0;
            PostNum = string.Empty;
            PostName = string.Empty;
            Graphic = 0;
            GraphicNum = 0;
            GraphicName = string.Empty;

            #endregion
            #region пенс
            NPens = string.Empty;
            DtPens = DateTime.MinValue;
            #endregion

            StStrax = 0;
            Invalid = 0;
            AccExpenses = 0;
            ResizeMinzrp = 0;
            CatPens = 0;

            #region разряд, тариф
            Rank = 0;
            RankNum = 0;
            RankName = string.Empty;
            RankSum = 0;
            #endregion

            #region классный чин, тариф
            Title = 0;
            TitleNum = 0;
            TitleName = string.Empty;
            TitleSum = 0;
            #endregion

            #region квалиф.категория, тариф
            Qalif = 0;
            QualifNum = 0;
            QualifName = string.Empty;
            QualifSum = 0;
            #endregion

            #region дифференц.заработторная плата, тариф
            Diff = 0;
            DiffNum = 0;
            DiffName = string.Empty;
            DiffSum = 0;
            #endregion

            #region проф.мастерство, тариф
            Profy = 0;
            ProfyNum = 0;
            ProfyName = string.Empty;
            ProfySum = 0;
            #endregion

            PayNpp = 0;
            DtRecalc = DateTime.MinValue;
            RnStrax = string.Empty;
            CdVo = 0;
            CdvoChar = string.Empty;
            CdvoName = string.Empty;
            IsChange = 0;
            DtEdit = DateTime.MinValue;
            PrivDox = 0;
            PrivChrn = 0;
            ProfName = string.Empty;
            ProfKP = string.Empty;
            ProfZKPP = string.Empty;
            NakazPr = string.Empty;
            DatePr = DateTime.MinValue;
            NakazZv = string.Empty;
            DateZv = DateTime.MinValue;
            ReasonsZv = string.Empty;
            UNIQEDR = string.Empty;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so if FromRow exits early, strings stay
        /// null and are not set to string.Empty. The row must not be null, because FromRow reads
        /// row.Table first.
        /// </summary>
        public LicSchetItem(LICSCHETRow row)
        {
            FromRow(row);
        }

        /// <summary>
        /// Can also be called on an existing item to reload it. It overwrites every property the
        /// class declares, so nothing from an earlier row survives, provided the row's table is a
        /// LICSCHETDataTable.
        /// </summary>
        public void FromRow(LICSCHETRow row)
        {
            // The typed table gives access to the column objects whose names are used below. A row
            // whose Table is not a LICSCHETDataTable leaves the item as it was, with no exception
            // raised.
            if (!(row.Table is LICSCHETDataTable tbl)) return;

            // Each line checks the untyped indexer for DBNull before reading the typed property,
            // because the typed accessors a typed dataset generates throw when the stored value is
            // DBNull. Dropping the check would turn any null column into an exception.
            Check = row[tbl.CHECKColumn.ColumnName] is DBNull ? false : row.CHECK;
            Code = row[tbl.CODEColumn.ColumnName] is DBNull ? 0 : row.CODE;
            IdOrg = row[tbl.IDORGColumn.ColumnName] is DBNull ? 0 : row.IDORG;
            Tn = row[tbl.TNColumn.ColumnName] is DBNull ? 0 : row.TN;
            // The string columns fall back to string.Empty, so consumers can call string members
            // on them without a null check.
            Num = row[tbl.NUMColumn.ColumnName] is DBNull ? string.Empty : row.NUM; // Номерик lic/pr на человека

            #region человек
            Name = row[tbl.NAMEColumn.ColumnName] is DBNull ? string.Empty : row.NAME;
            Sex = row[tbl.SEXColumn.ColumnName] is DBNull ? 0 : row.SEX;
            SexName = row[tbl.SEXNAMEColumn.ColumnName] is DBNull ? string.Empty : row.SEXNAME;
            DocCode = row[tbl.DOCCODEColumn.ColumnName] is DBNull ? 0 : row.DOCCODE;
            SerDoc = row[tbl.SERDOCColumn.ColumnName] is DBNull ? string.Empty : row.SERDOC;
            NumDoc = row[tbl.NUMDOCColumn.ColumnName] is DBNull ? string.Empty : row.NUMDOC;
            VydDoc = row[tbl.VYDDOCColumn.ColumnName] is DBNull ? string.Empty : row.VYDDOC;
            // A null DATEDOC becomes DateTime.MinValue; for example, a person with no document
            // date ends up with DateDoc equal to DateTime.MinValue, not an exception.
            DateDoc = row[tbl.DATEDOCColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DATEDOC;
            NumTel = row[tbl.NUMTELColumn.ColumnName] is DBNull ? string.Empty : row.NUMTEL;
            Addr = row[tbl.ADDRColumn.ColumnName] is DBNull ? string.Empty : row.ADDR;
            BirthDate = row[tbl.BIRTHDATEColumn.ColumnName] is DBNull ? DateTime.MinValue : row.BIRTHDATE;
            Shared = row[tbl.SHAREDColumn.ColumnName] is DBNull ? 0 : row.SHARED;
            Wofee = row[tbl.WOFEEColumn.ColumnName] is DBNull ? 0 : row.WOFEE;
            WorkBook = row[tbl.WORKBOOKColumn.ColumnName] is DBNull ? 0 : row.WORKBOOK;
            TaxInspNum = row[tbl.TAXINSPNUMColumn.ColumnName] is DBNull ? string.Empty : row.TAXINSPNUM;
            DateAdd = row[tbl.DATEADDColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DATEADD;
            DateEnd = row[tbl.DATEENDColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DATEEND;
            NotUsed = row[tbl.NOTUSEDColumn.ColumnName] is DBNull ? 0 : row.NOTUSED;
            // The literal is written as (short)0 so that both branches of the conditional plainly
            // share the short type of NotIndexing.
            NotIndexing = row[tbl.NOTINDEXINGColumn.ColumnName] is DBNull ? (short)0 : row.NOTINDEXING;
            SPFU = row[tbl.SPFUColumn.ColumnName] is DBNull ? 0 : row.SPFU;
            SPD = row[tbl.SPDColumn.ColumnName] is DBNull ? 0 : row.SPD;
            NRC = row[tbl.NRCColumn.ColumnName] is DBNull ? 0 : row.NRC;
            NEWRM = row[tbl.NEWRMColumn.ColumnName] is DBNull ? 0 : row.NEWRM;
            DocName = row[tbl.DOCNAMEColumn.ColumnName] is DBNull ? string.Empty : row.DOCNAME;
            DRFO = row[tbl.DRFOColumn.ColumnName] is DBNull ? string.Empty : row.DRFO;
            EMail = row[tbl.EMAILColumn.ColumnName] is DBNull ? string.Empty : row.EMAIL;
            MobTel = row[tbl.MOBTELColumn.ColumnName] is DBNull ? string.Empty : row.MOBTEL;
            UseMob = row[tbl.USEMOBColumn.ColumnName] is DBNull ? 0 : row.USEMOB;
            CertName = row[tbl.CERTNAMEColumn.ColumnName] is DBNull ? string.Empty : row.CERTNAME;
            EDRPOU = row[tbl.EDRPOUColumn.ColumnName] is DBNull ? string.Empty : row.EDRPOU;
            #endregion

            #region подразделение
            DepID = row[tbl.DEPIDColumn.ColumnName] is DBNull ? 0 : row.DEPID;
            DepNum = row[tbl.DEPNUMColumn.ColumnName] is DBNull ? string.Empty : row.DEPNUM;
            DepName = row[tbl.DEPNAMEColumn.ColumnName] is DBNull ? string.Empty : row.DEPNAME;
            #endregion

            #region новые инициалы
            FirstName = row[tbl.FIRSTNAMEColumn.ColumnName] is DBNull ? string.Empty : row.FIRSTNAME;
            LastName = row[tbl.LASTNAMEColumn.ColumnName] is DBNull ? string.Empty : row.LASTNAME;
            MiddleName = row[tbl.MIDDLENAMEColumn.ColumnName] is DBNull ? string.Empty : row.MIDDLENAME;
            // A null UKR_GROMAD gives false, the same as the parameterless constructor.
            UkrGromad = row[tbl.UKR_GROMADColumn.ColumnName] is DBNull ? false : row.UKR_GROMAD;
            #endregion

            NameR = row[tbl.NAMERColumn.ColumnName] is DBNull ? string.Empty : row.NAMER;
            NameD = row[tbl.NAMEDColumn.ColumnName] is DBNull ? string.Empty : row.NAMED;

            #region trudd
            // A null SALARY gives 0; the int literal widens to double in the conditional.
            Salary = row[tbl.SALARYColumn.ColumnName] is DBNull ? 0 : row.SALARY;
            SpSost = row[tbl.SPSOSTColumn.ColumnName] is DBNull ? 0 : row.SPSOST;
            SpSostNum = row[tbl.SPSOSTNUMColumn.ColumnName] is DBNull ? 0 : row.SPSOSTNUM;
            SpSostType = row[tbl.SPSOSTTYPEColumn.ColumnName] is DBNull ? 0 : row.SPSOSTTYPE;
            SpSostName = row[tbl.SPSOSTNAMEColumn.ColumnName] is DBNull ? string.Empty : row.SPSOSTNAME;
            Post = row[tbl.POSTColumn.ColumnName] is DBNull ? 0 : row.POST;
            PostNum = row[tbl.POSTNUMColumn.ColumnName] is DBNull ? string.Empty : row.POSTNUM;
            PostName = row[tbl.POSTNAMEColumn.ColumnName] is DBNull ? string.Empty : row.POSTNAME;
            Graphic = row[tbl.GRAPHICColumn.ColumnName] is DBNull ? 0 : row.GRAPHIC;
            GraphicNum = row[tbl.GRAPHICNUMColumn.ColumnName] is DBNull ? 0 : row.GRAPHICNUM;
            GraphicName = row[tbl.GRAPHICNAMEColumn.ColumnName] is DBNull ? string.Empty : row.GRAPHICNAME;

            #endregion
            #region пенс
            NPens = row[tbl.NPENSColumn.ColumnName] is DBNull ? string.Empty : row.NPENS;
            // The column is DT_PENS, with an underscore that the property DtPens leaves out; the
            // same holds for DT_RECALC and DT_EDIT below.
            DtPens = row[tbl.DT_PENSColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DT_PENS;
            #endregion

            StStrax = row[tbl.STSTRAXColumn.ColumnName] is DBNull ? 0 : row.STSTRAX;
            // Here the cast applies to the whole conditional, not just the zero literal, so
            // whatever INVALID returns is converted to short after the null check.
            Invalid = (short)(row[tbl.INVALIDColumn.ColumnName] is DBNull ? 0 : row.INVALID);
            AccExpenses = row[tbl.ACCEXPENSESColumn.ColumnName] is DBNull ? 0 : row.ACCEXPENSES;
            // Reads RISEMINZP into ResizeMinzrp, so the property is named differently from its
            // column.
            ResizeMinzrp = row[tbl.RISEMINZPColumn.ColumnName] is DBNull ? (short)0 : row.RISEMINZP;
            CatPens = row[tbl.CATPENSColumn.ColumnName] is DBNull ? (short)0 : row.CATPENS;

            #region разряд, тариф
            Rank = row[tbl.RANKColumn.ColumnName] is DBNull ? 0 : row.RANK;
            RankNum = row[tbl.RANKNUMColumn.ColumnName] is DBNull ? 0 : row.RANKNUM;
            RankName = row[tbl.RANKNAMEColumn.ColumnName] is DBNull ? string.Empty : row.RANKNAME;
            RankSum = row[tbl.RANKSUMColumn.ColumnName] is DBNull ? 0 : row.RANKSUM;
            #endregion

            #region классный чин, тариф
            Title = row[tbl.TITLEColumn.ColumnName] is DBNull ? 0 : row.TITLE;
            TitleNum = row[tbl.TITLENUMColumn.ColumnName] is DBNull ? 0 : row.TITLENUM;
            TitleName = row[tbl.TITLENAMEColumn.ColumnName] is DBNull ? string.Empty : row.TITLENAME;
            TitleSum = row[tbl.TITLESUMColumn.ColumnName] is DBNull ? 0 : row.TITLESUM;
            #endregion

            #region квалиф.категория, тариф
            // Qalif is filled from QUALIF; the other three lines in this group use the Qualif
            // spelling for both property and column.
            Qalif = row[tbl.QUALIFColumn.ColumnName] is DBNull ? 0 : row.QUALIF;
            QualifNum = row[tbl.QUALIFNUMColumn.ColumnName] is DBNull ? 0 : row.QUALIFNUM;
            QualifName = row[tbl.QUALIFNAMEColumn.ColumnName] is DBNull ? string.Empty : row.QUALIFNAME;
            QualifSum = row[tbl.QUALIFSUMColumn.ColumnName] is DBNull ? 0 : row.QUALIFSUM;
            #endregion

            #region дифференц.заработторная плата, тариф
            Diff = row[tbl.DIFFColumn.ColumnName] is DBNull ? 0 : row.DIFF;
            DiffNum = row[tbl.DIFFNUMColumn.ColumnName] is DBNull ? 0 : row.DIFFNUM;
            DiffName = row[tbl.DIFFNAMEColumn.ColumnName] is DBNull ? string.Empty : row.DIFFNAME;
            DiffSum = row[tbl.DIFFSUMColumn.ColumnName] is DBNull ? 0 : row.DIFFSUM;
            #endregion

            #region проф.мастерство, тариф
            Profy = row[tbl.PROFYColumn.ColumnName] is DBNull ? 0 : row.PROFY;
            ProfyNum = row[tbl.PROFYNUMColumn.ColumnName] is DBNull ? 0 : row.PROFYNUM;
            ProfyName = row[tbl.PROFYNAMEColumn.ColumnName] is DBNull ? string.Empty : row.PROFYNAME;
            ProfySum = row[tbl.PROFYSUMColumn.ColumnName] is DBNull ? 0 : row.PROFYSUM;
            #endregion

            // From here to the end the same rule holds: strings fall back to string.Empty, numbers
            // to 0 and dates to DateTime.MinValue.
            PayNpp = row[tbl.PAYNPPColumn.ColumnName] is DBNull ? 0 : row.PAYNPP;
            DtRecalc = row[tbl.DT_RECALCColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DT_RECALC;
            RnStrax = row[tbl.RNSTRAXColumn.ColumnName] is DBNull ? string.Empty : row.RNSTRAX;
            CdVo = row[tbl.CDVOColumn.ColumnName] is DBNull ? 0 : row.CDVO;
            CdvoChar = row[tbl.CDVOCHARColumn.ColumnName] is DBNull ? string.Empty : row.CDVOCHAR;
            CdvoName = row[tbl.CDVONAMEColumn.ColumnName] is DBNull ? string.Empty : row.CDVONAME;
            IsChange = row[tbl.ISCHANGEColumn.ColumnName] is DBNull ? (short)0 : row.ISCHANGE;
            DtEdit = row[tbl.DT_EDITColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DT_EDIT;
            PrivDox = row[tbl.PRIVDOXColumn.ColumnName] is DBNull ? (short)0 : row.PRIVDOX;
            PrivChrn = row[tbl.PRIVCHRNColumn.ColumnName] is DBNull ? (short)0 : row.PRIVCHRN;
            ProfName = row[tbl.PROFNAMEColumn.ColumnName] is DBNull ? string.Empty : row.PROFNAME;
            ProfKP = row[tbl.PROFKPColumn.ColumnName] is DBNull ? string.Empty : row.PROFKP;
            ProfZKPP = row[tbl.PROFZKPPColumn.ColumnName] is DBNull ? string.Empty : row.PROFZKPP;
            NakazPr = row[tbl.NAKAZPRColumn.ColumnName] is DBNull ? string.Empty : row.NAKAZPR;
            DatePr = row[tbl.DATEPRColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DATEPR;
            NakazZv = row[tbl.NAKAZZVColumn.ColumnName] is DBNull ? string.Empty : row.NAKAZZV;
            DateZv = row[tbl.DATEZVColumn.ColumnName] is DBNull ? DateTime.MinValue : row.DATEZV;
            ReasonsZv = row[tbl.REASONSZVColumn.ColumnName] is DBNull ? string.Empty : row.REASONSZV;
            // UNIQEDR is the last column copied; a column added to LICSCHET later needs its own
            // property, a default in the parameterless constructor and a guarded line here.
            UNIQEDR = row[tbl.UNIQEDRColumn.ColumnName] is DBNull ? string.Empty : row.UNIQEDR;
        }
    }
}
