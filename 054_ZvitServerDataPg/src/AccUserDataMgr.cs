/*
 * Reads and writes user, role and organisation access data in PostgreSQL, filling typed tables
 * from ZvitData.AccUserDS. Each method gets its own connection from DBConnect.NewConnect and runs
 * one or two SQL statements. The connection, command and reader are disposed through using blocks,
 * so no state is shared between calls. Queries rename columns with aliases such as RCD as CODE and
 * NAME as LOGIN, so that DataTable.Load fills the typed columns. GetOrgUsersSel and
 * SaveOrgUsersSel work as a pair: the first splits users into linked and unlinked sets for one
 * organisation, and the second replaces that organisation's links with a chosen set.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using static ZvitData.AccUserDS;
using ZvitServerData;

namespace ZvitServerDataPg
{
   /// <summary>
   /// Implements IAccUserData and declares no fields, so one instance can serve any number of
   /// calls.
   /// </summary>
   public class AccUserDataMgr : IAccUserData
   {
      public IUSERDataTable GetAllUsers()
      {
         IUSERDataTable rv = new IUSERDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               // IUSER stores the key as RCD and the login as NAME, and the aliases make Load fill
               // the CODE and LOGIN columns of the typed table.
               cmSel.CommandText = @"select RCD as CODE, NAME as LOGIN, FIO from IUSER order by NAME";

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         return rv;
      } // GetAllUsers

      public ROLESDataTable GetAllRoles()
      {
         ROLESDataTable rv = new ROLESDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               // System and custom roles come back as one result. Union all keeps every row, so a
               // code present in both tables appears twice, and the final order by sorts the
               // combined set by name.
               cmSel.CommandText = @"select CODE, NAME from ROLESYST
                      union all 
                      select CODE, NAME from ROLECUST 
                      order by NAME";

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         return rv;
      } // GetAllRoles

      public ORGDataTable GetAllOrgs()
      {
         ORGDataTable rv = new ORGDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               cmSel.CommandText = @"select CODE, EDRPOU, DEPT, NAME from ORG order by EDRPOU, DEPT";

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         return rv;
      } // GetAllOrgs

      public ROLESDataTable GetUserRoles(long idUser)
      {
         ROLESDataTable rv = new ROLESDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               // Each branch joins RELATIONS_ROLEUSER on the role code. Order by 1 sorts the
               // combined rows by CODE, not by name as GetAllRoles does.
               cmSel.CommandText = @"select RS.CODE, RS.NAME from ROLESYST RS
                      inner join RELATIONS_ROLEUSER RL1 on RL1.IDROLE = RS.CODE
                                                           and RL1.IDUSER = :IDUSER
                      union all 
                      select RC.CODE, RC.NAME from ROLECUST RC
                      inner join RELATIONS_ROLEUSER RL2 on RL2.IDROLE = RC.CODE
                                                           and RL2.IDUSER = :IDUSER
                      order by 1";

               // One named parameter feeds both :IDUSER placeholders in the query.
               cmSel.Parameters.AddWithValue("IDUSER", idUser);

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         return rv;
      } // GetUserRoles

      public ORGDataTable GetUserOrgs(long idUser)
      {
         ORGDataTable rv = new ORGDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               cmSel.CommandText = @"select O.CODE, O.EDRPOU, O.DEPT, O.NAME
                             from ORG O
                             inner join IUSERORG UO on UO.IDORG = O.CODE
                                                       and UO.IDIUSER = :IDUSER
                             order by O.EDRPOU, O.DEPT";

               cmSel.Parameters.AddWithValue("IDUSER", idUser);

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         // A user with no organisation links gets every organisation instead of an empty table, so
         // this method never returns an empty result unless ORG itself is empty.
         if (rv.Count > 0)
            return rv;

         return GetAllOrgs();
      } // GetUserOrgs

      public IUSERDataTable GetRoleUsers(long idRole)
      {
         IUSERDataTable rv = new IUSERDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               // Only users linked to the given role through RELATIONS_ROLEUSER are returned,
               // ordered by login.
               cmSel.CommandText = @"select U.RCD as CODE, U.NAME as LOGIN, U.FIO
                      from IUSER U
                      inner join RELATIONS_ROLEUSER RL on RL.IDUSER = U.RCD
                                                           and RL.IDROLE = :IDROLE
                      order by NAME";

               cmSel.Parameters.AddWithValue("IDROLE", idRole);

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         return rv;
      } // GetRoleUsers

      public IUSERDataTable GetOrgUsers(long idOrg)
      {
         IUSERDataTable rv = new IUSERDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               cmSel.CommandText = @"select U.RCD as CODE, U.NAME as LOGIN, U.FIO
                      from IUSER U
                      inner join IUSERORG UO on UO.IDIUSER = U.RCD
                                                and UO.IDORG = :IDORG
                      order by U.NAME";

               cmSel.Parameters.AddWithValue("IDORG", idOrg);

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  rv.Load(rd);
               }
            }
         }

         return rv;
      } // GetOrgUsers

      /// <summary>
      /// selUsers holds the users already in the organisation; allUsers holds every other user,
      /// ordered by login.
      /// </summary>
      public void GetOrgUsersSel(long idOrg, out IUSERDataTable allUsers, out IUSERDataTable selUsers)
      {
         List<long> userList = new List<long>();

         // The linked users come from GetOrgUsers, which opens its own connection before the one
         // below.
         selUsers = GetOrgUsers(idOrg);

         foreach (IUSERRow uRow in selUsers)
         {
            userList.Add(uRow.CODE);
         }

         // List.BinarySearch below needs ascending order, and without this sort the membership
         // test could miss linked users.
         userList.Sort();

         allUsers = new IUSERDataTable();

         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSel = cnMain.CreateCommand())
            {
               // Unlike the other queries, this one is read row by row so that rows can be
               // filtered before they are added.
               cmSel.CommandText = @"select U.RCD as CODE, U.NAME as LOGIN, U.FIO
                      from IUSER U
                      order by U.NAME";

               using (NpgsqlDataReader rd = cmSel.ExecuteReader())
               {
                  while (rd.Read())
                  {
                     // Column 0 is read as a 64-bit integer to match the long CODE column, and a
                     // null key here would throw.
                     long idUser = rd.GetInt64(0);

                     // A negative result means the user is not yet linked to this organisation, so
                     // only unlinked users go into allUsers. With members 3 and 7, users 3, 5 and
                     // 7 yield just user 5.
                     if (userList.BinarySearch(idUser) < 0)
                     {
                        IUSERRow nRow = allUsers.NewIUSERRow();

                        nRow.CODE = idUser;
                        // Null logins or names are skipped, which leaves those columns unset in
                        // the new row.
                        if (!rd.IsDBNull(1))
                           nRow.LOGIN = rd.GetString(1);
                        if (!rd.IsDBNull(2))
                           nRow.FIO = rd.GetString(2);

                        allUsers.AddIUSERRow(nRow);
                     }
                  }

                  // Marks the added rows as unchanged, so the table is returned with no pending
                  // additions.
                  allUsers.AcceptChanges();
               }
            }
         }
      } // GetOrgUsersSel

      public void SaveOrgUsersSel(long idOrg, IUSERDataTable selUsers)
      {
         // The organisation's links are replaced as a whole. Every IUSERORG row for idOrg is
         // deleted, then one row is inserted per user in selUsers, so an empty selUsers leaves the
         // organisation with no linked users.
         using (NpgsqlConnection cnMain = DBConnect.NewConnect())
         {
            using (NpgsqlCommand cmSave = cnMain.CreateCommand())
            {
               cmSave.CommandText = @"delete from IUSERORG where IDORG = :IDORG";
               cmSave.Parameters.AddWithValue("IDORG", idOrg);
               cmSave.ExecuteNonQuery();

               // The IDORG parameter added for the delete stays on the command and is reused by
               // this insert.
               cmSave.CommandText = @"insert into IUSERORG ( IDORG, IDIUSER )
                      values ( :IDORG, :IDIUSER )";
               // The IDIUSER parameter is created once as bigint, and only its value changes for
               // each row.
               NpgsqlParameter pIDIUSER = cmSave.Parameters.Add("IDIUSER", NpgsqlTypes.NpgsqlDbType.Bigint);

               foreach (IUSERRow uRow in selUsers)
               {
                  pIDIUSER.Value = uRow.CODE;

                  cmSave.ExecuteNonQuery();
               }
            }
         }
      } // SaveOrgUsersSel

   } // AccUserDataMgr
}
