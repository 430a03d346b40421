/*
 * Copies each .dat file under 64 KiB from one existing directory into another, skipping names
 * already present there, and reports the count copied.
 */
namespace ZalreTec
{
    using System;
    using System.IO;
    using System.Reflection;

    internal class FileSystemAccessLayer
    {
        // Methods
        public static bool MoveDataFiles(string oldDir, string newDir, out int movedFilesCount)
        {
            movedFilesCount = 0;
            try
            {
                if (Directory.Exists(oldDir) && Directory.Exists(newDir))
                {
                    foreach (string str in Directory.EnumerateFiles(oldDir))
                    {
                        FileInfo info = new FileInfo(str);
                        // The extension match is case-sensitive, so ".DAT" is skipped, and a file
                        // of exactly 65536 bytes is excluded.
                        if ((info.Extension == ".dat") && (info.Length < 65536L))
                        {
                            // newDir is joined to the name without a separator, so it must already
                            // end with one.
                            if (!File.Exists(newDir + info.Name))
                            {
                                info.CopyTo(newDir + info.Name, false);
                                movedFilesCount++;
                            }
                        }
                    }
                }
                // Also returns true with a zero count when either directory is missing.
                return true;
            }
            catch (IOException exception)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), exception.Message);
            }
            catch (UnauthorizedAccessException exception2)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), exception2.Message);
            }
            catch (Exception exception3)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), exception3);
            }
            // Reached after any caught exception; movedFilesCount still counts files copied before
            // the failure.
            return false;
        }
    }
}
