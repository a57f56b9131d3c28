/*
 * Checks the login rules on a new database, first-login password registration, and the fallback
 * message for codes with no text. Refused returns the message code of each rejected login. The
 * first test adds a staff member without a password to show that the first login stores one and
 * the next uses it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    [Collection("db")]
    public partial class StartTests
    {
        [Fact]
        public void LoginChecksCodeAndSeedPassword()
        {
            TestDb.CreateDb();
            using (var form = new LoginForm())
            {
                // A missing password or a missing code both give the same code.
                Assert.Equal(MesCodes.NotInputPassword, TestDb.Refused(() => form.Login("0000", "")));
                Assert.Equal(MesCodes.NotInputPassword, TestDb.Refused(() => form.Login("", "password")));
                Assert.Equal(MesCodes.UserUnregist, TestDb.Refused(() => form.Login("1234", "password")));
                // An unknown code is refused whatever password is given.
                Assert.Equal(MesCodes.UserUnregist, TestDb.Refused(() => form.Login("000_", "anything")));
                // A wrong password for a known code is refused, and no staff code is kept.
                Assert.Equal(MesCodes.ConfirmLoginCancel, TestDb.Refused(() => form.Login("0000", "wrong")));
                Assert.Equal("", form.担当CD);

                Assert.Equal(MesCodes.None, form.Login("0000", "password"));
                Assert.Equal("demo", form.担当者);

                StaffTable.InsertRecords(new List<StaffRecord> { new StaffRecord { 担当者CD = "  77", 担当者 = "七七" } });
                // The typed 77 finds the staff stored as "  77"; the first login registers the
                // password and the second accepts it.
                Assert.Equal(MesCodes.LoginPasswordRegist, form.Login("77", "seven"));
                Assert.Equal(MesCodes.None, form.Login("77", "seven"));
                Assert.Equal("  77", form.担当CD);
            }
        }

        [Fact]
        public void CodeWithNoMessageShowsTheUndefinedOne()
        {
            // Both codes must fall back to the same undefined-error text.
            foreach (var code in new[] { MesCodes.None, (MesCodes)99 })
            {
                string shown = null;
                using (Ui.WhenMessage(DialogResult.OK, m => shown = m))
                    SimMes.Show(code, null);
                Assert.Equal("未定義のエラーです", shown);
            }
        }

        [Fact]
        public void FirstLoginRegistersThePassword()
        {
            TestDb.CreateDb();
            // Removing the seeded password row makes the next login a first login.
            StaffPasswordTable.DeleteRecords(new List<StaffPassword> { new StaffPassword { 担当者CD = "0000" } });
            using (var form = new LoginForm())
            {
                Assert.Equal(MesCodes.LoginPasswordRegist, form.Login("0000", "secret"));
                // The stored value is the MD5 string of the typed password, not the text itself.
                Assert.Equal(Crypt.MD5String("secret"), StaffPasswordTable.SelectRecords("0000")[0].Password);
                Assert.Equal(MesCodes.None, form.Login("0000", "secret"));
                // Once replaced, the seeded password is refused.
                Assert.Equal(MesCodes.ConfirmLoginCancel, TestDb.Refused(() => form.Login("0000", "password")));
            }
        }
    }
}
