using System;
using DP900Library;

namespace DP900sqlite_202005
{
    static class MyFiles
    {
        /// <summary>
        /// The database of the "Default" connection string (|DataDirectory|) then lives in path,
        /// and its tables are made there.
        /// </summary>
        public static void SetDataBaseFolder(string path)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", path);
            DataAccess.CreateTables();
        }
    }
}
