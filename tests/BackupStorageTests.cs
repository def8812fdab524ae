/*
 * Exercises BackupPackagesStorage against a fresh temporary directory for each test instance,
 * which Dispose deletes along with everything in it. Saving numbers packages per receiver starting
 * from 1. The file name is built from the id, a cleaned description and an extension derived from
 * the contents, and the file is renamed when the package is saved again. Temp packages live in a
 * separate tree with their own numbering, receiver 0 is never written, and a save that fails
 * throws and leaves Path unset.
 */
using System;
using System.IO;
using System.Linq;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 11: backup packages kept on disk.
    public class BackupStorageTests : IDisposable
    {
        /// <summary>
        /// A new GUID-named base path for each instance keeps repeated or parallel runs from seeing
        /// each other's files.
        /// </summary>
        private readonly BackupPackagesStorage storage = new BackupPackagesStorage { BasePath = Path.Combine(Path.GetTempPath(), "cfstore-" + Guid.NewGuid().ToString("N")) };

        public void Dispose()
        {
            if (Directory.Exists(storage.BasePath)) Directory.Delete(storage.BasePath, true);
        }

        /// <summary>
        /// Every package made here holds channels and events, so its extension only changes if a
        /// test changes Contents.
        /// </summary>
        private BackupPackage Save(string description, bool isTemp = false, long receiverId = 9)
        {
            var p = new BackupPackage { ReceiverId = receiverId, Description = description, Contents = BackupContents.Channels | BackupContents.Events };
            storage.Save(p, isTemp);
            return p;
        }

        [Fact]
        public void PackagesAreSavedRenamedListedAndRemoved()
        {
            var first = Save("First. one!");
            var second = Save("Second");
            Assert.Equal(1, first.Id);
            Assert.Equal(2, second.Id);
            // The description "First. one!" loses its period and exclamation mark in the file
            // name, which becomes the id, the cleaned text and the cfbs extension.
            Assert.Equal("1.First one.cfbs", Path.GetFileName(first.Path));

            first.Description = "Renamed";
            first.IsLocked = true;
            first.Contents = BackupContents.Schedules;
            storage.Save(first);
            var got = storage.GetPackage(9, 1);
            Assert.Equal("Renamed", got.Description);
            Assert.True(got.IsLocked);
            Assert.Equal(BackupContents.Schedules, got.Contents);
            Assert.Equal(9, got.ReceiverId);
            // Saving again after these changes must replace the old file rather than add a second
            // one, so only one file for id 1 remains.
            Assert.Single(Directory.GetFiles(storage.GetReceiverStoragePath(9)), f => f.Contains("1."));

            Assert.Equal(new long[] { 1, 2 }, storage.GetPackages(9).Select(p => p.Id).OrderBy(i => i));
            Assert.True(storage.PackageExists(9, 2));
            storage.Remove(second);
            Assert.False(storage.PackageExists(9, 2));
            Assert.Null(storage.GetPackage(9, 2));
        }

        [Fact]
        public void TempPackagesStayApartAndReceiverZeroIsNotSaved()
        {
            Save("normal");
            var temp = Save("temp", true);
            // The temp package gets id 1 even though a normal package already holds 1, because
            // temp ids are counted separately.
            Assert.Equal(1, temp.Id);
            Assert.Contains("/Temp/9/", temp.Path);
            Assert.Equal(new[] { "normal" }, storage.GetPackages(9).Select(p => p.Description));
            Assert.Equal(new[] { "temp" }, storage.GetPackages(9, true).Select(p => p.Description));

            // With receiver id 0 nothing is written and Path stays null, and no exception is
            // thrown.
            Assert.Null(Save("none", receiverId: 0).Path);
        }

        [Fact]
        public void AFailedSaveIsReported()
        {
            var p = new BackupPackage { ReceiverId = 9 };
            // A package that carries only a receiver id fails to save with an ArgumentException or
            // a subtype of it.
            Assert.ThrowsAny<ArgumentException>(() => storage.Save(p));
            Assert.Null(p.Path);
        }

        [Fact]
        public void ContentsAndExtensionsMapBothWays()
        {
            // Each of these contents values, including 0 and the all-flags value 255, must come
            // back unchanged from its own extension.
            foreach (var c in new[] { 0, 1, 24, 25, 26, 50, 255 }.Select(i => (BackupContents)i))
                Assert.Equal(c, BackupPackagesStorage.GetBackupContentsFromExtension("." + storage.CreatePackageExtension(c)));
            Assert.Equal("cfbza", storage.CreatePackageExtension((BackupContents)25));
            Assert.Equal("*.cfbc", BackupPackagesStorage.ExpectedFileDescription(BackupContents.Channels));
            // An extension the storage never produces maps to Nothing instead of throwing.
            Assert.Equal(BackupContents.Nothing, BackupPackagesStorage.GetBackupContentsFromExtension(".zip"));
        }
    }
}
