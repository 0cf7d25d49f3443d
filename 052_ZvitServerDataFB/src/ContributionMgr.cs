/*
 * Reads and writes contribution report cards in a Firebird database. FormatingDocTreeNodes picks a
 * set of form codes from the period date, the parent card's form and the oldForms flag, then runs
 * one UNION query that returns a row per form, each holding either the matching CARD data or empty
 * card fields, sorted by a fixed ID. The Update methods send DataTable changes for the
 * FE0405C01…FE0409C01 MAIN and TAB1 tables through cached FbDataAdapters, which are rebound to a
 * fresh connection on each call until Dispose releases them. FillNewBSVDoc rebuilds one card's
 * FE0407C01_TAB1 rows from person records in one transaction, and GetLastYrl returns the newest
 * unsent card created after a given moment, filtered by its children.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The ten adapter fields are the only instance state. Each one is created by its daTabNN_XXX
    /// accessor the first time an Update method needs it and is kept across calls, so one instance
    /// reuses the generated insert, update and delete commands for its whole life.
    /// FormatingDocTreeNodes, FillNewBSVDoc and GetLastYrl touch none of these fields. Each of them
    /// opens and closes its own connection per call.
    /// </summary>
    class ContributionMgr : IDisposable, ZvitServerData.IContributionData
    {
        /// <summary>
        /// Create and return new datatable for selected perdate, perotype, idorg, idparent
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="idparent"></param>
        /// <returns></returns>
        public DataTable FormatingDocTreeNodes(Int64 idorg, int pertype, DateTime perdate, Int64 idparent, bool oldForms)
        {
            // ОЗ (11 таблица 2)
            const int formDPAcc = 11766;
            //Ид родительского
            Object identParent = null;
            // уведомление
            bool isYrl = idparent != 0 ? false : true;
            // The table is created outside the using blocks so that it can be returned after the
            // connection is disposed. Its columns come entirely from the reader loaded at 855, so
            // their names and count follow whichever query branch was chosen.
            DataTable datatable = new DataTable();
            // Проверка на родителя
            // Всли родитель есть ищем его код формы
            // и расчитываем можно ли добавить к 
            // родителю дочерний док
            using (FbConnection conn = DBConnect.NewConnect())
            {
                // The lookup only runs when a parent is given. A parent with a different form, or
                // a code with no card, leaves isYrl false. That sends the method into the
                // date-driven branches instead of the fixed set used for formDPAcc parents.
                if (idparent != 0)
                {
                    // The query matches on the card's own CODE, not on IDPARENT. It asks whether
                    // the card named by idparent is itself a formDPAcc card, and it ignores
                    // organisation and period.
                    using (FbCommand cmd = new FbCommand("select 1 from card where code = @pidparent and \"FORM\" = @pform", conn))
                    {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", formDPAcc);
                        // ExecuteScalar yields null when no row matches. The DBNull test also
                        // covers a row with a null value. Example: idparent 500 where card 500 has
                        // FORM 11766 gives 1, so isYrl is true; if card 500 has any other form, or
                        // no card 500 exists, the result is null and isYrl is false.
                        identParent = cmd.ExecuteScalar();
                        isYrl = (identParent != null && identParent != DBNull.Value);
                    }
                }
                // This command is created without text or connection. The branches below only
                // build selectCommand, and some add parameters. Text, connection and the common
                // parameters are attached at 846–851 after the branch is chosen.
                using (FbCommand cmd = new FbCommand())
                {
                    // Строка sql-запроса на создание строк таблицы
                    string selectCommand = String.Empty;
                    // This branch handles every isYrl request whatever the date, and every later
                    // period. Example: idparent 0 forces isYrl true, so even a perdate before
                    // ContibutionFunc.DTContributionFrom09_11 lands here and gets the set at 92.
                    // Requests that fail this test have isYrl false and perdate before
                    // ZMonthPersValidate.Date01_2013, and they fall to the older shapes. The query
                    // built here returns eleven columns, ending with SENDSTT and CONSOLED.
                    if (isYrl || perdate >= ZMonthPersValidate.Date01_2013)
                    {
                        // Код формы Подпис справки о доходах ЕСВ-3
                        string formESV3_8_9andAddtTable = 8952.ToString();
                        // Код формы Титульный ЕСВ-3
                        string formESV3_7_9andAddtTable = 8951.ToString();
                        // Код формы Итоговый ЕСВ-2, ЕСВ-3 (Код по реестру ЕГСР "8" или "9")
                        string formESV2or3_8 = 8947.ToString();
                        // Код формы Итоговый ЕСВ-2, ЕСВ-3 (Код по реестру ЕГСР "7" или "9")
                        string formESV2or3_7 = 8948.ToString();
                        // Код формы Весь отчет ЕСВ-2, ЕСВ-3
                        string formESV2or3_all = 8949.ToString();
                        // Код формы Дополнительный
                        string formESV3Addt = 8956.ToString();
                        // Код формы Приложение 3.1
                        string formESV3App31 = 8955.ToString();
                        // Код формы Приложение 3.2
                        string formESV3App32 = 8954.ToString();
                        // Код формы Приложение 3.3
                        string formESV3App33 = 8953.ToString();
                        // Код формы Перелік таблиць звіту для групи форм 7341...8957
                        string formESVInfo = 8957.ToString();
                        // The oldForms test comes first in the chain, so an old-forms request
                        // without a formDPAcc parent never reaches the set at 92, even when
                        // perdate is at or after ZMonthPersValidate.Date05_2015. Such a request
                        // gets the set at 77 from Date09_2013 on. Before Date09_2013 it keeps the
                        // defaults declared above.
                        if (!isYrl && oldForms)
                        {
                            // The defaults declared above stay in force in two cases. One is an
                            // old-forms request before ZMonthPersValidate.Date09_2013. The other
                            // is a current-forms request with perdate from Date01_2013 up to, but
                            // not including, Date07_2013, because none of the else-if ranges below
                            // matches it.
                            if (perdate >= ZMonthPersValidate.Date09_2013)
                            {
                                // ESV3
                                formESV3_8_9andAddtTable = 9744.ToString();
                                // These values are the same as the set at 120. An old-forms
                                // request for any period from ZMonthPersValidate.Date09_2013 on
                                // therefore gets the same codes as a current-forms request in the
                                // Date07_2013 range.
                                formESV3_7_9andAddtTable = 9719.ToString();
                                formESV2or3_8 = 9720.ToString();
                                formESV2or3_7 = 9721.ToString();
                                formESV2or3_all = 9722.ToString();
                                formESV3Addt = 9709.ToString();
                                formESV3App31 = 9716.ToString();
                                formESV3App32 = 9717.ToString();
                                formESV3App33 = 9718.ToString();
                                formESVInfo = 9715.ToString();
                            }
                        }
                        else if (isYrl || perdate >= ZMonthPersValidate.Date05_2015)
                        {
                            // ESV3
                            formESV3_8_9andAddtTable = 11786.ToString();
                            // This set is chosen for every isYrl request, and for every
                            // current-forms request at or after ZMonthPersValidate.Date05_2015.
                            // Because isYrl is tested first, a parentless request for any period
                            // date gets these codes. The last code, 11766, matches formDPAcc.
                            formESV3_7_9andAddtTable = 11804.ToString();
                            formESV2or3_8 = 11767.ToString();
                            formESV2or3_7 = 11768.ToString();
                            formESV2or3_all = 11769.ToString();
                            formESV3Addt = 11802.ToString();
                            formESV3App31 = 11779.ToString();
                            formESV3App32 = 11780.ToString();
                            formESV3App33 = 11785.ToString();
                            formESVInfo = 11766.ToString();                                
                        }
                        else if (perdate >= ZMonthPersValidate.Date09_2013)
                        {
                            // ESV3
                            formESV3_8_9andAddtTable = 9888.ToString();
                            // Current-forms requests with perdate from
                            // ZMonthPersValidate.Date09_2013 up to, but not including, Date05_2015
                            // get this set. The order of the else-if tests matters. Checking
                            // Date09_2013 before Date07_2013 makes the later threshold win when
                            // both hold.
                            formESV3_7_9andAddtTable = 9889.ToString();
                            formESV2or3_8 = 9884.ToString();
                            formESV2or3_7 = 9885.ToString();
                            formESV2or3_all = 9886.ToString();
                            formESV3Addt = 9877.ToString();
                            formESV3App31 = 9879.ToString();
                            formESV3App32 = 9882.ToString();
                            formESV3App33 = 9883.ToString();
                            formESVInfo = 9876.ToString();
                        }
                        else if (perdate >= ZMonthPersValidate.Date07_2013)
                        {
                            // ESV3
                            formESV3_8_9andAddtTable = 9744.ToString();
                            // Current-forms requests with perdate from
                            // ZMonthPersValidate.Date07_2013 up to, but not including, Date09_2013
                            // get this set, which is the same as the old-forms set at 77. Any
                            // later threshold would already have matched in an earlier else-if.
                            formESV3_7_9andAddtTable = 9719.ToString();
                            formESV2or3_8 = 9720.ToString();
                            formESV2or3_7 = 9721.ToString();
                            formESV2or3_all = 9722.ToString();
                            formESV3Addt = 9709.ToString();
                            formESV3App31 = 9716.ToString();
                            formESV3App32 = 9717.ToString();
                            formESV3App33 = 9718.ToString();
                            formESVInfo = 9715.ToString();
                        }

                        // Each form is a pair of UNION parts. The first part returns the cards of
                        // that form for @idorg, @pertype, @perdate and @idparent. Because its
                        // WHERE tests crd columns, it yields rows only when such cards exist, one
                        // row per card. The NOT EXISTS part adds a single row with null card
                        // columns when none exist. Only IDs 8–12 fetch FORM_TYPE from their main
                        // table. The ID 1 pair matches crd.CODE = @idparent instead of IDPARENT,
                        // so the parent card itself becomes the list row. ORDER BY 1 sorts by ID.
                        selectCommand = @" select 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV2or3_all + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV2or3_all + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV2or3_all + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV2or3_8 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV2or3_8 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV2or3_8 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV2or3_7 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV2or3_7 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV2or3_7 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV3_7_9andAddtTable + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3_7_9andAddtTable + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3_7_9andAddtTable + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE =  " + formESV3_8_9andAddtTable + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3_8_9andAddtTable + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3_8_9andAddtTable + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESV3App33 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3App33 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3App33 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESV3App32 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3App32 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3App32 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESV3App31 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3App31 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3App31 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESV3Addt + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3Addt + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3Addt + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED 
                                            from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESVInfo + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.CODE = @idparent
                                            UNION
                                            SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESVInfo + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESVInfo + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.CODE = @idparent) 
                                            ORDER BY 1";
                    }
                    else if (perdate >= ContibutionFunc.DTContributionFrom01_12)
                    {
                        // This branch runs only when isYrl is false and perdate is from
                        // ContibutionFunc.DTContributionFrom01_12 up to, but not including,
                        // ZMonthPersValidate.Date01_2013, since later dates were taken by the
                        // first branch. Here App31 maps to ID 7 and Addt to ID 6. The codes for
                        // IDs 5 and 3 come from the @tab…_n parameters bound at 504–510, not from
                        // these variables.
                        string formESV3_8_9andAddtTable = 7339.ToString();
                        string formESV3_7_9andAddtTable = 7340.ToString();
                        string formESV2or3_8 = 7341.ToString();
                        string formESV2or3_7 = 7342.ToString();
                        string formESV2or3_all = 7343.ToString();
                        string formESV3Addt = 7337.ToString();                        
                        string formESV3App31 = 7338.ToString();
                        string formESVInfo = 7334.ToString();
                        if (!oldForms && perdate >= ZMonthPersValidate.Date01_2013)
                        {
                            formESV3_8_9andAddtTable = 8952.ToString();
                            formESV3_7_9andAddtTable = 8951.ToString();
                            formESV2or3_8 = 8947.ToString();
                            formESV2or3_7 = 8948.ToString();
                            formESV2or3_all = 8949.ToString();
                            formESV3Addt = 8954.ToString();
                            formESV3App31 = 8953.ToString();
                            formESVInfo = 8957.ToString();
                        }
                        // This query returns nine columns, with no SENDSTT and no CONSOLED, so
                        // callers that read those columns get them only from the first shape. IDs
                        // 5 and 3 have both a card part and a placeholder part. IDs 4 and 2 use
                        // the @tab…_o codes and have only the card part, so they appear only when
                        // such cards already exist. As before, the ID 1 row matches the parent
                        // card through crd.CODE.
                        selectCommand = @" select 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV2or3_all + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV2or3_all + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV2or3_all + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV2or3_8 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV2or3_8 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV2or3_8 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV2or3_7 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV2or3_7 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV2or3_7 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = " + formESV3_7_9andAddtTable + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3_7_9andAddtTable + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3_7_9andAddtTable + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE =  " + formESV3_8_9andAddtTable + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3_8_9andAddtTable + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3_8_9andAddtTable + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESV3App31 + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3App31 + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3App31 + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESV3Addt + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESV3Addt + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESV3Addt + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = @tab2FormCode_n 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = @tab2FormCode_n
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = @tab2FormCode_n
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = @tab2FormCode_o 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = @tab1FormCode_n 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = @tab1FormCode_n
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = @tab1FormCode_n
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = @tab1FormCode_o 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null 
                                            from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = " + formESVInfo + @" 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.CODE = @idparent
                                            UNION
                                            SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = " + formESVInfo + @"
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + formESVInfo + @"
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.CODE = @idparent) ORDER BY 1";
                        // These two codes are bound as parameters and compared with both frm.CODE
                        // and CARD.FORM. They only ever produce rows for existing cards (IDs 2 and
                        // 4), because their UNION parts have no placeholder counterpart.
                        cmd.Parameters.AddWithValue("tab1FormCode_o", 7335);
                        cmd.Parameters.AddWithValue("tab2FormCode_o", 7336);
                        // The _n pair is chosen with the same test as the code overrides at 308.
                        // The pair is 8956 and 8955 when that test holds, and 7662 and 7659
                        // otherwise. ID 5 uses tab2FormCode_n and ID 3 uses tab1FormCode_n.
                        if (!oldForms && perdate >= ZMonthPersValidate.Date01_2013)
                        {
                            cmd.Parameters.AddWithValue("tab1FormCode_n", 8956);
                            cmd.Parameters.AddWithValue("tab2FormCode_n", 8955);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("tab1FormCode_n", 7662);
                            cmd.Parameters.AddWithValue("tab2FormCode_n", 7659);
                        }
                    }
                    else if (perdate >= ContibutionFunc.DTContributionFrom09_11)
                        selectCommand = @" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 7343 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7343
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7343
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 7341 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7341
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7341
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 7342 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7342
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7342
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 7340 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7340
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7340
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 7339 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7339
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7339
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 7338 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7338
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7338
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 7337 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7337
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7337
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 7336 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7336
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7336
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 7335 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7335
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7335
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null 
                                            from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 7334 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.CODE = @idparent
                                            UNION
                                            SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 7334
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7334
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.CODE = @idparent) ORDER BY 1";
                    else
                        selectCommand = @" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 6554 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6554
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6554
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 6552 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6552
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6552
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 6553 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6553
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6553
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 6551 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6551
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6551
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE
                                            where frm.CODE = 6550
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6550
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6550
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 6560 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6560
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6560
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 6559 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6559
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6559
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 6558 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6558
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6558
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                             select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 6557 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.IDPARENT = @idparent
                                            UNION
                                            SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6557
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6557
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.IDPARENT = @idparent)
                                            UNION
                                            select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null 
                                            from ""FORM"" frm 
                                            left join CARD crd on crd.""FORM"" = frm.CODE 
                                            where frm.CODE = 6556 
                                            and crd.IDORG = @idorg 
                                            and crd.PERTYPE = @pertype 
                                            and crd.PERDATE = @perdate 
                                            and crd.CODE = @idparent
                                            UNION
                                            SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                            WHERE frm.CODE = 6556
                                            AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6556
                                                                AND CARD.IDORG = @idorg
                                                                AND CARD.PERTYPE = @pertype
                                                                AND CARD.PERDATE = @perdate
                                                                and CARD.CODE = @idparent) ORDER BY 1";

                    // The two shapes not shown above use fixed codes and no @tab parameters. For
                    // perdate at or after ContibutionFunc.DTContributionFrom09_11, codes 7343,
                    // 7341, 7342, 7340 and 7339 map to IDs 10, 8, 9, 7 and 6 with the
                    // FE0409…FE0405 main tables. Codes 7338 down to 7334 map to IDs 5 down to 1.
                    // Earlier dates use 6554, 6552, 6553, 6551 and 6550 for the same five IDs, and
                    // 6560, 6559, 6558, 6557 and 6556 for IDs 5 to 1. Neither shape has IDs 11 or
                    // 12.
                    cmd.CommandText = selectCommand;
                    // The parent lookup already ran on this same connection. Attaching it here,
                    // after the branch, lets every shape share one command object, whichever
                    // branch built the text.
                    cmd.Connection = conn;
                    // These four parameters are used by every shape. @idparent serves two roles:
                    // it filters child cards by IDPARENT, and it selects the list card by CODE.
                    // Example: with idparent 0, only cards whose IDPARENT is 0 are listed, and the
                    // ID 1 row shows card data only if a card with CODE 0 exists. Otherwise that
                    // row shows the placeholder.
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);
                    try
                    {
                        // Load reads the whole result and builds the columns from the reader's
                        // schema. The table's column count therefore follows the chosen shape:
                        // eleven in the first branch, nine in the others.
                        FbDataReader fbRowReader = cmd.ExecuteReader();
                        datatable.Load(fbRowReader);
                        // A form code that has no row in the FORM table yields no row at all, not
                        // even a placeholder, because both parts of each pair select from FORM.
                        // The returned table can therefore have fewer rows than the IDs listed in
                        // the query.
                        fbRowReader.Close();
                    }
                    catch (FbException ex)
                    {
                        // Only the message of the Firebird error is kept. Callers receive a plain
                        // Exception, so handlers that catch FbException around this method do not
                        // see it.
                        throw new Exception(ex.Message);
                    }
                }
            }
            return datatable;
        }

        /// <summary>
        /// For server connection data adapters
        /// </summary>
        FbDataAdapter _daTab05_MAIN;
        /// <summary>
        /// Each field caches the adapter for one table. It stays null until its accessor first runs
        /// and is set back to null by Dispose, after which the accessor builds a new adapter.
        /// </summary>
        FbDataAdapter _daTab06_MAIN;
        FbDataAdapter _daTab07_MAIN;
        FbDataAdapter _daTab08_MAIN;
        FbDataAdapter _daTab09_MAIN;
        FbDataAdapter _daTab05_TAB1;
        FbDataAdapter _daTab06_TAB1;
        FbDataAdapter _daTab07_TAB1;
        FbDataAdapter _daTab08_TAB1;
        FbDataAdapter _daTab09_TAB1;

        /// <summary>
        /// Data adapters for contribution data access
        /// </summary>
        private FbDataAdapter daTab05_MAIN(FbConnection con)
        {
            // The adapter for FE0405C01_MAIN is created once and kept. Every call then passes the
            // caller's new connection to InitializeDataAdapter, because the connection of the
            // previous call has been disposed by its using block.
            if (_daTab05_MAIN == null)
                _daTab05_MAIN = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab05_MAIN, "SELECT * FROM FE0405C01_MAIN");
            return _daTab05_MAIN;
        }

        /// <summary>
        /// This works the same way as daTab05_MAIN, for FE0406C01_MAIN, and serves
        /// UpdateTab06_MAIN.
        /// </summary>
        private FbDataAdapter daTab06_MAIN(FbConnection con)
        {

            if (_daTab06_MAIN == null)
                _daTab06_MAIN = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab06_MAIN, "SELECT * FROM FE0406C01_MAIN");
            return _daTab06_MAIN;
        }

        /// <summary>
        /// This works the same way for FE0407C01_MAIN. That is the main table joined for ID 10 in
        /// the first two shapes and for ID 8 in the older ones.
        /// </summary>
        private FbDataAdapter daTab07_MAIN(FbConnection con)
        {
            if (_daTab07_MAIN == null)
                _daTab07_MAIN = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab07_MAIN, "SELECT * FROM FE0407C01_MAIN");
            return _daTab07_MAIN;
        }

        /// <summary>
        /// This works the same way for FE0408C01_MAIN and is used only by UpdateTab08_MAIN.
        /// </summary>
        private FbDataAdapter daTab08_MAIN(FbConnection con)
        {
            if (_daTab08_MAIN == null)
                _daTab08_MAIN = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab08_MAIN, "SELECT * FROM FE0408C01_MAIN");
            return _daTab08_MAIN;
        }

        /// <summary>
        /// This works the same way for FE0409C01_MAIN, the main table that supplies FORM_TYPE for
        /// the top row of every shape.
        /// </summary>
        private FbDataAdapter daTab09_MAIN(FbConnection con)
        {
            if (_daTab09_MAIN == null)
                _daTab09_MAIN = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab09_MAIN, "SELECT * FROM FE0409C01_MAIN");
            return _daTab09_MAIN;
        }

        /// <summary>
        /// The adapter for FE0405C01_TAB1 follows the same lazy creation and rebinding as the MAIN
        /// adapters. It is used by UpdateTab05_TAB1 after phantom deletions are removed.
        /// </summary>
        private FbDataAdapter daTab05_TAB1(FbConnection con)
        {
            if (_daTab05_TAB1 == null)
                _daTab05_TAB1 = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab05_TAB1, "SELECT * FROM FE0405C01_TAB1");
            return _daTab05_TAB1;
        }

        /// <summary>
        /// This works the same way for FE0406C01_TAB1.
        /// </summary>
        private FbDataAdapter daTab06_TAB1(FbConnection con)
        {

            if (_daTab06_TAB1 == null)
                _daTab06_TAB1 = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab06_TAB1, "SELECT * FROM FE0406C01_TAB1");
            return _daTab06_TAB1;
        }

        /// <summary>
        /// This works the same way for FE0407C01_TAB1. That is also the table FillNewBSVDoc writes
        /// with its own SQL, outside any adapter.
        /// </summary>
        private FbDataAdapter daTab07_TAB1(FbConnection con)
        {
            if (_daTab07_TAB1 == null)
                _daTab07_TAB1 = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab07_TAB1, "SELECT * FROM FE0407C01_TAB1");
            return _daTab07_TAB1;
        }

        /// <summary>
        /// This works the same way for FE0408C01_TAB1.
        /// </summary>
        private FbDataAdapter daTab08_TAB1(FbConnection con)
        {
            if (_daTab08_TAB1 == null)
                _daTab08_TAB1 = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab08_TAB1, "SELECT * FROM FE0408C01_TAB1");
            return _daTab08_TAB1;
        }

        /// <summary>
        /// This works the same way for FE0409C01_TAB1.
        /// </summary>
        private FbDataAdapter daTab09_TAB1(FbConnection con)
        {
            if (_daTab09_TAB1 == null)
                _daTab09_TAB1 = new FbDataAdapter();
            InitializeDataAdapter(con, ref _daTab09_TAB1, "SELECT * FROM FE0409C01_TAB1");
            return _daTab09_TAB1;
        }


        /// <summary>
        /// An adapter whose SelectCommand is still null has never been set up. This method then
        /// builds its select text once and generates the matching write commands. On later calls it
        /// only moves all four commands onto the new connection. The adapter object itself is never
        /// replaced, so the ref only passes the same instance through.
        /// </summary>
        private void InitializeDataAdapter(FbConnection con, ref FbDataAdapter da, string selectSQL)
        {
            if (da.SelectCommand == null)
            {
                // The SELECT * text lists every column of the table. The command builder derives
                // the INSERT, UPDATE and DELETE column lists and key conditions from this select,
                // so it needs the table to expose key information.
                da.SelectCommand = new FbCommand(selectSQL, con);
                FbCommandBuilder cb = new FbCommandBuilder(da);
                // The generated commands are fetched right away and stored on the adapter. The
                // else branch relies on this: it rebinds all four commands without null checks,
                // which works because this branch always sets them together.
                da.DeleteCommand = cb.GetDeleteCommand();
                da.InsertCommand = cb.GetInsertCommand();
                da.UpdateCommand = cb.GetUpdateCommand();
            }
            else
            {
                // Each Update method disposes its connection when it returns. Without this
                // rebinding, the cached commands would still point at the closed connection from
                // the earlier call when da.Update runs.
                da.SelectCommand.Connection = con;
                da.DeleteCommand.Connection = con;
                da.InsertCommand.Connection = con;
                da.UpdateCommand.Connection = con;
            }
        }

        /// <summary>
        /// Этот код добавил, чтобы можно было задачи для 5,6 форм запускать на основной базе данных (не тестовой).
        /// При этом нужно все запросы на обновление выполнять в общей базе данных.
        /// </summary>
        #region Update forms 5 - 9

        public void UpdateTab05_MAIN(DataTable dt)
        {
            // GetChanges returns null when no row is added, modified or deleted. In that case the
            // method returns without opening a connection or creating the adapter.
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        // The preparation step gets the open connection, the table, the key column
                        // name CODE and a generator name. It runs before the adapter is built or
                        // used, so whatever it does to the rows is in place before any command is
                        // sent.
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0405C01_MAIN_ID");
                        FbDataAdapter da = daTab05_MAIN(con);
                        // Update sends one INSERT, UPDATE or DELETE per changed row, based on its
                        // RowState. By default it then accepts those changes, so the caller's
                        // table holds no pending changes afterwards when every row succeeds.
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    // As at 860, the Firebird error is rethrown as a plain Exception carrying only
                    // its message. Errors from UpdatePrepare that are not FbException pass through
                    // unchanged.
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// This follows the same steps as UpdateTab05_MAIN, with the FE0406C01_MAIN generator and
        /// adapter.
        /// </summary>
        public void UpdateTab06_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0406C01_MAIN_ID");
                        FbDataAdapter da = daTab06_MAIN(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// This follows the same steps for FE0407C01_MAIN, with generator GEN_FE0407C01_MAIN_ID.
        /// </summary>
        public void UpdateTab07_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0407C01_MAIN_ID");
                        FbDataAdapter da = daTab07_MAIN(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// This follows the same steps for FE0408C01_MAIN.
        /// </summary>
        public void UpdateTab08_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0408C01_MAIN_ID");
                        FbDataAdapter da = daTab08_MAIN(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// This follows the same steps for FE0409C01_MAIN.
        /// </summary>
        public void UpdateTab09_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0409C01_MAIN_ID");
                        FbDataAdapter da = daTab09_MAIN(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Unlike the MAIN updates, the TAB1 updates return the table they were given. The same
        /// instance comes back even when it had no changes, so callers can keep using it with the
        /// values it holds after Update.
        /// </summary>
        public DataTable UpdateTab05_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        // Phantom deletions must be removed first. A deleted row with no original
                        // CODE has no key for the generated DELETE to match, and it would
                        // otherwise be sent to the database by da.Update.
                        RemoveFantomDeletedRecords(dt);
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0405C01_TAB1_ID");
                        FbDataAdapter da = daTab05_TAB1(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // The returned reference is the caller's own table, not a copy made by this method.
            return dt;
        }

        /// <summary>
        /// This follows the same steps as UpdateTab05_TAB1, with the FE0406C01_TAB1 generator and
        /// adapter.
        /// </summary>
        public DataTable UpdateTab06_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        RemoveFantomDeletedRecords(dt);
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0406C01_TAB1_ID");
                        FbDataAdapter da = daTab06_TAB1(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;        
        }

        /// <summary>
        /// This follows the same steps for FE0407C01_TAB1.
        /// </summary>
        public DataTable UpdateTab07_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        RemoveFantomDeletedRecords(dt);
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0407C01_TAB1_ID");
                        FbDataAdapter da = daTab07_TAB1(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// This follows the same steps for FE0408C01_TAB1.
        /// </summary>
        public DataTable UpdateTab08_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        RemoveFantomDeletedRecords(dt);
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0408C01_TAB1_ID");
                        FbDataAdapter da = daTab08_TAB1(con);
                        da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// This follows the same steps for FE0409C01_TAB1.
        /// </summary>
        public DataTable UpdateTab09_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        RemoveFantomDeletedRecords(dt);
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FE0409C01_TAB1_ID");
                        FbDataAdapter da = daTab09_TAB1(con);
                        da.Update(dt);
                    }                       
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }
#endregion        
        /// <summary>
        /// Удаляем строки, котоыре фантомно удалились при построении запроса из "рилтаймового" лога.
        /// </summary>
        /// <param name="dt"></param>
        private static void RemoveFantomDeletedRecords(DataTable dt)
        {
            // Rows are gathered first and changed in a second loop. Accepting changes on a deleted
            // row removes it from dt.Rows, and doing that while the foreach is still enumerating
            // the collection would throw.
            List<DataRow> deletedRowsNeedToBeRemove = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                // Only rows in the Deleted state are examined. Added, modified and unchanged rows
                // are left as they are, whatever their CODE.
                if (row.RowState == DataRowState.Deleted)
                {
                    // A deleted row has no current version, so CODE has to be read from its
                    // Original version. The table must have a CODE column, or this indexer throws.
                    object oldValue = row["CODE", DataRowVersion.Original];
                    // Example: a row loaded with CODE null and then deleted is collected here. A
                    // deleted row whose original CODE is 42 is kept, so the adapter sends its
                    // DELETE.
                    if (oldValue == null || oldValue == DBNull.Value)
                        deletedRowsNeedToBeRemove.Add(row);
                }
            }
            foreach (DataRow rowNeedToBeRemove in deletedRowsNeedToBeRemove)
            {
                // Calling AcceptChanges on a Deleted row detaches it from the table. The row
                // disappears from dt, and da.Update never sees it.
                rowNeedToBeRemove.AcceptChanges();
            }
        }

        /// <summary>
        /// Each adapter is disposed if it exists, and its field is cleared. A second call finds
        /// every field null and does nothing. An accessor called after Dispose builds a fresh
        /// adapter.
        /// </summary>
        public void Dispose()
        {
            if (_daTab05_MAIN != null)
                _daTab05_MAIN.Dispose();
            _daTab05_MAIN = null;
            if (_daTab06_MAIN != null)
                _daTab06_MAIN.Dispose();
            _daTab06_MAIN = null;
            if (_daTab07_MAIN != null)
                _daTab07_MAIN.Dispose();
            _daTab07_MAIN = null;
            if (_daTab08_MAIN != null)
                _daTab08_MAIN.Dispose();
            _daTab08_MAIN = null;
            if (_daTab09_MAIN != null)
                _daTab09_MAIN.Dispose();
            _daTab09_MAIN = null;
            if (_daTab05_TAB1 != null)
                _daTab05_TAB1.Dispose();
            _daTab05_TAB1 = null;
            if (_daTab06_TAB1 != null)
                _daTab06_TAB1.Dispose();
            _daTab06_TAB1 = null;
            if (_daTab07_TAB1 != null)
                _daTab07_TAB1.Dispose();
            _daTab07_TAB1 = null;
            if (_daTab08_TAB1 != null)
                _daTab08_TAB1.Dispose();
            _daTab08_TAB1 = null;
            if (_daTab09_TAB1 != null)
                _daTab09_TAB1.Dispose();
            _daTab09_TAB1 = null;
        }
        /// <summary>
        /// This rebuilds the FE0407C01_TAB1 rows of card cardcode from the person records of
        /// organisation idorg that overlap the period dBeg to dEnd. Each matching experience record
        /// becomes one inserted row, numbered from 0. It returns true when at least one row was
        /// found and written. It returns false, leaving the card's existing rows in place, when
        /// none match.
        /// </summary>
        public bool FillNewBSVDoc(long cardcode, long idorg, DateTime dBeg, DateTime dEnd, bool teldanex)
        {
            // res also works as a "first row seen" flag in the loop. It switches to true exactly
            // once, which triggers the delete of the old rows.
            bool res = false;
            // Each result row is one PHYSPERSONSEXP record, so a person with two experience
            // records that overlap the period yields two rows. An experience record is kept when
            // it starts strictly before dEnd and ends strictly after dBeg, or has no end. The
            // person must also be added before dEnd, must not end before dBeg, and must have
            // NOTUSED and SPD null or 0. Rows are sorted by last, first and middle name.
            string selectCommand = @" SELECT UPPER(p.NUM), 
                                             UPPER(p.LASTNAME), 
                                             UPPER(p.FIRSTNAME),
                                             UPPER(p.MIDDLENAME), 
                                             p.UKR_GROMAD, 
                                             p4.NUM NUMEX, 
                                             CASE WHEN 
                                                    COALESCE(pe.DATEBEG, '01.01.1900') > COALESCE(p.DATEADD, '01.01.1900') THEN 
                                                        CASE WHEN COALESCE(pe.DATEBEG, '01.01.1900') > CAST (@pDBeg as DATE) THEN EXTRACT(DAY FROM COALESCE(pe.DATEBEG,CAST (@pDBeg as DATE)))
                                                        ELSE EXTRACT(DAY FROM CAST (@pDBeg as DATE))
                                                        END
                                                 ELSE CASE WHEN COALESCE(p.DATEADD, '01.01.1900') > CAST (@pDBeg as DATE) THEN EXTRACT(DAY FROM COALESCE(p.DATEADD, CAST (@pDBeg as DATE)))
                                                        ELSE EXTRACT(DAY FROM CAST (@pDBeg as DATE))
                                                        END
                                                 END DBEG, 
                                             CASE WHEN 
                                                    COALESCE(pe.DATEEND, CAST (@pDEnd as DATE)) < COALESCE(p.DATEEND, CAST (@pDEnd as DATE)) THEN 
                                                        CASE WHEN COALESCE(pe.DATEEND, '01.01.1900') < CAST (@pDEnd as DATE) THEN EXTRACT(DAY FROM COALESCE(pe.DATEEND,CAST (@pDEnd as DATE)))
                                                        ELSE EXTRACT(DAY FROM CAST (@pDEnd as DATE))
                                                        END
                                                 ELSE CASE WHEN COALESCE(p.DATEEND, '01.01.1900') < CAST (@pDEnd as DATE) THEN EXTRACT(DAY FROM COALESCE(p.DATEEND, CAST (@pDEnd as DATE)))
                                                        ELSE EXTRACT(DAY FROM CAST (@pDEnd as DATE))
                                                        END
                                                 END DEND,
                                             pe.DT_NAK,
                                             pe.NUM_NAK
                                    FROM PHYSPERSONS p
                                    INNER JOIN PHYSPERSONSEXP pe ON (
                                        p.CODE = pe.PERSCODE
                                    AND 
                                        pe.DATEBEG < CAST (@pDEnd as DATE)
                                    AND 
                                        (pe.DATEEND > CAST (@pDBeg as DATE) OR pe.DATEEND IS NULL)
                                    )
                                    INNER JOIN HBPFU04 p4 ON (pe.PFUEXPCODE = p4.CODE)
                                    WHERE 
                                        p.IDORG = @pidorg
                                    AND 
                                        COALESCE(p.DATEADD, CAST (@pDBeg as DATE)) < CAST (@pDEnd as DATE)
                                    AND 
                                        COALESCE(p.DATEEND, CAST (@pDEnd as DATE)) > CAST (@pDBeg as DATE)
                                    AND 
                                        COALESCE(p.NOTUSED,0) = 0
                                    AND 
                                        COALESCE(p.SPD,0) = 0
                                    ORDER BY p.LASTNAME, p.FIRSTNAME, p.MIDDLENAME";
            // The read, the delete and all inserts share one connection and one transaction.
            // Either all of them are committed at 1378, or, if anything throws, the using block
            // ends without reaching the commit.
            using (FbConnection conn = DBConnect.NewConnect())
            using (FbTransaction tx = conn.BeginTransaction())
            {
                // The select runs inside the same transaction as the writes that follow. The
                // delete and inserts are therefore made by that same transaction while the reader
                // is still open.
                using (FbCommand cmd = new FbCommand(selectCommand, conn, tx))
                {
                    // dBeg and dEnd are bound as given and cast to DATE in the SQL, so any time
                    // part of the DateTime values is dropped before the comparisons.
                    cmd.Parameters.AddWithValue("pidorg", idorg);
                    cmd.Parameters.AddWithValue("pDEnd", dEnd);
                    cmd.Parameters.AddWithValue("pDBeg", dBeg);
                    using (FbDataReader reader = cmd.ExecuteReader())
                    {

                        // recno numbers the inserted rows 0, 1, 2 … in the select's name order. It
                        // restarts at 0 on every call because all old rows of the card are deleted
                        // first.
                        int recno = 0;
                        FbCommand cmde = new FbCommand();
                        // The insert command is built once with typed parameters and reused for
                        // every row. Only the values change inside the loop.
                        cmde.CommandText = @" INSERT INTO FE0407C01_TAB1 (CARDCODE, RECNO, NUMIDENT, LN, NM, FTN, UKR_GROMAD, C_PID, START_DT , STOP_DT, DT_NAK, NUM_NAK) 
                                                VALUES(@CARDCODE, @RECNO, @NUMIDENT, @LN, @NM, @FTN, @UKR_GROMAD, @C_PID, @START_DT, @STOP_DT, @DT_NAK, @NUM_NAK)";
                        cmde.Connection = conn;
                        cmde.Transaction = tx;
                        // create a sample parameter  
                        cmde.Parameters.Add("CARDCODE", FbDbType.Integer);
                        // The parameter names must match the @names in the INSERT text, because
                        // the loop sets values through these names.
                        cmde.Parameters.Add("RECNO", FbDbType.Integer);
                        cmde.Parameters.Add("NUMIDENT", FbDbType.VarChar);
                        cmde.Parameters.Add("LN", FbDbType.VarChar);
                        cmde.Parameters.Add("NM", FbDbType.VarChar);
                        cmde.Parameters.Add("FTN", FbDbType.VarChar);
                        cmde.Parameters.Add("UKR_GROMAD", FbDbType.SmallInt);
                        cmde.Parameters.Add("C_PID", FbDbType.VarChar);
                        cmde.Parameters.Add("START_DT", FbDbType.Integer);
                        cmde.Parameters.Add("STOP_DT", FbDbType.Integer);
                        cmde.Parameters.Add("DT_NAK", FbDbType.Date);
                        cmde.Parameters.Add("NUM_NAK", FbDbType.VarChar);


                        try
                        {
                            // When the select returns nothing, the loop body never runs. No delete
                            // is made and res stays false, but the empty transaction is still
                            // committed.
                            while (reader.Read())
                            {
                                // The old rows of the card are deleted only on the first result
                                // row. An empty result therefore never wipes existing data.
                                if (!res)
                                {
                                    res = true;
                                    using (FbCommand cmd1 = new FbCommand(@"DELETE FROM FE0407C01_TAB1 WHERE CARDCODE = @cardcode", conn, tx))
                                    {
                                        cmd1.Parameters.AddWithValue("cardcode", cardcode);
                                        cmd1.ExecuteNonQuery();
                                    }
                                }
                                // Every inserted row carries the same cardcode, so the rows
                                // written by this call all belong to the card whose rows were just
                                // deleted.
                                cmde.Parameters["CARDCODE"].Value = cardcode;
                                cmde.Parameters["RECNO"].Value = recno;
                                // Only when teldanex is set is the identification number passed through
                                // ZMonthPersValidate.FormatINN. Otherwise the upper-cased value is
                                // stored as read.
                                cmde.Parameters["NUMIDENT"].Value = teldanex ? ZMonthPersValidate.FormatINN(reader[0]) : reader[0];
                                // Values are taken by position. Reordering or adding columns in
                                // the select changes what lands in each INSERT column. Columns 1–3
                                // are the upper-cased last, first and middle names.
                                cmde.Parameters["LN"].Value = reader[1];
                                cmde.Parameters["NM"].Value = reader[2];
                                cmde.Parameters["FTN"].Value = reader[3];
                                cmde.Parameters["UKR_GROMAD"].Value = reader[4];
                                // C_PID is filled from NUMEX, the NUM of the HBPFU04 row joined
                                // through the experience record's PFUEXPCODE.
                                cmde.Parameters["C_PID"].Value = reader[5];
                                // START_DT stores only the day-of-month of the latest of
                                // pe.DATEBEG, p.DATEADD and dBeg, with nulls counted as
                                // 01.01.1900. Example: dBeg on day 1, an experience record
                                // starting on day 10 of that month and a null DATEADD. pe.DATEBEG
                                // is later than the null DATEADD and later than dBeg, so the
                                // stored value is 10.
                                cmde.Parameters["START_DT"].Value = reader[6];
                                // STOP_DT stores the day-of-month of the earliest of pe.DATEEND,
                                // p.DATEEND and dEnd, with nulls replaced by dEnd. Example: dEnd
                                // on day 31, p.DATEEND on day 20 and a null pe.DATEEND. The outer
                                // test 31 < 20 fails, so the ELSE branch compares 20 < 31 and
                                // stores 20.
                                cmde.Parameters["STOP_DT"].Value = reader[7];
                                cmde.Parameters["DT_NAK"].Value = reader[8];
                                cmde.Parameters["NUM_NAK"].Value = reader[9];

                                // One insert runs per result row. An insert that fails throws out
                                // of the loop; the finally disposes the command, and the
                                // transaction is never committed.
                                cmde.ExecuteNonQuery();
                                recno += 1;
                            }
                        }
                        finally
                        {
                            // The insert command is disposed on every path, including when a read
                            // or an insert throws.
                            cmde.Dispose();
                            cmde = null;
                        }
                    }                
                }
                // The commit is reached only after the reader and the insert command are closed
                // and every row has been written.
                tx.Commit();
            }
            return res;
        }
        /// <summary>
        /// Возвращает последний уточняющий документ
        /// для обычной формы, если последний дополнительный
        /// для последующей отчетности (5,6,7,8,9) таблица 1, поля 3,4
        /// </summary>
        /// <returns></returns>
        public long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate, bool isAdditional)
        {
            // The method first finds the newest card of the given form for the organisation,
            // period type and date. The card must be unsent and created after crtdate. It then
            // keeps that card only if its children match isAdditional: with isAdditional false, it
            // is kept when no child has FORM_TYPE 5; with isAdditional true, it is kept only when
            // such a child exists. In every other case, including no matching card, it returns 0.
            long res = 0;
            // SENDSTT null and SENDSTT 0 both count as unsent. CRTDATE must be strictly later than
            // crtdate, so a card created at exactly crtdate is not a candidate.
            string selectCommand = @" select CODE from CARD
                                        where IDORG = @idorg and 
                                              PERTYPE = @pertype and 
                                              PERDATE = @perdate and 
                                              ""FORM"" = @form and 
                                              coalesce(SENDSTT, 0) = 0 and 
                                              CRTDATE > @crtdate 
                                        order by CRTDATE ";
            try
            {
                using (FbConnection conn = DBConnect.NewConnect())
                using (FbCommand cmd = new FbCommand(selectCommand, conn))
                {
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("form", form);
                    cmd.Parameters.AddWithValue("crtdate", crtdate);                    
                    // All candidates are loaded into a table only so that the last one can be
                    // picked. The result is sorted by CRTDATE ascending, so the last row is the
                    // newest.
                    FbDataReader fbRowReader = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(fbRowReader);
                    // With no candidate, res stays 0 and the child check is skipped.
                    if (dt.Rows.Count > 0)
                    {
                        // Example: candidates created at three times, in ascending order, with
                        // codes 71, 75 and 80. Card 80 is taken, and only its children are
                        // checked.
                        res = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["CODE"]);
                        // Если следующий документ дополнительный, то этот является обычным уточняющим
                        using (FbCommand cmd1 = new FbCommand())
                        {
                            cmd1.Connection = conn;
                            // A child counts when its own MAIN row, in any of the five
                            // FE0405…FE0409 tables, has FORM_TYPE 5. Children with no MAIN row in
                            // those tables never match.
                            cmd1.CommandText = @"select 1 from CARD c
                                            left join fe0405c01_main e05 on e05.cardcode = c.CODE
                                            left join fe0406c01_main e06 on e06.cardcode = c.CODE
                                            left join fe0407c01_main e07 on e07.cardcode = c.CODE
                                            left join fe0408c01_main e08 on e08.cardcode = c.CODE
                                            left join fe0409c01_main e09 on e09.cardcode = c.CODE
                                            WHERE c.IDPARENT = @IdParent AND
                                            ((e05.FORM_TYPE = 5) or (e06.FORM_TYPE = 5) or (e07.FORM_TYPE = 5) or (e08.FORM_TYPE = 5) or (e09.FORM_TYPE = 5) )";
                            cmd1.Parameters.AddWithValue("IdParent", res);
                            // ExecuteScalar returns null when no child matches, which leads to the
                            // else branch below.
                            object flag = cmd1.ExecuteScalar();
                            if (flag != null && flag != DBNull.Value)
                            {
                                // A FORM_TYPE 5 child exists here. When the caller asks for a
                                // non-additional card, the candidate is rejected and 0 is
                                // returned.
                                if (!isAdditional) res = 0;
                            }
                            else
                            {
                                if (isAdditional) // Если следующий документ обычный, то этот является дополнительным
                                    res = 0;
                            }
                        }
                    }
                                     
                }
            }
            catch (FbException) { throw; }
            // The result is 0 or the code of the newest candidate, as decided by the child check.
            // Firebird errors are rethrown unchanged here, unlike the wrapping done in the other
            // methods.
            return res;
        }
    }
}
