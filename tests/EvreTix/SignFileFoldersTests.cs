using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of files for signing (Signing.UCSignFile) from the main window's menu, through the server's ISignFile
    /// on the PostgreSQL database: opened, it shows the folders' tree (the root with the incoming folder); a folder added
    /// under the root (Додати, its name in the folder dialog) is kept by the server and shown in the tree.
    /// </summary>
    public class SignFileFoldersTests
    {
        private const long Org = 900015300;

        [Fact]
        public void AFolderAddedUnderTheRootIsKeptAndShown()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @org", "org", Org);

            var window = new ReportEditorOpenTests.MainWindow();
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            var server = new global::ZvitPublishedObjects.Server.SignFile();
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(ISignFile))
                .With(typeof(ISignFile), ReportEditorOpenTests.Served(typeof(ISignFile), server));
            var host = new Form();
            var answer = new Timer { Interval = 200 };
            answer.Tick += delegate
            {
                // the folder dialog: its name typed, then OK
                foreach (var dlg in Application.OpenForms.OfType<global::EvreTix.Signing.UCFolderDlg>().ToList())
                {
                    dlg.Controls.OfType<TextBox>().Single().Text = "Договори";
                    dlg.DialogResult = DialogResult.OK;
                }
            };
            try
            {
                // What mnuSignFile's handler runs once CanRunModule allows Sign.
                global::EvreTix.Signing.UCSignFile.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.Signing.UCSignFile>(window.Tabs.Single());
                host.Controls.Add(register);
                host.Show();
                register.RefreshView(); // the main window's refresh of the tab it shows fills the tree
                var tree = (UltraTree)typeof(global::EvreTix.Signing.UCSignFile).GetField("UTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                UltraTreeNode root = Assert.Single(tree.Nodes.Cast<UltraTreeNode>());
                Assert.Equal("-1", Assert.Single(root.Nodes.Cast<UltraTreeNode>()).Key);

                answer.Start();
                typeof(global::EvreTix.Signing.UCSignFile).GetMethod("add_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                answer.Stop();

                SignFileDS.SIGNFILE_FOLDERRow kept = Assert.Single(server.GetSignFileFolders(Org).SIGNFILE_FOLDER.Cast<SignFileDS.SIGNFILE_FOLDERRow>());
                Assert.Equal("Договори", kept.FOLDERNAME);
                Assert.True(kept.IsIDPARENTNull());
                Assert.Equal("Договори", tree.GetNodeByKey(kept.CODE.ToString()).Text);
                Assert.Same(tree.Nodes[0], tree.GetNodeByKey(kept.CODE.ToString()).Parent);
            }
            finally
            {
                answer.Dispose();
                host.Dispose();
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
    
        /// <summary>A file added for signing (Додати запис) that is in no envelope (a plain XML file) is taken as it is:
        /// the register's unwrapping of its layers ends at once instead of going round for ever.</summary>
        [Fact]
        public void APlainFileIsTakenAsItIs()
        {
            var window = new ReportEditorOpenTests.MainWindow();
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(ISignFile))
                .With(typeof(ISignFile), ReportEditorOpenTests.Served(typeof(ISignFile), new global::ZvitPublishedObjects.Server.SignFile()));
            try
            {
                global::EvreTix.Signing.UCSignFile.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.Signing.UCSignFile>(window.Tabs.Single());
                byte[] file = System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><DECLAR/>");
                byte[] taken = null;
                var parse = System.Threading.Tasks.Task.Run(() => taken = register.ParseOpBlock(file, false, out _));
                Assert.True(parse.Wait(10000));
                Assert.Equal(file, taken);
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
