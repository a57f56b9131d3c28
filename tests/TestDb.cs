using System;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.IO;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// Points the program's database at a file in a folder of the test's own.
    /// </summary>
    static class TestDb
    {
        static void Point()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            LocalDbConfig.FileName = Path.Combine(dir, "d0001sim.sdf");
            LocalDbConfig.ConnectionString = "Data Source=" + LocalDbConfig.FileName;
        }

        /// <summary>An empty database with the staff table and the tables given, made in that order.</summary>
        public static void Use(params Action[] createTables)
        {
            Point();
            new SqlCeEngine(LocalDbConfig.ConnectionString).CreateDatabase();
            StaffTable.CreateTable();
            foreach (var create in createTables) create();
        }

        /// <summary>
        /// The whole database built as the start builds it: LocalDb.CreateDB handed the progress-reporting
        /// BackgroundWorker its code requires; returns the last progress reported.
        /// </summary>
        public static int CreateDb()
        {
            Point();
            int progress = 0;
            using (var worker = new BackgroundWorker { WorkerReportsProgress = true })
            {
                worker.ProgressChanged += (s, e) => progress = e.ProgressPercentage;
                LocalDb.CreateDB(worker);
            }
            return progress;
        }

        /// <summary>The code of the SimMes.SimMesException a check throws (xunit fails the test if none is thrown).</summary>
        public static SimMes.MesCodes Refused(Action check) => Xunit.Assert.Throws<SimMes.SimMesException>(check).Code;
    }
}
