using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Xunit;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    [Collection("db")]
    public partial class StartTests
    {
        /// <summary>
        /// Builds the whole database in a fresh folder as the start does: LocalDb.CreateDB on a worker reporting progress.
        /// </summary>
        static void CreateDb()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            LocalDbConfig.FileName = Path.Combine(dir, "d0001sim.sdf");
            LocalDbConfig.ConnectionString = "Data Source=" + LocalDbConfig.FileName;
            LocalDb.CreateDB(new BackgroundWorker { WorkerReportsProgress = true });
        }

        static MesCodes Refused(Action login) => Assert.Throws<SimMesException>(login).Code;

        [Fact]
        public void LoginChecksCodeAndSeedPassword()
        {
            CreateDb();
            using (var form = new LoginForm())
            {
                Assert.Equal(MesCodes.NotInputPassword, Refused(() => form.Login("0000", "")));
                Assert.Equal(MesCodes.NotInputPassword, Refused(() => form.Login("", "password")));
                Assert.Equal(MesCodes.UserUnregist, Refused(() => form.Login("1234", "password")));
                Assert.Equal(MesCodes.ConfirmLoginCancel, Refused(() => form.Login("0000", "wrong")));
                Assert.Equal("", form.担当CD);

                Assert.Equal(MesCodes.None, form.Login("0000", "password"));
                Assert.Equal("demo", form.担当者);
            }
        }

        [Fact]
        public void FirstLoginRegistersThePassword()
        {
            CreateDb();
            StaffPasswordTable.DeleteRecords(new List<StaffPassword> { new StaffPassword { 担当者CD = "0000" } });
            using (var form = new LoginForm())
            {
                Assert.Equal(MesCodes.LoginPasswordRegist, form.Login("0000", "secret"));
                Assert.Equal(Crypt.MD5String("secret"), StaffPasswordTable.SelectRecords("0000")[0].Password);
                Assert.Equal(MesCodes.None, form.Login("0000", "secret"));
                Assert.Equal(MesCodes.ConfirmLoginCancel, Refused(() => form.Login("0000", "password")));
            }
        }
    }
}
