/*
 * Checks the per-user settings store by writing settings and reading them back. The constructor
 * switches Globals.UserID to an id of the test's own, and Dispose deletes that id's settings
 * folder before putting the saved id back. One test saves a named config key by key and reads it
 * back, whole and one value at a time. The other saves a BackupConfig and checks what a fresh
 * instance reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Backup;
using ZvitClientInterface.Client;

namespace Tests.ZvitClientInterface
{
    public class UserConfigTests : IDisposable
    {
        /// <summary>
        /// Taken when the instance is built, before the constructor body replaces Globals.UserID,
        /// so Dispose can restore the process's own id.
        /// </summary>
        private readonly long _SavedUserId = Globals.UserID;

        /// <summary>
        /// Unary minus binds tighter than &amp;, so the id is the negated tick count kept to its
        /// low 31 bits and is never negative; a tick count of 5 gives -5, whose low 31 bits are
        /// 2147483643.
        /// </summary>
        public UserConfigTests()
        {
            // A user of its own, so that the test's settings stay apart from any real ones.
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF;
        }

        public void Dispose()
        {
            // The path is built from Globals.UserID, so it has to be taken before the id is
            // restored; the delete is recursive because the folder holds the saved files.
            string dir = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Globals.UserID = _SavedUserId;
        }

        [Fact]
        public void SavedSettingsComeBackByNameAndMissingKeysReadAsAbsent()
        {
            // The '|' and ':' in the name make the round trip cover names that hold these
            // characters.
            string name = "Form|Layout:1";
            Assert.False(UserConfig.IsConfigExists(name));
            Dictionary<string, string> config = UserConfig.GetConfig(name);
            UserConfig.SetParam(config, "width", 120);
            UserConfig.SetParam(config, "visible", true);
            UserConfig.SaveConfig(name, config);

            Dictionary<string, string> read = UserConfig.GetConfig(name);
            string value;
            Assert.True(UserConfig.GetParam(read, "width", out value));
            Assert.Equal("120", value);
            Assert.True(UserConfig.GetParam(read, "visible", out value) && bool.Parse(value));
            // A key that was never set reads as false and leaves the out value null.
            Assert.False(UserConfig.GetParam(read, "height", out value));
            Assert.Null(value);

            // Writes one key into the saved config by name; the later read of width shows the
            // earlier keys are kept beside it.
            UserConfig.SetConfigValue(name, "height", "40");
            Assert.True(UserConfig.GetConfigValue(name, "height", out value));
            Assert.Equal("40", value);
            Assert.True(UserConfig.GetConfigValue(name, "width", out value));
        }

        [Fact]
        public void BackupSettingsKeepTheCountOfCopiesUnderBothNames()
        {
            BackupConfig config = new BackupConfig();
            config.EnableChoose = true;
            config.BackupDir = "/tmp/backups";
            config.CreateOnFirmExitExtend = CreateOnExitEx.AFTER_CLOSE_DOC;
            config.StoreOnlyOfFiles = 5;
            config.Save();

            BackupConfig read = new BackupConfig();
            Assert.True(read.EnableChoose);
            Assert.Equal("/tmp/backups", read.BackupDir);
            Assert.Equal(CreateOnExitEx.AFTER_CLOSE_DOC, read.CreateOnFirmExitExtend);
            // Written through StoreOnlyOfFiles and read through CountStore, so both properties
            // must map to the same stored count.
            Assert.Equal(5, read.CountStore);
        }
    }
}
