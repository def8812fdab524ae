/*
 * Stores backup packages as files, one directory per receiver under a base path, with a separate
 * Temp tree. Each file name holds the package metadata as "id.description.cfbX", where a trailing
 * ".locked" marks it as locked. Listing and lookup enumerate that directory and parse names back
 * into BackupPackage objects through PackageFromFile. Save creates an empty file for a new
 * package, or renames the existing file so that its name matches changed metadata.
 * CreatePackageExtension encodes the contents value as letters after "cfb", and
 * GetBackupContentsFromExtension decodes them. Path lookups create a missing receiver directory,
 * so reading an unknown receiver yields an empty result rather than an error.
 */
using RENLABEX.CloudFlex.Models.Receivers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace RENLABEX.CloudFlex.Models
{
    public class BackupPackagesStorage : IDisposable
    {
        public string BasePath
        {
            set { this._BasePath = string.IsNullOrEmpty(value) ? "" : value; }
            // A null or empty value falls back to "~/Backups" with "~" replaced by the
            // application's physical root.
            get { return string.IsNullOrEmpty(this._BasePath) ? BASE_PATH.Replace("~", HttpRuntime.AppDomainAppPath) : this._BasePath; }
        }
        private string _BasePath = "";

        protected static readonly string BASE_PATH = "~/Backups";
        protected static readonly string TEMP_SUFFIX = "/Temp";

        #region IDisposable implementation
        /// <summary>
        /// Holds no resources, so a using block around this class only scopes the instance.
        /// </summary>
        public void Dispose() { }
        #endregion

        public List<BackupPackage> GetPackages(Receiver receiver, bool isTemp = false)
        {
            return this.GetPackages(receiver.Id, isTemp);
        }

        public List<BackupPackage> GetPackages(long receiverId, bool isTemp = false)
        {
            List<BackupPackage> r = new List<BackupPackage>();
            List<string> files = new List<string>();
            // A locked file matches both patterns and is listed twice; Distinct below keeps each
            // path once.
            files.AddRange(Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), "*.cfb*", SearchOption.TopDirectoryOnly));
            files.AddRange(Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), "*.cfb*.locked", SearchOption.TopDirectoryOnly));
            foreach (var f in files.Distinct())
            {
                BackupPackage package = PackageFromFile(f);
                // Unparsable names come back null and are dropped, as are files whose parent
                // directory name differs from the requested receiver id.
                if (package != null && package.ReceiverId == receiverId)
                {
                    r.Add(package);
                }
            }

            return r;
        }

        public bool PackageExists(long receiverId, long packageId, bool isTemp = false)
        {
            // For package 7 the patterns match names such as "7.Daily.cfbb" and
            // "7.Daily.cfbb.locked"; the literal dot after the id keeps 7 from matching 17 or 70.
            return Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), packageId.ToString() + ".*.cfb*", SearchOption.TopDirectoryOnly).Count() > 0 ||
                Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), packageId.ToString() + ".*.cfb*.locked", SearchOption.TopDirectoryOnly).Count() > 0;
        }

        public BackupPackage GetPackage(long receiverId, long packageId, bool isTemp = false)
        {
            List<string> files = new List<string>();
            files.AddRange(Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), packageId.ToString() + ".*.cfb*", SearchOption.TopDirectoryOnly));
            files.AddRange(Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), packageId.ToString() + ".*.cfb*.locked", SearchOption.TopDirectoryOnly));
            // Returns the first match found, or null when no file carries that id.
            foreach (var f in files)
            {
                return PackageFromFile(f);
            }
            return null;
        }

        public BackupPackage PackageFromFile(string path)
        {
            if (File.Exists(path))
            {
                FileInfo fi = new FileInfo(path);
                // "7.Daily.cfbb.locked" splits into 7, Daily, cfbb and locked; parts[2] is the
                // contents extension, and a lock is detected from the final extension.
                string[] parts = fi.Name.Split('.');
                if (parts.Length >= 3)
                {
                    bool isLocked = fi.Extension.ToLower() == ".locked";
                    BackupContents contents = GetBackupContentsFromExtension("." + parts[2]);

                    // A non-numeric id or receiver directory name makes Convert throw; it is
                    // swallowed and the method returns null.
                    try
                    {
                        return new BackupPackage()
                        {
                            Id = Convert.ToInt64(parts[0]),
                            Contents = contents,
                            Description = this.UnescapeDescription(parts[1]),
                            CreationTime = fi.CreationTime,
                            ReceiverId = Convert.ToInt64(Path.GetFileName(Path.GetDirectoryName(path))),
                            IsLocked = isLocked,
                            Path = path,
                            Size = fi.Length
                        };
                    }
                    catch (Exception) { }
                }
            }
            return null;
        }

        public string GetReceiverStoragePath(Receiver receiver, bool isTemp = false)
        {
            return this.GetReceiverStoragePath(receiver.Id, isTemp);
        }

        public string GetReceiverStoragePath(long receiverId, bool isTemp = false)
        {
            // Creates the directory as a side effect, which is why ReceiverStorageExists calls
            // ReceiverStorageDirectory directly instead.
            string path = this.ReceiverStorageDirectory(receiverId, isTemp);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public void CreateReceiverStorage(Receiver receiver, bool isTemp = false)
        {
            this.CreateReceiverStorage(receiver.Id, isTemp);
        }

        public void CreateReceiverStorage(long receiverId, bool isTemp = false)
        {
            if (!this.ReceiverStorageExists(receiverId, isTemp))
            {
                Directory.CreateDirectory(this.GetReceiverStoragePath(receiverId, isTemp));
            }
        }

        public void RemoveReceiverStorage(Receiver receiver, bool isTemp = false)
        {
            this.RemoveReceiverStorage(receiver.Id, isTemp);
        }

        public void RemoveReceiverStorage(long receiverId, bool isTemp = false)
        {
            if (this.ReceiverStorageExists(receiverId, isTemp))
            {
                // Recursive delete removes every package of the receiver in the chosen tree only;
                // the Temp tree and the main tree are removed separately.
                Directory.Delete(this.GetReceiverStoragePath(receiverId, isTemp), true);
            }
        }

        public bool ReceiverStorageExists(Receiver receiver, bool isTemp = false)
        {
            return this.ReceiverStorageExists(receiver.Id, isTemp);
        }

        public bool ReceiverStorageExists(long receiverId, bool isTemp = false)
        {
            return Directory.Exists(this.ReceiverStorageDirectory(receiverId, isTemp));
        }

        private string ReceiverStorageDirectory(long receiverId, bool isTemp)
        {
            // With BasePath "D:/b", receiver 5 and isTemp true this gives "D:/b/Temp/5".
            return this.BasePath + (isTemp ? TEMP_SUFFIX : "") + "/" + receiverId.ToString();
        }

        public void Remove(BackupPackage package, bool isTemp = false)
        {
            this.Remove(package.ReceiverId, package.Id, isTemp);
        }

        public void Remove(long receiverId, long packageId, bool isTemp = false)
        {
            // Does nothing when no file with that id exists.
            var package = this.GetPackage(receiverId, packageId, isTemp);
            if (package != null)
            {
                File.Delete(package.Path);
            }
        }

        public string CreatePackageExtension(BackupPackage package)
        {
            return this.CreatePackageExtension(package.Contents);
        }

        public string CreatePackageExtension(BackupContents contents)
        {
            // Encodes the contents value as letters: 0 gives "cfba" and 1 gives "cfbb". Any value
            // that reaches 'z' emits a 'z' (worth 25) and continues, so 25 gives "cfbza" and 30
            // gives "cfbzf".
            string r = "cfb";
            int c = 'a' + (int)contents;
            while (c >= 'z')
            {
                r += "z";
                c -= ('z' - 'a');
            }
            r += ((char)c).ToString();
            return r;
        }

        public static string ExpectedFile(BackupContents contents)
        {
            using (BackupPackagesStorage defaultStorage = new BackupPackagesStorage())
            {
                string ext = defaultStorage.CreatePackageExtension(contents);
                // Yields for example ".cfbb" for contents 1, used as a file-type hint such as in
                // "*.cfbb".
                return string.Format(".{0}", string.IsNullOrEmpty(ext) ? "*" : ext);
            }
        }

        public static string ExpectedFileDescription(BackupContents contents, string fileName = "*")
        {
            return string.Format("{0}{1}", fileName, ExpectedFile(contents));
        }

        public string CreatePackagePath(BackupPackage package, bool isTemp = false)
        {
            // A zero id gets a freshly computed id here that is used only for the path; the
            // package object itself is not updated.
            long id = package.Id == 0 ? this.GetNewPackageId(package.ReceiverId, isTemp) : package.Id;
            string ext = this.CreatePackageExtension(package) + (package.IsLocked ? ".locked" : "");

            // Receiver 5, id 7, description "Daily", contents 1, locked gives
            // ".../5/7.Daily.cfbb.locked".
            return this.GetReceiverStoragePath(package.ReceiverId, isTemp) + "/" + string.Format("{0}.{1}.{2}", id, this.EscapeDescription(package.Description), ext);
        }

        public void Save(BackupPackage package, bool isTemp = false)
        {
            // Packages with a receiver id of zero or less are ignored. An IO error leaves the
            // package at its old path and is passed on to the caller.
            if (package.ReceiverId > 0)
            {
                string oldPath = package.Path;
                try
                {
                    // A missing path, a zero id or no file on disk for the id all mean a new file.
                    // In that case the id is always replaced by the next free one, even if it was
                    // nonzero.
                    if (package.Path == null || package.Id == 0 || !this.PackageExists(package.ReceiverId, package.Id, isTemp))
                    {
                        package.Id = this.GetNewPackageId(package.ReceiverId, isTemp);
                        package.Path = this.CreatePackagePath(package, isTemp);
                        // File.Create returns an open stream; closing it at once releases the
                        // handle so the file can later be moved or written.
                        File.Create(package.Path).Close();
                    }
                    else
                    {
                        // The existing file is renamed so its name reflects any change in
                        // description, contents or lock state.
                        string path = package.Path;
                        package.Path = this.CreatePackagePath(package, isTemp);
                        File.Move(path, package.Path);
                    }
                }
                catch (Exception) { package.Path = oldPath; throw; }
            }
        }

        private long GetNewPackageId(long receiverId, bool isTemp = false)
        {
            long i = 0;
            List<string> files = new List<string>();
            files.AddRange(Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), "*.*.cfb*", SearchOption.TopDirectoryOnly));
            files.AddRange(Directory.EnumerateFiles(this.GetReceiverStoragePath(receiverId, isTemp), "*.*.cfb*.locked", SearchOption.TopDirectoryOnly));
            foreach (var f in files)
            {
                try
                {
                    // Ids are one more than the largest parsable id in the directory: files 3 and
                    // 9 give 10, and an empty directory gives 1. Names whose first segment is not
                    // a number are skipped.
                    long fileId = Convert.ToInt64(Path.GetFileName(f).Split('.')[0]);
                    if (fileId > i) { i = fileId; }
                }
                catch (Exception) { }
            }

            return i + 1;
        }

        private string EscapeDescription(string description)
        {
            // Strips everything except digits, spaces and word characters, which removes dots and
            // keeps the name splittable: "Daily.backup!" becomes "Dailybackup". A null description
            // makes Regex.Replace throw ArgumentNullException.
            Regex pattern = new Regex(@"[^0-9 \w]*");
            return pattern.Replace(description, "");
        }

        private string UnescapeDescription(string description)
        {
            // Returns the text as stored, since stripped characters cannot be recovered.
            return description;
        }

        public static BackupContents GetBackupContentsFromExtension(string ext)
        {
            // Needs ".cfb" plus at least one letter, compared case-sensitively. The value is the
            // sum of each letter minus 'a', so ".cfbzf" gives 25 + 5 = 30; anything else maps to
            // Nothing.
            if (ext.Length >= 5 && ext.Substring(0, 4).Equals(".cfb"))
            {
                int val = 0;
                for (int i = 4; i < ext.Length; i++)
                {
                    val += ext[i] - 'a';
                }
                return (BackupContents)val;
            }
            else
            {
                return BackupContents.Nothing;
            }
        }
    }
}
