using System;
using System.IO;
using System.Linq;

namespace BELTELIO.Service
{
    internal class ProcessLocal : BaseProcess
    {
        /// <summary>
        /// Deletes the file.
        /// </summary>
        /// <param name="localFileName">Name of the local file.</param>
        /// <returns></returns>
        public bool DeleteFile(string localFileName)
        {
            ProcessBegin();
            try
            {
                File.Delete(localFileName);
            }
            catch (Exception)
            {
                throw;
            }
            ProcessEnd();
            return true;
        }

        /// <summary>
        /// Gets the size of the file.
        /// </summary>
        /// <param name="localFileName">Name of the local file.</param>
        /// <returns></returns>
        public long? GetFileSize(string localFileName)
        {
            ProcessBegin();
            long? rv = null;

            try
            {
                var fi = new FileInfo(localFileName);
                rv = fi.Length;
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception)
            {
                throw;
            }
            ProcessEnd();

            return rv;
        }

        /// <summary>
        /// Purges the old files.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <param name="daysOld">The days old.</param>
        /// <returns></returns>
        public int? PurgeOldFiles(string path, string searchPattern, double daysOld)
        {
            int? deleted = null;
            try
            {
                var purgeDate = DateTime.Now.AddDays(daysOld * -1);

                var di = new DirectoryInfo(path);
                var fis = di.GetFiles(searchPattern, SearchOption.TopDirectoryOnly);

                var deleteMeFiles = fis.Where(fi => fi.LastWriteTime.Date <= purgeDate.Date);

                foreach (var deleteMeFile in deleteMeFiles)
                {
                    DeleteFile(deleteMeFile.FullName);
                }

                deleted = deleteMeFiles.Count();
            }
            catch (Exception)
            {
                throw;
            }
            ProcessEnd();

            return deleted;
        }
    }
}
