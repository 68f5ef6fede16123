using System;
using System.Configuration;
using System.Data;
using System.IO;
using WBizLogics;

namespace FileManager
{
    /// <summary>
    /// The file store: every stored file is kept under the folder named by the setting "FileStore",
    /// as &lt;FileStore&gt;/&lt;FILE_ID&gt;; FILE_INDEX holds its original name.
    /// </summary>
    public class FileManager
    {
        private Shared.Tools oTools;

        public FileManager(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>The store folder from the settings (created when missing).</summary>
        internal static string StoreFolder()
        {
            string sFolder = ConfigurationManager.AppSettings["FileStore"];
            if (string.IsNullOrWhiteSpace(sFolder))
                throw new ApplicationException("The file store folder is not set (setting FileStore).");
            if (!Directory.Exists(sFolder))
                Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        /// <summary>Where the content of a stored file is kept.</summary>
        internal static string StorePath(int iFileID)
        {
            return Path.Combine(StoreFolder(), iFileID.ToString());
        }

        /// <summary>
        /// The FILE_INDEX row of a stored file, or null with a message when there is none.
        /// </summary>
        internal DataRow GetIndexRow(int iFileID, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT FILE_ID, ORIGINAL_F_NAME, DOC_TYPE, FILE_SIZE FROM FILE_INDEX WHERE FILE_ID=" + iFileID.ToString()) != 1)
                return null;
            if (oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
            {
                sErr = "File " + iFileID.ToString() + " is not in the file store.";
                return null;
            }
            return oDs.Tables[0].Rows[0];
        }

        /// <summary>
        /// Copies stored file iFileID to sTargetPath. iMode 0 overwrites an existing target,
        /// any other value keeps it and fails. Returns 1, or -1 with the reason in sErr.
        /// </summary>
        public int Copy(int iFileID, string sTargetPath, ref string sErr, int iMode)
        {
            try
            {
                if (GetIndexRow(iFileID, ref sErr) == null)
                    return -1;
                string sSource = StorePath(iFileID);
                if (!File.Exists(sSource))
                {
                    sErr = "The content of file " + iFileID.ToString() + " is missing from the file store.";
                    return -1;
                }
                if (File.Exists(sTargetPath))
                {
                    if (iMode != 0)
                    {
                        sErr = "The file " + sTargetPath + " exists already.";
                        return -1;
                    }
                    File.SetAttributes(sTargetPath, FileAttributes.Normal);
                }
                string sFolder = Path.GetDirectoryName(sTargetPath);
                if (!string.IsNullOrEmpty(sFolder) && !Directory.Exists(sFolder))
                    Directory.CreateDirectory(sFolder);
                File.Copy(sSource, sTargetPath, true);
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Puts the file at sSourcePath into the store under a new FILE_ID (from SYS_COUNTERS.NEXT_FILE_ID)
        /// and indexes it. Returns the new id, or -1 with the reason in sErr.
        /// </summary>
        internal int Store(string sSourcePath, int iDocType, ref string sErr)
        {
            try
            {
                if (!File.Exists(sSourcePath))
                {
                    sErr = "The file " + sSourcePath + " does not exist.";
                    return -1;
                }
                int iFileID = -1;
                if (oTools.GetNextID("NEXT_FILE_ID", "SYS_COUNTERS", ref iFileID, ref sErr) != 1 || iFileID < 1)
                    return -1;
                File.Copy(sSourcePath, StorePath(iFileID), true);
                string sDate = string.Empty;
                oTools.GetDate(ref sDate, ref sErr);
                if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql(
                    "INSERT INTO FILE_INDEX(FILE_ID, ORIGINAL_F_NAME, DOC_TYPE, FILE_SIZE, CREATED_BY, CREATED_ON) VALUES ($1, $2, $3, $4, $5, $6::timestamp)",
                    iFileID, Path.GetFileName(sSourcePath), iDocType, new FileInfo(sSourcePath).Length, oTools.LoginName, sDate)) != 1)
                {
                    File.Delete(StorePath(iFileID));
                    return -1;
                }
                return iFileID;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>Replaces the content and name of stored file iFileID by the file at sSourcePath.</summary>
        internal int Replace(int iFileID, string sSourcePath, ref string sErr)
        {
            try
            {
                if (GetIndexRow(iFileID, ref sErr) == null)
                    return -1;
                if (!File.Exists(sSourcePath))
                {
                    sErr = "The file " + sSourcePath + " does not exist.";
                    return -1;
                }
                File.Copy(sSourcePath, StorePath(iFileID), true);
                return CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE FILE_INDEX SET ORIGINAL_F_NAME = $1, FILE_SIZE = $2 WHERE FILE_ID = $3",
                    Path.GetFileName(sSourcePath), new FileInfo(sSourcePath).Length, iFileID));
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>Takes stored file iFileID out of the store and the index.</summary>
        internal int Remove(int iFileID, ref string sErr)
        {
            try
            {
                if (CAccessGateway.Execute(oTools, ref sErr, "DELETE FROM FILE_INDEX WHERE FILE_ID=" + iFileID.ToString()) != 1)
                    return -1;
                string sPath = StorePath(iFileID);
                if (File.Exists(sPath))
                {
                    File.SetAttributes(sPath, FileAttributes.Normal);
                    File.Delete(sPath);
                }
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }
    }
}
