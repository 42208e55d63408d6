/*
 * Packs the program's data (ListProducts.xml, License and the Orders, Images and Receipts folders)
 * into a zip file and unpacks one. Export and AutoBackup first copy these into a new folder under
 * the system temp path, named after the current second, then zip that copy with CreateZip. Export
 * deletes the copy afterwards, while AutoBackup keeps its path in TempPath and writes the zip to
 * the Backup folder. Zip and unzip failures come back in a ResponseModel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using NLog;
using MimeNo.Models;

namespace MimeNo.Services
{
    public class Backup
    {
        private static Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The temp copy is removed whatever CreateZip reported; errors while removing it are
        /// ignored.
        /// </summary>
        public static ResponseModel Export(string fileName)
        {
            var path = PrepareAllFilesToTempDirectory();

            var result = CreateZip(fileName, path);

            try
            {
                Directory.Delete(path, true);
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Returns the new folder. Items that do not exist are skipped.
        /// </summary>
        public static string PrepareAllFilesToTempDirectory()
        {
            var path = Path.GetTempPath();
            var date = DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss");
            var tempdir = Path.Combine(path, date);

            Directory.CreateDirectory(tempdir);

            if (File.Exists(Path.Combine(Environment.CurrentDirectory, "ListProducts.xml")))
            {
                File.Copy(Path.Combine(Environment.CurrentDirectory, "ListProducts.xml"), Path.Combine(tempdir, "ListProducts.xml"));
            }
            if (File.Exists(Path.Combine(Environment.CurrentDirectory, "License")))
            {
                File.Copy(Path.Combine(Environment.CurrentDirectory, "License"), Path.Combine(tempdir, "License"));
            }

            if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Orders")))
            {
                CopyAll(new DirectoryInfo(Path.Combine(Environment.CurrentDirectory, "Orders")), new DirectoryInfo(Path.Combine(tempdir, "Orders")));
            }

            if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Images")))
            {
                CopyAll(new DirectoryInfo(Path.Combine(Environment.CurrentDirectory, "Images")), new DirectoryInfo(Path.Combine(tempdir, "Images")));
            }

            if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Receipts")))
            {
                CopyAll(new DirectoryInfo(Path.Combine(Environment.CurrentDirectory, "Receipts")), new DirectoryInfo(Path.Combine(tempdir, "Receipts")));
            }

            return tempdir;
        }

        /// <summary>
        /// Recreates source under target, overwriting files of the same name; target is created if
        /// it is missing.
        /// </summary>
        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            if (Directory.Exists(target.FullName) == false)
            {
                Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into it's new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        /// <summary>
        /// Passing false for includeBaseDirectory puts the folder's contents at the root of the
        /// zip, such as Orders/ and ListProducts.xml. CreateFromDirectory fails if the zip file
        /// already exists; that exception is returned in the response.
        /// </summary>
        public static ResponseModel CreateZip(string pathAndNameOfZipFile, string path)
        {
            var response = new ResponseModel();
            try
            {
                ZipFile.CreateFromDirectory(path, pathAndNameOfZipFile, CompressionLevel.Optimal,false);
                _log.Trace("File Compressed: " + path);
            }
            catch (Exception ee)
            {
                response.IsError = true;
                response.Message = ee.Message;
                response.Exception = ee;
                _log.Trace(ee, "ERROR - Compress Log to Zip File fail: " + ee.Message);
            }

            return response;
        }

        /// <summary>
        /// Writes entries under path, overwriting existing files. Files written before an error
        /// stay in place, and the error is returned in the response.
        /// </summary>
        public static ResponseModel ExtractZip(string zipFileName, string path)
        {
            var response = new ResponseModel();
            try
            {
                _log.Trace("**BEGIN import...");

                // Full form of path with a trailing separator, so the prefix test below does not
                // accept a sibling folder whose name starts with the same text.
                var root = Path.GetFullPath(Path.Combine(path, "."));
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }

                using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(zipFileName))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        var destination = Path.Combine(path, entry.FullName);
                        // Entries that resolve outside path, such as ones with .. parts, are
                        // skipped; the test ignores case.
                        if (!Path.GetFullPath(destination).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // Parent folders are made first because ExtractToFile does not create
                        // them.
                        Directory.CreateDirectory(Path.GetDirectoryName(destination));
                        // A folder entry (an empty folder) only makes its folder.
                        if (entry.Name == "")
                        {
                            continue;
                        }
                        entry.ExtractToFile(destination, true);
                        _log.Trace("Creating " + destination + " successfully.");
                    }
                }

                _log.Trace("**END import...");
            }
            catch (Exception ex)
            {
                response.IsError = true;
                response.Message = ex.Message;
                response.Exception = ex;
                _log.Trace(ex, "ERROR Extract Files " + zipFileName);
            }

            return response;
        }

        /// <summary>
        /// Unlike Export, the temp copy is kept and its path left in TempPath. The zip name takes
        /// its own timestamp, which can differ from the temp folder's by a second.
        /// </summary>
        public static ResponseModel AutoBackup()
        {
            TempPath = PrepareAllFilesToTempDirectory();
            if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Backup")) == false)
            {
                Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "Backup"));
            }
            return CreateZip(Path.Combine(Path.Combine(Environment.CurrentDirectory, "Backup"), "Backup_" + DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss") + ".zip"), TempPath);
        }

        /// <summary>
        /// Set by AutoBackup to the folder of its temp copy.
        /// </summary>
        public static string TempPath { get; set; }
    }
}
