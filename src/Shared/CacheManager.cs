using System;
using System.Data;

namespace Shared
{
    /// <summary>
    /// Versions of the data the clients cache (CACHE_VERSION: CACHE_NAME, VERSION_NO). A client
    /// whose copy is older than the stored version reloads it.
    /// </summary>
    public class CacheManager
    {
        private Tools oTools;

        public CacheManager(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>Raises the version of the named cache (the row is added at version 1). 1, or -1 with the error.</summary>
        public int UpdateCacheVersion(string sCacheName, ref string rsMessage)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("WITH U AS (UPDATE CACHE_VERSION SET VERSION_NO = VERSION_NO + 1 WHERE CACHE_NAME = $1 RETURNING 1) "
                + "INSERT INTO CACHE_VERSION (CACHE_NAME, VERSION_NO) SELECT $1, 1 WHERE NOT EXISTS (SELECT 1 FROM U)",
                ref oRows, ref sErr, (sCacheName ?? string.Empty).Trim()) != 1)
            {
                rsMessage = sErr;
                return -1;
            }
            return 1;
        }
    }
}
