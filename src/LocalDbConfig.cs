/*
 * Locates the local SQL Server Compact database under the shared application folder, decides at
 * startup whether it must be built, and builds it. CheckDB opens the file, confirms the
 * stblDBVersion table exists and enforces a 14-day trial from the date DbVersionTable records,
 * deleting the file when either check fails; a true result means the database must be built.
 * CreateDB then creates the file and runs every table's CreateTable in a fixed order, reporting
 * progress to a BackgroundWorker. LocalDbConfig also supplies small SQL text helpers.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ServiceInfoClient
{
    public static class LocalDbConfig
    {
        /// <summary>
        /// These paths are fixed when the class is first used, from the folder GetApplicationPath
        /// returns.
        /// </summary>
        public static string AppPath            = Common2.GetApplicationPath();
        public static string FileName           = AppPath + @"\d0001sim.sdf";
        public static string ConnectionString   = "Data Source=" + AppPath + @"/d0001sim.sdf; encryption mode=engine default; password=<DB_PASSWORD>";

        /// <summary>
        /// Case-insensitive test for "where" anywhere in the text: "select * from t" gives "where "
        /// and "select * from t where a = 1" gives "and ", so conditions can be appended one at a
        /// time.
        /// </summary>
        public static string ConcatWhereAnd(this string sql)
        {
            if (!sql.ToLower().Contains("where")) return "where ";

            return "and ";
        }
        public static string ConcatWhereAnd(this StringBuilder sb)
        {
            return ConcatWhereAnd(sb.ToString());
        }

        /// <summary>
        /// Style 111 renders the expression as yyyy/mm/dd in ten characters, dropping the time part
        /// so dates compare as text.
        /// </summary>
        public static string ConvertDateQuery(string s)
        {
            return string.Format("convert(nvarchar(10), {0}, 111)", s);
        }
    }
        
    class LocalDb
    {

        /// <summary>
        /// Parameterless void signature that matches each table's CreateTable.
        /// </summary>
        private delegate void function();

        /// <summary>
        /// true means the database must be created: no file, a file without the version table, or
        /// an expired trial; false means the existing database may be used.
        /// </summary>
        public static Boolean CheckDB()
        {
            Boolean bl = true;

            if (File.Exists(LocalDbConfig.FileName))
            {
                using (SqlCeConnection con = new SqlCeConnection(LocalDbConfig.ConnectionString)) 
                {
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = con;
                        cmd.CommandText = "select count(*) from INFORMATION_SCHEMA.TABLES where TABLE_NAME ='stblDBVersion'";
                        con.Open();

                        if(int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                        {
                            bl = false;

                            // デモ版の試用期限チェック
                            // 初期起動日を基軸に14日間制限
                            long? baseTick = DbVersionTable.CheckDateRecord()?.AddDays(14).Date.Ticks;

                            // baseTick is the start of the day 14 days after the recorded date;
                            // when CheckDateRecord returns null it is null and the comparison is
                            // false, so the trial does not expire. Recorded on day 1, the base is
                            // day 15, which still passes; day 16 fails.
                            if(baseTick < DateTime.Today.Ticks)
                            {
                                // The connection is closed before the file is deleted so the file
                                // is not held open; the second Close in finally has no further
                                // effect.
                                con.Close();

                                SimMes.Show(SimMes.MesCodes.DemoDateOver, null);

                                File.Delete(LocalDbConfig.FileName);
                                bl = true;
                            }
                        }
                        else { con.Close(); File.Delete(LocalDbConfig.FileName); }
                    }
                    catch (SqlCeException e)
                    {
                        // Failures are only logged; the result is then whatever bl held, true if
                        // the failure came before the version table was found, false after.
                        Common2.LoggedMessage(e);
                    }
                    catch (Exception e)
                    {
                        Common2.LoggedMessage(e);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            return bl;
        }

        public static Boolean CheckVersionUpDB()
        {
            Boolean bl = false;

            using(SqlCeConnection con = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                bl = true;
            }

            return bl;
        }

        /// <summary>
        /// sender must be a BackgroundWorker with WorkerReportsProgress enabled, since every table
        /// reports progress through it.
        /// </summary>
        public static void CreateDB(object sender)
        {
            using (SqlCeConnection con = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    if (!Directory.Exists(Common2.GetApplicationPath())) Directory.CreateDirectory(Common2.GetApplicationPath());                    

                    SqlCeEngine engine = new SqlCeEngine(LocalDbConfig.ConnectionString);
                    // Creates the empty database file from the connection string before any table
                    // is added.
                    engine.CreateDatabase();

                    // Tables are created in list order, one after another.
                    List<function> createTables = new List<function>();

                    createTables.Add(new function(StaffPasswordTable.CreateTable));
                    createTables.Add(new function(InventoryCategoryTable.CreateTable));
                    createTables.Add(new function(CompletionCategoryTable.CreateTable));
                    createTables.Add(new function(EstimateTimingCategoryTable.CreateTable));
                    createTables.Add(new function(ReplyCategoryTable.CreateTable));
                    createTables.Add(new function(ExpenseCategoryTable.CreateTable));
                    createTables.Add(new function(ServiceStatusCategoryTable.CreateTable));
                    createTables.Add(new function(PartTypeTable.CreateTable));
                    createTables.Add(new function(TaxRoundingTable.CreateTable));
                    createTables.Add(new function(TaxUnitTable.CreateTable));
                    createTables.Add(new function(AccountTypeTable.CreateTable));
                    createTables.Add(new function(DepartmentDb.CreateTable));
                    createTables.Add(new function(StaffTable.CreateTable));
                    createTables.Add(new function(ResponseCategoryRepository.CreateTable));
                    createTables.Add(new function(ProductCategoryTable.CreateTable));
                    createTables.Add(new function(DeviceCategoryTable.CreateTable));
                    createTables.Add(new function(UnitCategoryTable.CreateTable));
                    createTables.Add(new function(EstimateValidityRepository.CreateTable));
                    createTables.Add(new function(DeliveryTimeRepository.CreateTable));
                    createTables.Add(new function(TradingPartnerRepository.CreateTable));
                    createTables.Add(new function(PartNumberRepository.CreateTable));
                    createTables.Add(new function(UnitRepository.CreateTable));
                    createTables.Add(new function(MakerRepository.CreateTable));
                    createTables.Add(new function(CompanyRecordStore.CreateTable));
                    createTables.Add(new function(TaxRateRepository.CreateTable));
                    createTables.Add(new function(PaymentDeadlineRepository.CreateTable));
                    createTables.Add(new function(PaymentMethodDao.CreateTable));
                    createTables.Add(new function(DefectCategoryRepository.CreateTable));
                    createTables.Add(new function(FaultLocationStore.CreateTable));
                    createTables.Add(new function(FaultPartStore.CreateTable));
                    createTables.Add(new function(FailureCauseRepository.CreateTable));
                    createTables.Add(new function(TestResultRepository.CreateTable));
                    createTables.Add(new function(ServiceInfoRepository.CreateTable));
                    createTables.Add(new function(EstimateRepository.CreateTable));
                    createTables.Add(new function(EstimateDetailRepository.CreateTable));
                    createTables.Add(new function(ServiceReportTable.CreateTable));
                    createTables.Add(new function(WorkContentRepository.CreateTable));
                    createTables.Add(new function(WorkClassificationStore.CreateTable));
                    createTables.Add(new function(DbVersionTable.CreateTable));

                    var bg = sender as System.ComponentModel.BackgroundWorker;

                    for(int i = 0; i < createTables.Count; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        createTables[i].Invoke();
                        // Integer percentage over the 39 creators: the first gives 100 / 39 = 2,
                        // the twentieth 2000 / 39 = 51, the last exactly 100.
                        bg.ReportProgress(((i + 1) * 100) / createTables.Count);
                    }
                }
                catch (SqlCeException e)
                {
                    // A SQL Server Compact failure is logged and ends the build, leaving every
                    // table after the failing one uncreated; other exceptions propagate to the
                    // caller.
                    Common2.LoggedMessage(e);
                    return;
                }
                finally
                {
                    con.Close();
                }   
            }
        } // CreateDB()
    } // LocalDb class
}
