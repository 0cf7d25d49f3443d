using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The annual personification's register (UCPersonification), as the main window's item mnuPersonification runs it
    /// once the licence allows TELDANEX_P, over the server's IPFU on PostgreSQL: shown (its year the last it offers, 2009)
    /// and activated, it lists the firm's individual data of the year (FINDANI of form 946's cards) and, refreshed, its
    /// packets (FYR_ROZ_MAIN of form 968's cards); an individual data's card out of a packet is deleted with its row, and
    /// a packet is deleted, its individual data taken out of it; a packet's documents are deleted, a ground is added and
    /// an insurance record changed and deleted.
    /// </summary>
    public class PersonificationRegisterTests
    {
        private const long Org = 900000946;

        private static readonly Type View = typeof(global::EvreTix.TELDANEX.Personification.UCPersonification);

        [Fact]
        public void TheFirmsIndividualDataAndPacketsAreListed()
        {
            InRegister((register, window) =>
            {
                var indani = (BindingSource)View.GetField("indaniBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.Equal("ПЕТРЕНКО", ((DataRowView)indani.Cast<object>().Single())["KPU_FAM"]);
                var packs = (DataSet)((BindingSource)View.GetField("packBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register)).DataSource;
                DataRow pack = packs.Tables["dtPack"].Rows.Cast<DataRow>().Single();
                Assert.Equal(3, Convert.ToInt32(pack["ROWSCOUNT"]));
            });
        }

        [Fact]
        public void TheIndividualDataOutOfAPacketAreDeleted()
        {
            InRegister((register, window) =>
            {
                window.Answer = DialogResult.Yes; // the confirmation
                View.GetMethod("del_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // the confirmation, no error
                window.Messages.Clear();
                Assert.Empty(((BindingSource)View.GetField("indaniBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register)).Cast<object>());
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND FORM = 946", "org", Org)));
            });
        }

        [Fact]
        public void APacketIsDeletedAndItsIndividualDataLeaveIt()
        {
            InRegister((register, window) =>
            {
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                tabs.SelectedTab = tabs.Tabs[4]; // the packets
                var packs = (Infragistics.Win.UltraWinGrid.UltraGrid)View.GetField("ugPACK", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                packs.Rows[0].Cells["PACKNUMBER"].Selected = true;
                window.Answer = DialogResult.Yes; // the confirmation
                View.GetMethod("del_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // the confirmation, no error
                window.Messages.Clear();
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND FORM = 968", "org", Org)));
                Assert.Equal(DBNull.Value, ZvData.DB.ExecuteScalarNC("SELECT PN FROM FINDANI WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org));
            }, inPacket: true);
        }

        /// <summary>
        /// The packets' tab as the user opens a packet's label: double clicks on the year's row and on the packet's expand
        /// them, a double click on the label (ЯРЛИК, the third level: the packet's own card, form 968, whose template the
        /// server keeps) opens it in its editor (UCDocEdit, the older view's, in its tab), its view showing the document.
        /// </summary>
        [Fact]
        public void APacketsLabelOpensInItsEditorOnADoubleClick()
        {
            string tmpl = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMPL", "FYR_ROZ.tmpl");
            new global::ZvitPublishedObjects.Server.Reps().SaveOvlFile("FYR_ROZ.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), 968);
            try
            {
                InRegister((register, window) =>
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[4]; // the packets
                    var packs = (Infragistics.Win.UltraWinGrid.UltraGrid)View.GetField("ugPACK", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    MethodInfo doubleClick = typeof(Infragistics.Win.UltraWinGrid.UltraGrid).GetMethod("OnViewCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (int row in new[] { 0, 1, 2 }) // the year, the packet, its label
                    {
                        Application.DoEvents(); // the grid shows the rows expanded
                        doubleClick.Invoke(packs, new object[] { packs, new DataGridViewCellEventArgs(0, row) });
                    }
                    var tab = Assert.IsType<global::EvreTix.UCDocMain>(window.Tabs.Last());
                    Assert.Equal(Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 968", "org", Org)), tab.CurDoc.Doc.FCardCode);
                    var view = (MELVILIA.Designer.Control.ViewVisualDocument)tab.CurDoc.Controls.Find("viewVisualDocument", true).Single();
                    Assert.Same(tab.CurDoc.VisualDoc, view.VisualDocument); // its view shows it
                }, inPacket: true, shown: true);
            }
            finally
            {
                System.IO.File.Delete(tmpl);
            }
        }

        /// <summary>Сформувати пакет (Package.Package_Formating) offers the next packet numbers after the highest the
        /// firm's stored documents of the year hold: the individual data's packet 1 stored, none of the other kinds.</summary>
        [Fact]
        public void ThePacketsNumbersFollowTheStoredOnes()
        {
            InRegister((register, window) =>
            {
                IPFU pfu = new global::ZvitPublishedObjects.Server.PFU();
                Assert.Equal(1, pfu.GetMaxPNFromFINDANI(30, Org));
                Assert.Equal(0, pfu.GetMaxPNFromFFPEN5(30, Org));
            }, inPacket: true);
        }

        /// <summary>
        /// Список осіб (СП) → Додати запис opens the person's card on a new row of the data set's persons (PersonDS), and the
        /// person typed in it is saved on OK through the server's IPersonSpr: the data set lacked the columns the card binds
        /// and reads (CODE first: "CODE is neither a DataColumn nor a DataRelation for table PHYSPERSONS").
        /// </summary>
        [Fact]
        public void APersonAddedOnTheListOfPersonsIsSaved()
        {
            EventHandler fill = null;
            fill = (s, e) =>
            {
                var card = Application.OpenForms.OfType<global::EvreTix.Spr.Persons.PersonEdit>().FirstOrDefault();
                if (card == null || !card.Visible) return;
                Application.Idle -= fill;
                MethodInfo ok = typeof(global::EvreTix.Spr.Persons.PersonEdit).GetMethod("ubtnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                ok.Invoke(card, new object[] { card, EventArgs.Empty }); // the empty field's warning first, as a user meets it
                foreach (var typed in new[] { Tuple.Create("utxtINN", "123456780"), Tuple.Create("utxtLName", "Шевченко"), Tuple.Create("utxtFName", "Тарас") })
                {
                    var box = (Control)typeof(global::EvreTix.Spr.Persons.PersonEdit).GetField(typed.Item1, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                    box.Focus();
                    box.Text = typed.Item2;
                    ((Control)typeof(global::EvreTix.Spr.Persons.PersonEdit).GetField("utxtMName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card)).Focus();
                }
                object sex = typeof(global::EvreTix.Spr.Persons.PersonEdit).GetField("uceSex", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                sex.GetType().GetProperty("SelectedIndex").SetValue(sex, 0);
                ok.Invoke(card, new object[] { card, EventArgs.Empty });
                if (card.Visible) card.DialogResult = DialogResult.Cancel; // not saved: the test fails instead of waiting
            };
            try
            {
                InRegister((register, window) =>
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[1]; // the list of persons
                    Application.Idle += fill;
                    View.GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Equal("Поле \"Ідентифікаційний номер\" обов'язкове для заповнення!", Assert.Single(window.Messages));
                    window.Messages.Clear();
                    Assert.Equal("Шевченко Тарас", ZvData.DB.ExecuteScalarNC("SELECT NAME FROM PHYSPERSONS WHERE IDORG = @org AND NUM = '123456780'", "org", Org));
                });
            }
            finally
            {
                Application.Idle -= fill;
                ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Org);
            }
        }

        /// <summary>
        /// Список підстав (СПП) → Додати запис, its form (FormSPP) cancelled: the new row is dropped without an error (the
        /// form's CancelEdit removed the row and Mono's bindings read it back: "This row has been removed from a table").
        /// </summary>
        [Fact]
        public void AGroundCancelledInItsFormLeavesNoRow()
        {
            EventHandler cancel = null;
            cancel = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormSPP>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= cancel;
                form.DialogResult = DialogResult.Cancel;
            };
            try
            {
                InRegister((register, window) =>
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[2]; // the list of grounds
                    Application.Idle += cancel;
                    View.GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Empty(((BindingSource)View.GetField("sppBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register)).Cast<object>());
                });
            }
            finally
            {
                Application.Idle -= cancel;
            }
        }

        /// <summary>БСВ → Додати запис, its form (FormBSV) cancelled: the new line is dropped without an error ("This row has
        /// been removed from a table", as FormSPP's was).</summary>
        [Fact]
        public void AnInsuranceRecordCancelledInItsFormLeavesNoRow()
        {
            EventHandler cancel = null;
            cancel = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormBSV>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= cancel;
                form.DialogResult = DialogResult.Cancel;
            };
            try
            {
                InRegister((register, window) =>
                {
                    Application.Idle += cancel;
                    View.GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Equal("ПЕТРЕНКО", ((DataRowView)((BindingSource)View.GetField("bsvBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register)).Cast<object>().Single())["KPU_FAM"]);
                }, bsv: true);
            }
            finally
            {
                Application.Idle -= cancel;
            }
        }

        /// <summary>БСВ → Додати запис, the law's picker: the year's grounds come under the names the form reads from the
        /// picked one (result["NUM"]; PostgreSQL named them in lower case and the pick ended the station).</summary>
        [Fact]
        public void TheInsuranceRecordsGroundsAreOfferedUnderTheNamesItsFormReads()
        {
            DataTable grounds = new global::ZvitPublishedObjects.Server.PFU().GetFSPP_SRCByType(Org, 2009, new System.Collections.Generic.List<int> { 3 });
            Assert.Equal(new[] { "CODE", "NUM", "NAME", "POSZAK" }, grounds.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
        }

        /// <summary>Видалити документи пачки on the individual data's tab: the packet of the selected row's number goes
        /// (its description's card, DeleteYrlDoc) and the individual data leave it.</summary>
        [Fact]
        public void APacketsDocumentsAreDeleted()
        {
            InRegister((register, window) =>
            {
                var indani = (Infragistics.Win.UltraWinGrid.UltraGrid)View.GetField("ugIndani", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                indani.Rows[0].Cells["PN"].Selected = true;
                View.GetMethod("rem_pn_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // documents deleted
                window.Messages.Clear();
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND FORM = 968", "org", Org)));
                Assert.Equal(DBNull.Value, ZvData.DB.ExecuteScalarNC("SELECT PN FROM FINDANI WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org));
            }, inPacket: true);
        }

        /// <summary>Оновити системні поля on the individual data's tab: each listed card's individual data take the system
        /// fields as they stand (UpdateSysFields): here the year of the card's period.</summary>
        [Fact]
        public void TheIndividualDatasSystemFieldsAreRenewed()
        {
            InRegister((register, window) =>
            {
                View.GetMethod("refresh_sysfld_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // renewed
                window.Messages.Clear();
                Assert.Equal(2009, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT REP_NYEAR FROM FINDANI WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org)));
            });
        }

        /// <summary>Імпорт's last step (TELDANEXFunc.ConvertFSPPTAB1ToSRC): the grounds of the year's insurance records go to
        /// the source (FSPP_SRC) and the records of no packet are deleted; on PostgreSQL the packets' numbers (text) were
        /// compared with an integer.</summary>
        [Fact]
        public void TheImportedGroundsGoToTheSourceAndTheRecordsOfNoPacketAreDeleted()
        {
            InRegister((register, window) =>
            {
                ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (899, 'FSPP', 'FSPP', 'Страховий стаж', 0)");
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) VALUES (@org, 899, 30, @date, @date)", "org", Org, "date", new DateTime(2009, 12, 1));
                ZvData.DB.ExecuteNC("INSERT INTO FSPP_MAIN (CARDCODE, PN) SELECT CODE, 2 FROM CARD WHERE IDORG = @org AND FORM = 899", "org", Org);
                IPFU pfu = (IPFU)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPFU));
                pfu.UpdateFSPP_SRC(Org, 30, new DateTime(2009, 12, 1));
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND FORM = 899", "org", Org)));
            });
        }

        /// <summary>Сформувати пакет, its start numbers confirmed and the writing to disk declined: the individual data out of
        /// a packet take the next packet's number and the packet's label (form 968, its FYR_ROZ_MAIN) is made.</summary>
        [Fact]
        public void APacketIsFormedOfTheIndividualData()
        {
            EventHandler confirm = null;
            confirm = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Package.TELDANEXStartNum>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= confirm;
                form.DialogResult = DialogResult.OK;
            };
            try
            {
                InRegister((register, window) =>
                {
                    ZvData.DB.ExecuteNC("UPDATE CARD SET STATUS = 1 WHERE IDORG = @org AND FORM = 946", "org", Org); // a filled document
                    window.Answer = DialogResult.No; // not written to disk
                    Application.Idle += confirm;
                    View.GetMethod("form_pack_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.StartsWith("Сформовано", Assert.Single(window.Messages));
                    window.Messages.Clear();
                    Assert.Equal(1, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT PN FROM FINDANI WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org)));
                    Assert.Equal("1", ZvData.DB.ExecuteScalarNC("SELECT f.NUM_REG FROM FYR_ROZ_MAIN f JOIN CARD c ON c.CODE = f.CARDCODE WHERE c.IDORG = @org AND f.IDFORM = 946", "org", Org));
                });
            }
            finally
            {
                Application.Idle -= confirm;
            }
        }

        /// <summary>Сформувати пакет of a ground of the year (FSPP_SRC, A2-A7 filled): its line goes to the packet's card of
        /// form 899 (FSPP_TAB1, its CODE from GEN_FSPP_TAB1_ID, which PostgreSQL lacked: "relation does not exist").</summary>
        [Fact]
        public void APacketIsFormedOfTheGrounds()
        {
            var grounds = new global::ZvitData.PFUDS.FSPP_SRCDataTable();
            grounds.Rows.Add(DBNull.Value, Org, 2009, DBNull.Value, "001", "001", "1", "1", new DateTime(2009, 3, 1), new DateTime(2009, 5, 1), "Довідка", 1);
            EventHandler confirm = null;
            confirm = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Package.TELDANEXStartNum>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= confirm;
                form.DialogResult = DialogResult.OK;
            };
            try
            {
                InRegister((register, window) =>
                {
                    ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (899, 'FSPP', 'FSPP', 'Страховий стаж', 0)");
                    new global::ZvitPublishedObjects.Server.PFU().UpdateFSPP_SRC(grounds); // as Додати запис saves it
                    ZvData.DB.ExecuteNC("UPDATE CARD SET STATUS = 1 WHERE IDORG = @org AND FORM = 946", "org", Org); // a filled document
                    window.Answer = DialogResult.No; // not written to disk
                    Application.Idle += confirm;
                    View.GetMethod("form_pack_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.StartsWith("Сформовано", Assert.Single(window.Messages));
                    window.Messages.Clear();
                    Assert.Equal("001", ZvData.DB.ExecuteScalarNC("SELECT t.TAB1_A2 FROM FSPP_TAB1 t JOIN CARD c ON c.CODE = t.CARDCODE WHERE c.IDORG = @org AND c.FORM = 899", "org", Org));
                });
            }
            finally
            {
                Application.Idle -= confirm;
            }
        }

        /// <summary>Список підстав (СПП) → Додати запис, its form (FormSPP) confirmed: the ground is saved (FSPP_SRC) and listed.</summary>
        [Fact]
        public void AGroundAddedInItsFormIsSaved()
        {
            EventHandler fill = null;
            fill = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormSPP>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= fill;
                var row = (DataRowView)((BindingSource)typeof(global::EvreTix.TELDANEX.Personification.FormSPP).GetField("sppBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Current;
                row["TAB1_A2"] = "ЗУ1058";
                row["TAB1_A3"] = "60";
                form.DialogResult = DialogResult.OK;
            };
            try
            {
                InRegister((register, window) =>
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[2]; // the list of grounds
                    Application.Idle += fill;
                    View.GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Equal("60", ZvData.DB.ExecuteScalarNC("SELECT TAB1_A3 FROM FSPP_SRC WHERE IDORG = @org AND REPYEAR = 2009", "org", Org));
                    Assert.Equal("ЗУ1058", ((DataRowView)((BindingSource)View.GetField("sppBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register)).Cast<object>().Single())["TAB1_A2"]);
                });
            }
            finally
            {
                Application.Idle -= fill;
            }
        }

        /// <summary>Список підстав (СПП) → Змінити запис, its confirmation changed and OK: the ground is saved (its form refused
        /// it as a copy of itself, "Даний запис вже існує").</summary>
        [Fact]
        public void AGroundChangedInItsFormIsSaved()
        {
            var grounds = new global::ZvitData.PFUDS.FSPP_SRCDataTable();
            DataRow ground = grounds.NewRow();
            ground.ItemArray = new object[] { DBNull.Value, Org, 2009, DBNull.Value, "001", "001", "1", "1", new DateTime(2009, 3, 1), new DateTime(2009, 5, 1), "Довідка", 1 };
            grounds.Rows.Add(ground);
            EventHandler change = null;
            change = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormSPP>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= change;
                ((DataRowView)((BindingSource)typeof(global::EvreTix.TELDANEX.Personification.FormSPP).GetField("sppBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Current)["TAB1_A8"] = "Довідка змінена";
                typeof(global::EvreTix.TELDANEX.Personification.FormSPP).GetMethod("ubtnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                if (form.DialogResult != DialogResult.OK) form.DialogResult = DialogResult.Cancel; // refused: the test fails instead of waiting
            };
            try
            {
                InRegister((register, window) =>
                {
                    new global::ZvitPublishedObjects.Server.PFU().UpdateFSPP_SRC(grounds); // as Додати запис saves it
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[2]; // the list of grounds
                    View.GetMethod("UpdateSpp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, null); // the tab's list
                    Application.Idle += change;
                    View.GetMethod("edit_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Empty(window.Messages);
                    Assert.Equal("Довідка змінена", ZvData.DB.ExecuteScalarNC("SELECT TAB1_A8 FROM FSPP_SRC WHERE IDORG = @org", "org", Org));
                });
            }
            finally
            {
                Application.Idle -= change;
            }
        }

        /// <summary>Список підстав (СПП) → Видалити запис with two grounds selected, the current one free and the other in a
        /// packet: the packet's lock is told and neither is deleted (only the current one's was checked).</summary>
        [Fact]
        public void AGroundInAPacketSelectedBesideTheCurrentOneIsNotDeleted()
        {
            InRegister((register, window) =>
            {
                foreach (string pn in new[] { "NULL", "1" })
                    ZvData.DB.ExecuteNC("INSERT INTO FSPP_SRC (IDORG, REPYEAR, PN, TAB1_A2, TAB1_A3, TAB1_A8) VALUES (@org, 2009, " + pn + ", 'ЗУ1058', '60', 'Довідка')", "org", Org);
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                tabs.SelectedTab = tabs.Tabs[2]; // the list of grounds
                View.GetMethod("UpdateSpp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, null); // the tab's list
                var spp = (BindingSource)View.GetField("sppBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                spp.Position = spp.Cast<DataRowView>().ToList().FindIndex(r => r["PN"] == DBNull.Value); // the free one current
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)View.GetField("ugSPP", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Rows)
                    row.Cells["TAB1_A2"].Selected = true;
                window.Answer = DialogResult.Yes; // the confirmation
                View.GetMethod("del_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Equal("Запис сформовано в пачку, його неможливо видалити", window.Messages.Last());
                window.Messages.Clear();
                Assert.Equal(2L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FSPP_SRC WHERE IDORG = @org", "org", Org)));
            });
        }

        /// <summary>БСВ → Змінити запис: the record's header is read (GetFFPEN6_MAINByCode) and the line changed in its form (FormBSV) is saved.</summary>
        [Fact]
        public void AnInsuranceRecordIsChanged()
        {
            EventHandler change = null;
            change = (s, e) =>
            {
                var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormBSV>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= change;
                ((DataRowView)((BindingSource)typeof(global::EvreTix.TELDANEX.Personification.FormBSV).GetField("bsvBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Current)["KPU_FAM"] = "ІВАНЕНКО";
                form.DialogResult = DialogResult.OK;
            };
            try
            {
                InRegister((register, window) =>
                {
                    Application.Idle += change;
                    View.GetMethod("edit_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Equal("ІВАНЕНКО", ZvData.DB.ExecuteScalarNC("SELECT KPU_FAM FROM FFPEN6_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org));
                }, bsv: true);
            }
            finally
            {
                Application.Idle -= change;
            }
        }

        /// <summary>БСВ → Видалити запис: the line goes, and its form 6 (its header and card, DeleteFFPEN6_mainByCardCode) with it;
        /// a line added after it is saved.</summary>
        [Fact]
        public void AnInsuranceRecordIsDeletedWithItsForm()
        {
            InRegister((register, window) =>
            {
                window.Answer = DialogResult.Yes; // the confirmation
                View.GetMethod("del_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // the confirmation, no error
                window.Messages.Clear();
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND FORM = 948", "org", Org)));
                // then Додати запис, its form confirmed: the new line is saved (the deleted one, still in the list, was
                // sent again: "Concurrency violation: the DeleteCommand affected 0 of the expected 1 records")
                EventHandler add = null;
                add = (s, e) =>
                {
                    var form = Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormBSV>().FirstOrDefault();
                    if (form == null || !form.Visible) return;
                    Application.Idle -= add;
                    ((DataRowView)((BindingSource)typeof(global::EvreTix.TELDANEX.Personification.FormBSV).GetField("bsvBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Current)["KPU_FAM"] = "ІВАНЕНКО";
                    form.DialogResult = DialogResult.OK;
                };
                Application.Idle += add;
                try { View.GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null }); }
                finally { Application.Idle -= add; }
                Assert.Empty(window.Messages);
                Assert.Equal("ІВАНЕНКО", ZvData.DB.ExecuteScalarNC("SELECT KPU_FAM FROM FFPEN6_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org));
            }, bsv: true);
        }

        /// <summary>The server's object given its arguments by value, as the remoting gives them (a table sent is a copy).</summary>
        private sealed class ByValue : System.Runtime.Remoting.Proxies.RealProxy
        {
            private readonly object _Target;
            public ByValue(Type t, object target) : base(t) { _Target = target; }
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                object[] args = call.Args.Select(a => a is DataTable ? ((DataTable)a).Copy() : a).ToArray();
                try { return new System.Runtime.Remoting.Messaging.ReturnMessage(call.MethodBase.Invoke(_Target, args), args, args.Length, call.LogicalCallContext, call); }
                catch (TargetInvocationException e) { return new System.Runtime.Remoting.Messaging.ReturnMessage(e.InnerException, call); }
            }
        }

        /// <summary>
        /// What mnuPersonification's handler runs once CanRunModule allows TELDANEX_P, shown and refreshed (inPacket: the
        /// individual data in the packet, number 1; shown: in a window, as the user sees it; bsv: an insurance record of
        /// form 6 of the first kind, its tab shown); all undone after.
        /// </summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.Personification.UCPersonification, ReportEditorOpenTests.MainWindow> job, bool inPacket = false, bool shown = false, bool bsv = false)
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (946, 899)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (946, 'INDANI', 'INDANI', 'Індивідуальні відомості', 0)"); // the packet's label (968) as shipped
                foreach (int form in new[] { 946, 968 }) // the cards of the year (the register's period type 30)
                    db.Execute(con, "INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) VALUES (@org, @form, 30, @date, @date)",
                        "org", Org, "form", form, "date", new DateTime(2009, 12, 1));
                db.Execute(con, "INSERT INTO FINDANI (CARDCODE, KPU_INN, KPU_FAM) SELECT CODE, '2345678901', 'ПЕТРЕНКО' FROM CARD WHERE IDORG = @org AND FORM = 946", "org", Org);
                db.Execute(con, "INSERT INTO FYR_ROZ_MAIN (CARDCODE, NUM_REG, N5, N6, FORMDATE, FILENAME) SELECT CODE, '1', '3', '1', '20100115120000', 'PACK.ZIP' FROM CARD"
                    + " WHERE IDORG = @org AND FORM = 968", "org", Org);
                if (inPacket)
                {
                    db.Execute(con, "UPDATE FINDANI SET PN = 1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "UPDATE FYR_ROZ_MAIN SET IDFORM = 946 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                }
                if (bsv)
                {
                    db.Execute(con, "INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) VALUES (@org, 948, 30, @date, @date)", "org", Org, "date", new DateTime(2009, 12, 1));
                    db.Execute(con, "INSERT INTO FFPEN6_MAIN (CARDCODE, K1) SELECT CODE, 'X' FROM CARD WHERE IDORG = @org AND FORM = 948", "org", Org);
                    db.Execute(con, "INSERT INTO FFPEN6_TAB1 (CARDCODE, KPU_FAM) SELECT CODE, 'ПЕТРЕНКО' FROM CARD WHERE IDORG = @org AND FORM = 948", "org", Org);
                }
            }

            DateTime workBeg = Globals.WorkDateBeg;
            Globals.WorkDateBeg = new DateTime(2009, 1, 1); // the firm's work starts in the year: the years offered 2008 and 2009
            var host = new Form();
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IPFU), typeof(IPersonSpr),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IMonthPers))
                .With(typeof(IMonthPers), ReportEditorOpenTests.Served(typeof(IMonthPers), new global::ZvitPublishedObjects.Server.MonthPers()))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                .With(typeof(IPFU), new ByValue(typeof(IPFU), ReportEditorOpenTests.Served(typeof(IPFU), new global::ZvitPublishedObjects.Server.PFU())).GetTransparentProxy())
                .With(typeof(IPersonSpr), ReportEditorOpenTests.Served(typeof(IPersonSpr), new global::ZvitPublishedObjects.Server.PersonSpr()))))
            try
            {
                global::EvreTix.TELDANEX.Personification.UCPersonification.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Personification.UCPersonification>(run.Window.Tabs.Single());
                if (shown)
                {
                    host.Controls.Add(register);
                    host.Show(); // its Load
                }
                else
                    View.GetMethod("UCPersonification_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { register, EventArgs.Empty }); // shown
                if (bsv)
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)View.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[3]; // БСВ
                }
                register.UpdateMenu(); // the main window's activation of the tab
                register.RefreshView();
                job(register, run.Window);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                foreach (Control tab in run.Window.Tabs)
                    tab.Dispose();
                host.Dispose();
                Globals.WorkDateBeg = workBeg;
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM FINDANI WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "DELETE FROM FYR_ROZ_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "DELETE FROM FFPEN6_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "DELETE FROM FFPEN6_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "DELETE FROM FSPP_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "DELETE FROM FSPP_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                    db.Execute(con, "DELETE FROM FSPP_SRC WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (946, 899)");
                }
            }
        }
    }
}
