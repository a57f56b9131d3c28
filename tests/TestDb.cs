using System;
using System.Data.SqlServerCe;
using System.IO;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// Points the program's database at an empty file in a folder of the test's own.
    /// </summary>
    static class TestDb
    {
        public static void Use()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            LocalDbConfig.FileName = Path.Combine(dir, "d0001sim.sdf");
            LocalDbConfig.ConnectionString = "Data Source=" + LocalDbConfig.FileName;
            new SqlCeEngine(LocalDbConfig.ConnectionString).CreateDatabase();
        }
    }
}
