/*
 * Loads a firm's pay-table entry structure and checks how pay types (rows keyed by CDVO) are
 * placed in it. TabEntrieceEdit is the hub. When built with pInitList it fetches the pay-type list
 * and the parts and sub-parts through the IPayTableEntrieces provider, and it turns those rows
 * into TabEntriaceList parts that each hold TabEntrItem sub-parts. Its check methods walk the
 * tabEntrVo entry list against the pay-type table and show warning boxes, and CheckAgricVo also
 * adds entries. TabEntrFrm separately carries one form's part, sub-part, read-only flag and change
 * flag.
 */
using System;
using System.Collections.Generic;

using static PayData.TableEntriece;
using PayInterface.Envr;
using PayInterface;

using MELVILIA.Config;
using ZvitClientInterface;
using System.Windows.Forms;
using System.Data;

namespace PayGUI.PayTools.TableEntrieces
{
    /// <summary>
    /// Holds the part and sub-part a form works on, plus a read-only flag and a change flag. Apart
    /// from the change flag, all values are fixed at construction because the setters are private.
    /// </summary>
    public class TabEntrFrm
    {
        private Int32 part;
        private Int32 subpart;

        private Boolean rd_only;
        private Boolean ischange;

        public Int32 Part 
        {
            get
            {
                return part;
            }
            private set
            {
                part = value;
            }
        }
        public Int32 Subpart 
        {
            get
            {
                return subpart;
            }
            private set
            {
                subpart = value;
            }
        }

        public Boolean Rd_only
        {
            get
            {
                return rd_only;
            }
            private set
            {
                rd_only = value;
            }
        }

        public Boolean IsChange 
        {
            get
            {
                return ischange;
            }
            private set
            {
                ischange = value;
            }
        }

        public TabEntrFrm(Int32 Part, Int32 Subpart, Boolean Readonly)
        {
            this.part = Part;
            this.subpart = Subpart;
            this.rd_only = Readonly;
            ischange = false;
        }

        /// <summary>
        /// This is the only way to change IsChange from outside. The constructor always starts it
        /// as false.
        /// </summary>
        public void SetChange(Boolean change)
        {
            this.ischange = change;
        }
    }

    #region
    /// <summary>
    /// Keeps both the part and sub-part structure of the entry table and the current entry list
    /// (tabEntrVo). It validates the entry list against the firm's pay-type table. Warnings go
    /// straight to the user through MsgBox and are not returned, except by CheckCycleTE.
    /// </summary>
    public class TabEntrieceEdit
    {

        /// <summary>
        /// This is built only by the constructor when pInitList is true; otherwise it stays null.
        /// GetNamePart and SetNamePart iterate it, so they need the list to have been initialised.
        /// </summary>
        private List<TabEntriaceList> zrpTabEntrList;
        
        public LISTVODataTable TabVo
        {
            get
            {
                return tabVo;
            }
            private set
            {
                tabVo = value;
            }
        }
        public List<TabEntriaceList> ZrpTabEntrList
        {
            get
            {
                return zrpTabEntrList;
            }
            private set
            {
                zrpTabEntrList = value;
            }
        }

        /// <summary>
        /// These are the working entries that the check methods inspect. SetTabEntrVo replaces this
        /// list, and CheckAgricVo appends to it.
        /// </summary>
        public TabEntrList tabEntrVo;
        private LISTVODataTable tabVo;

        private Boolean InitList;
        /// <summary>
        /// Firm id passed to every provider call made after construction, such as adding, updating
        /// or deleting sub-parts and loading the pay-type table lazily.
        /// </summary>
        private Int64 CurrentFirm;
        

        /// <summary>
        /// With pInitList false, only an empty TabEntrList is created, and tabVo stays null until a
        /// check method loads it.
        /// </summary>
        public TabEntrieceEdit(Int64 pFirm, Boolean pInitList)
        {
            this.InitList = pInitList;
            this.CurrentFirm = pFirm;
            this.tabEntrVo = new TabEntrList();

            // Three provider queries run here: the pay-type list, the part rows and the sub-part
            // rows, each filtered by pFirm.
            if (pInitList)
            {
                IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
                tabVo = te.GetListVo(pFirm);

                LISTENTERPARTDataTable dt = te.GetTableEntriecePart(pFirm);
                LISTENTERDataTable tbl = te.GetTableEntriece(pFirm);

                Int32 Entr;
                zrpTabEntrList = new List<TabEntriaceList>();

                foreach (DataRow dr in dt.Rows)
                {
                    // An empty NUM becomes part 0 rather than throwing. A non-numeric value still
                    // makes Int32.Parse throw.
                    Int32 pNum = string.IsNullOrEmpty(dr["NUM"].ToString()) ? 0 : Int32.Parse(dr["NUM"].ToString());
                    Boolean flag = false;
                    if (dr["DT_BEG"] != DBNull.Value)
                    {
                        DateTime? pDt = (DateTime?)(dr["DT_BEG"]);
                    }
                    if (dr["DT_END"] != DBNull.Value)
                    {
                        DateTime? pDt = (DateTime?)(dr["DT_END"]);
                    }
                    // flag stays false on this path, so every part built here has Unused set to
                    // false. The read-only text is parsed by the TabEntriaceList constructor.
                    TabEntriaceList Table = new TabEntriaceList(pNum, dr["NAME"].ToString(), dr["PREADONLY"].ToString(), flag);



                    // Every sub-part row is scanned once for each part row. A sub-part joins a
                    // part when its ENT_PART equals the part's NUM; for example, a sub-part row
                    // with ENT_PART 3 and ENT_SUBPART 2 goes under the part with NUM 3.
                    foreach (DataRow r in tbl.Rows)
                    {
                        Int32 pt = string.IsNullOrEmpty(r["ENT_PART"].ToString()) ? 0 : Int32.Parse(r["ENT_PART"].ToString());
                        Entr = string.IsNullOrEmpty(r["ENT_SUBPART"].ToString()) ? 0 : Int32.Parse(r["ENT_SUBPART"].ToString());
                        if (pt == pNum)
                        {
                            // The sub-part takes its read-only flag from the parent part row (dr),
                            // not from its own row. This means every item of a part shares the
                            // part's PREADONLY value.
                            Table.PartItem.Add(new TabEntrItem(Entr, r["NAME"].ToString(), dr["PREADONLY"].ToString()));
                        }
                    }
                    zrpTabEntrList.Add(Table);
                }

            }
        }



        public void SetTabEntrVo(TabEntrList ptabentr)
        {
            this.tabEntrVo = ptabentr;
        }

        public void SaveTabEntrVo(Int32 part, Int32 subpart)
        {

        }

        /// <summary>
        /// Goes straight to the provider for CurrentFirm. Neither zrpTabEntrList nor tabEntrVo is
        /// updated here, so the in-memory structure does not show the new sub-part until it is
        /// rebuilt.
        /// </summary>
        public void AddSubpart(Int32 part, Int32 subpart, String name)
        {
            IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
            te.AddSubPart(CurrentFirm, part, subpart, name);
        }

        /// <summary>
        /// Writes through the provider only. SetNamePart is the separate call that updates the
        /// cached name in zrpTabEntrList.
        /// </summary>
        public void UpdateSubpart(Int32 part, Int32 subpart, String name)
        {
            IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
            te.UpdSubPart(CurrentFirm, part, subpart, name);
        }

        public void DeleteSubpart(Int32 part, Int32 subpart)
        {
            IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
            te.DelSubPart(this.CurrentFirm, part, subpart);
        }

        /// <summary>
        /// Subpart 0 returns the part's own name; any other value returns the matching item's name.
        /// An unknown part or sub-part gives String.Empty, which is why callers can concatenate the
        /// result into messages directly.
        /// </summary>
        public String GetNamePart(Int32 part, Int32 subpart)
        {
            String name = String.Empty;
            foreach (TabEntriaceList p in this.zrpTabEntrList)
            {
                if (p.Part == part)
                {
                    if (subpart == 0)
                    {
                        name = p.Name;
                        // The break ends the outer loop because this branch runs directly inside
                        // it.
                        break;
                    }
                    else
                    {
                        foreach (TabEntrItem s in p.PartItem)
                        {
                            if (s.Subpart == subpart)
                            {
                                name = s.Name;
                                // This break leaves only the inner item loop, so the outer loop
                                // goes on scanning parts. A later part with the same number could
                                // overwrite the name found so far.
                                break;
                            }
                        }
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Only sub-part items are renamed; a part's own name is never changed here, even when
        /// subpart is 0. Every item with a matching subpart in a matching part is updated, since
        /// there is no break.
        /// </summary>
        public void SetNamePart(Int32 part, Int32 subpart, String name)
        {
            foreach (TabEntriaceList p in this.zrpTabEntrList)
            {
                if (p.Part == part)
                {

                    foreach (TabEntrItem s in p.PartItem)
                    {
                        if (s.Subpart == subpart)
                        {
                            s.Name = name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When num is true it matches on CDVO; when false it matches on NUM. It returns the first
        /// matching row, or null if there is none. tabVo must be loaded first, and the check
        /// methods make sure of this before calling.
        /// </summary>
        public LISTVORow GetVoRow(Int32 code, Boolean num)
        {
            foreach (LISTVORow row in this.tabVo.Rows)
            {
                if (num)
                {
                    if (row.CDVO == code)
                    {
                        return row;
                    }
                }
                else
                {
                    if (row.NUM == code)
                    {
                        return row;
                    }
                }
            }
            return null;
        }
        #region
        /// <summary>
        /// Warns when the pay type found for num already sits in table part.subpart, which would
        /// make it depend on itself. It returns nothing and just returns if no pay-type row
        /// matches.
        /// </summary>
        public void CheckCycleTableEntrance(Int32 part, Int32 subpart, Int32 num)
        {
            // Lazy load, for when the constructor ran with pInitList false.
            if (tabVo == null)
            {
                IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
                tabVo = te.GetListVo(CurrentFirm);
            }
            // Passing true looks num up against CDVO, not NUM. For example, num 15 finds the row
            // whose CDVO is 15.
            LISTVORow lvo = this.GetVoRow(num, true);
            if (lvo == null)
            {
                return;
            }
            Int32 cdvo = lvo.CDVO;
            String cdName = lvo.NAME;

            foreach (TabEntrVo te in this.tabEntrVo.TabEntrVo)
            {
                if ((te.Part == part) && (te.Subpart == subpart) && (te.CdVo == cdvo))
                {
                    // The warning is raised only for parts 2, 3, 7, 8 and 9. A matching entry in
                    // any other part is accepted silently. One box is shown for each matching
                    // entry.
                    if ((part == 2) || (part == 3) || (part == 7) || (part == 8) || (part == 9))
                    {
                        MsgBox.Show("Знайдено циклічне входження виду оплати \"" + cdName + "\" \n в таблицю " + part.ToString() + "." + subpart.ToString() + " "
                            + this.GetNamePart(part, 0) + "->" + this.GetNamePart(part, subpart) + ".\n Вид оплати не може бути розрахований сам від себе - при розрахунку може виникнути зациклення (рекурсія)",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, after warning, when taking parentCdvo into parentPart.parentSubPart would
        /// form a cycle. It checks two levels: the pay type's own source table, and the source
        /// tables of the pay types that already sit in that source table. It returns false when the
        /// environment provider is missing or the pay type has no source part.
        /// </summary>
        public Boolean CheckCycleTE(Int32 parentPart, Int32 parentSubPart, Int32 parentCdvo, Int64 currentFirm)
        {


            Boolean flag = false;

                
                // The source part and sub-part of each pay type are read from the firm's
                // environment parameters (_Vo), not from tabVo.
                IPayEnvr p = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                if (p != null)
                {
                    var e = p.GetEnvr(currentFirm);

                    var v = e._Vo;
                    var parentSourcePart = v.GetParamAsInt(parentCdvo, (short)VP_PARAM_BRD.P_PART);
                    // A source part of 0 means parentCdvo is not calculated from any table, so no
                    // cycle is possible.
                    if (parentSourcePart == 0)
                        return false;
                    var parentSourceSubPart = v.GetParamAsInt(parentCdvo, (short)VP_PARAM_BRD.P_SUBPART);

                    // This is the direct case. For example, if parentCdvo is sourced from 3.2 and
                    // is being placed in 3.2, it would be computed from itself.
                    if (parentSourcePart == parentPart && parentSourceSubPart == parentSubPart)
                    {
                        MsgBox.Show("Будьте уважні! Обране вами значення в таблиці (" + parentSourcePart.ToString() + "." + parentSourceSubPart.ToString() + " "
                                        + this.GetNamePart(parentSourcePart, 0) + "->" + this.GetNamePart(parentSourcePart, parentSourceSubPart) + ").призведе до циклічного посилання.\n" +
                                        "У зв'язку з цим розрахунки будуть неправильні. Циклічне посилання - розрахунок при якому значення розраховується від самого себе, або від його залежного."
                                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return true;
                    }
                    
                    // This is the one-hop case. For example, if parentCdvo is sourced from 4.1 and
                    // a pay type in 4.1 is itself sourced from parentPart.parentSubPart, the
                    // placement would loop.
                    foreach (var parentVoCdvo in this.tabEntrVo.GetVoFromTE(parentSourcePart, parentSourceSubPart))
                    {
                        Int32 sourcePart = v.GetParamAsInt(parentVoCdvo, (Int16)VP_PARAM_BRD.P_PART);
                        Int32 sourceSubPart = v.GetParamAsInt(parentVoCdvo, (Int16)VP_PARAM_BRD.P_SUBPART);

                        // When parentPart is 1, the part numbers are not compared and only the
                        // sub-part has to match.
                        if (sourcePart == parentPart || parentPart == 1)
                        {
                            if (sourceSubPart == parentSubPart)
                            {
                                flag = true;
                                MsgBox.Show("Будьте уважні! Обране вами значення в таблиці (" + parentPart.ToString() + "." + parentSubPart.ToString() + " "
                                    + this.GetNamePart(parentPart, 0) + "->" + this.GetNamePart(parentPart, parentSubPart) + ").призведе до циклічного посилання.\n" +
                                    "У зв'язку з цим розрахунки будуть неправильні. Циклічне посилання - розрахунок при якому значення розраховується від самого себе, або від його залежного.",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return true;
                            }
                        }
                    }
                }
                return flag;
        }

        /// <summary>
        /// Checks that the pay type whose CDVO equals 7 is present in each of ten fixed table
        /// positions, and warns once for each position it is missing from. It does nothing if that
        /// row is absent or its CDVO is 0.
        /// </summary>
        public void CheckMatHelpTableEntrance()
        {
            if (tabVo == null)
            {
                IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
                tabVo = te.GetListVo(CurrentFirm);
            }
            Int32 cdn = 7;
            LISTVORow lrow = this.GetVoRow(cdn, true);
            if (lrow == null)
            {
                return;
            }
            Int32 cdvo = lrow.CDVO;
            if (cdvo == 0)
            {
                return;
            }
            String cdName = lrow.NAME;
            

            // Each row is a {part, subpart} pair. For example, {4, 6} stands for table position
            // 4.6.
            Int32[,] Entr = new Int32[,] 
                { 
                    { 3, 2 }, { 3, 3 }, { 3, 4 },
                    { 4, 1 }, { 4, 2 }, { 4, 3 }, { 4, 4 }, { 4, 6 },
                    { 7, 17 }, { 8, 17 } 
                };
                
            // The bound of 10 equals the number of rows in Entr, so adding or removing a pair
            // means changing this bound too.
            for (Int32 i = 0; i < 10; i++)
            {
                if (this.tabEntrVo.GetVoInTE(Entr[i, 0], Entr[i, 1], cdvo) == null)
                {
                    MsgBox.Show("Вид оплати \"" + cdName + "\" не входить в таблицю входжень\n" + Entr[i, 0].ToString() + "." + Entr[i, 1].ToString()
                        + this.GetNamePart(Entr[i, 0], 0) + "->" + this.GetNamePart(Entr[i, 0], Entr[i, 1])
                        + ".\n Входження даного виду оплати необхідно для вірного розрахункуподатків, утримань та нарахувань до фондів.\n\n"
                        + "Будь ласка, додайте даний вид оплати до вказаної таблиці входжень,\nбо інакше розрахунок буде виконано неправильно."
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// For parts 7, 8 and 9, warns about any pay type that appears in more than one entry of
        /// the same part.
        /// </summary>
        public void CheckDoubleOnDox()
        {
            if (tabVo == null)
            {
                IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
                tabVo = te.GetListVo(CurrentFirm);
            }
            LISTVODataTable tbVo = this.tabVo;
            Int32[] ent = { 7, 8, 9 };
            
            for (Int32 i = 0; i < ent.Length; i++)
            {
                foreach (LISTVORow row in tbVo.Rows)
                {
                    Int32 count = 0;
                    // The DBNull test runs before reading the typed CDVO property, because the
                    // typed accessor would throw on a null column. Pay types with no code count as
                    // 0 and are skipped.
                    Int32 CdVo = (row[tbVo.CDVOColumn.ColumnName] == DBNull.Value) ? 0 : (row).CDVO;
                    if (CdVo != 0)
                    {

                        foreach (TabEntrVo ent_row in this.tabEntrVo.TabEntrVo)
                        {
                            if ((ent_row.Part == ent[i]) && (ent_row.CdVo == CdVo))
                            {
                                count++;
                            }
                        }
                        // For example, a pay type with CDVO 12 listed under both 7.1 and 7.3 gives
                        // a count of 2 and one warning. The same pay type is checked again for
                        // parts 8 and 9.
                        if (count > 1)
                        {
                            String cdName = row.NAME;
                            MsgBox.Show("Вид оплати \"" + cdName + "\" входить одночасно у декілька підрозділів\n" +
                                "таблиці входжень для розрахунку податку на доходи" + ent[i].ToString() + " " + this.GetNamePart(ent[i], 0) + ".\n\n" +
                                " При розрахунку даний вид оплати буде враховано декілька разів і розрахунок буде виконано неправильно.\n" +
                                " Будь ласка, залиште даний вид оплати тільки в одному з підрозділів вказаної таблиці входжень", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the only check that changes data. Every pay type that is in 4.7 but not in 4.6
        /// gets a new 4.6 entry appended to tabEntrVo. Nothing is saved here, and no message is
        /// shown.
        /// </summary>
        public void CheckAgricVo()
        {
            if (tabVo == null)
            {
                IPayTableEntrieces te = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces;
                tabVo = te.GetListVo(CurrentFirm);
            }
            LISTVODataTable tbVo = this.tabVo;
            foreach (LISTVORow row in tbVo.Rows)
            {
                Int32 countAgric = 0;
                Int32 countCalcOut = 0;
                Int32 CdVo = (row[tbVo.CDVOColumn.ColumnName] == DBNull.Value) ? 0 : (row).CDVO;
                if (CdVo != 0)
                {

                    foreach (TabEntrVo ent_row in this.tabEntrVo.TabEntrVo)
                    {
                        if ((ent_row.Part == 4) && (ent_row.Subpart == 7) && (ent_row.CdVo == CdVo))
                        {
                            countAgric++;
                        }
                        if ((ent_row.Part == 4) && (ent_row.Subpart == 6) && (ent_row.CdVo == CdVo))
                        {
                            countCalcOut++;
                        }

                    }
                    // For example, CDVO 20 present once in 4.7 and never in 4.6 gives countAgric 1
                    // and countCalcOut 0, so a (4, 6, 20) entry is added. A pay type already in
                    // 4.6 is left as it is.
                    if (countAgric > 0 && countCalcOut == 0)
                    {
                        this.tabEntrVo.TabEntrVo.Add(new TabEntrVo(4, 6, CdVo));
                    }
                }
            }

        }
        #endregion
    }
    #endregion


    /// <summary>
    /// One sub-part of a table part. Only Name can change after construction, which SetNamePart
    /// relies on.
    /// </summary>
    public class TabEntrItem
    {

        private String name;
        private Int32 subpart;
        private Boolean part_readonly;

        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public Int32 Subpart
        {
            get
            {
                return subpart;
            }
            private set
            {
                subpart = value;
            }
        }
        public Boolean Part_readonly
        {
            get
            {
                return part_readonly;
            }
            private set
            {
                part_readonly = value;
            }
        }

        public TabEntrItem()
        {
            subpart = 0;
            name = String.Empty;
            part_readonly = false;
        }

        /// <summary>
        /// prt_readonly is numeric text: 0, null or empty means editable, and any other number
        /// means read-only. Text that is not a number makes Int32.Parse throw.
        /// </summary>
        public TabEntrItem(Int32 id, String name, String prt_readonly)
        {
            if (!String.IsNullOrEmpty(prt_readonly))
            {
                if (Int32.Parse(prt_readonly) == 0)
                {
                    part_readonly = false;
                }
                else
                {
                    part_readonly = true;
                }
            }
            else
            {
                part_readonly = false;
            }

            this.subpart = id;
            this.name = name;
        }
    }

    /// <summary>
    /// One table part with its sub-part items in PartItem. The TabEntrieceEdit constructor fills
    /// PartItem through the getter, because the setter is private.
    /// </summary>
    public class TabEntriaceList
    {

        private String name;
        private Int32 part;
        private Boolean part_readonly;
        /// <summary>
        /// This is set from the constructor's used argument. The TabEntrieceEdit constructor always
        /// passes false for it.
        /// </summary>
        private Boolean unused;
        private List<TabEntrItem> partItem;

        public String Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }

        public Int32 Part
        {
            get
            {
                return part;
            }
            private set
            {
                part = value;
            }
        }

        public Boolean Part_readonly
        {
            get
            {
                return part_readonly;
            }
            private set
            {
                part_readonly = value;
            }
        }

        public Boolean Unused
        {
            get
            {
                return unused;
            }
            private set
            {
                unused = value;
            }
        }

        public List<TabEntrItem> PartItem
        {
            get
            {
                return partItem;
            }
            private set
            {
                partItem = value;
            }
        }

        public TabEntriaceList()
        {
            part = 0;
            name = String.Empty;
            part_readonly = false;
            unused = false;
            partItem = new List<TabEntrItem>();
        }

        /// <summary>
        /// Reads the read-only text the same way as TabEntrItem: 0, null or empty gives false, any
        /// other integer gives true. It always starts with an empty item list.
        /// </summary>
        public TabEntriaceList(Int32 id, String name, String prt_readonly, Boolean used)
        {
            if (!String.IsNullOrEmpty(prt_readonly))
            {
                if (Int32.Parse(prt_readonly) == 0)
                {
                    part_readonly = false;
                }
                else
                {
                    part_readonly = true;
                }
            }
            else
            {
                part_readonly = false;
            }
            part = id;
            unused = used;
            this.name = name;
            partItem = new List<TabEntrItem>();
        }

    }



}
