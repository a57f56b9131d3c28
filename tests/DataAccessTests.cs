/*
 * Checks repository round trips on tables built by TestDb. A department is inserted, refused as a
 * duplicate, then updated and deleted, with each write preceded by its Validate call. Tax-rate
 * date filters are given short-date text in the machine's culture. A tax rate's 削除 flag must
 * survive being loaded and saved again. Seeded account types must carry a registrant. Insert
 * checks on tables that were never created must report a database access error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ServiceInfoClient.Tests
{
    [Collection("db")]
    public class DataAccessTests
    {
        [Fact]
        public void DepartmentRoundTripAndDuplicateCode()
        {
            TestDb.Use(DepartmentDb.CreateTable);
            var rec = new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "0100", 部署 = "技術部" } };
            // ValidateInsert passes while 0100 is new; after the insert the same call must be
            // refused with DbcExistCode.
            DepartmentDb.ValidateInsert(rec);
            DepartmentDb.InsertRecords(rec);

            var saved = DepartmentDb.SelectRecords(0, "0100").Single();
            Assert.Equal("技術部", saved.部署);
            Assert.Equal(SimMes.MesCodes.DbcExistCode, TestDb.Refused(() => DepartmentDb.ValidateInsert(rec)));

            saved.部署 = "サービス部";
            DepartmentDb.ValidateUpdate(new List<DepartmentRecord> { saved });
            DepartmentDb.UpdateRecords(new List<DepartmentRecord> { saved });
            Assert.Equal("サービス部", DepartmentDb.SelectRecords(0, "0100").Single().部署);

            DepartmentDb.ValidateDelete(new List<DepartmentRecord> { saved });
            DepartmentDb.DeleteRecords(new List<DepartmentRecord> { saved });
            Assert.Empty(DepartmentDb.SelectRecords(0, "0100"));
        }

        [Fact]
        public void DateRangeFindsRowWrittenAsShortDateLiteral()
        {
            TestDb.Use(TaxRateRepository.CreateTable);
            var rate = new TaxRate { 税率CD = "04", 税率 = 0.1m, 適用日 = new DateTime(2019, 10, 1) };
            TaxRateRepository.InsertRecords(new List<TaxRate> { rate });

            // Both bounds are ToShortDateString text, so the filter must work in whatever culture
            // the machine writes; a range ending on 2019-10-01 finds the row dated that day, so
            // the end bound is inclusive.
            var found = TaxRateRepository.SelectRecords(
                適用日S: new DateTime(2019, 9, 30).ToShortDateString(), 適用日E: new DateTime(2019, 10, 1).ToShortDateString());
            Assert.Equal(new DateTime(2019, 10, 1), found.Single().適用日);
            // A start date one day after the only row must find nothing.
            Assert.Empty(TaxRateRepository.SelectRecords(適用日S: new DateTime(2019, 10, 2).ToShortDateString()));
        }

        [Fact]
        public void TaxRateKeepsItsDeletedFlagThroughLoadAndSave()
        {
            TestDb.Use(TaxRateRepository.CreateTable);
            // Rate 03 must exist among the rows CreateTable writes; the true argument must let a
            // row marked 削除 be found, since the same call finds it after marking.
            var rate = TaxRateRepository.SelectRecords(0, "03", true).Single();
            rate.削除 = true;
            TaxRateRepository.UpdateRecords(new List<TaxRate> { rate });
            var loaded = TaxRateRepository.SelectRecords(0, "03", true).Single();
            // Saving the reloaded row unchanged must keep the flag, which catches a read that
            // loses 削除 before the next save writes it back.
            TaxRateRepository.UpdateRecords(new List<TaxRate> { loaded });
            Assert.True(TaxRateRepository.SelectRecords(0, "03", true).Single().削除);
        }

        [Fact]
        public void AccountTypeRowsNameTheirRegistrant()
        {
            TestDb.Use(AccountTypeTable.CreateTable);
            Assert.All(AccountTypeTable.SelectRecords(), a => Assert.Equal("Administrator", a.登録者));
        }

        [Fact]
        public void ChecksReportDatabaseErrorWhenTableCannotBeRead()
        {
            // Use gets no table creators, and the checks below must then fail to read their tables
            // and report DBAccessError rather than pass.
            TestDb.Use();
            Assert.Equal(SimMes.MesCodes.DBAccessError, TestDb.Refused(() =>
                PaymentDeadlineRepository.ValidateInsert(new List<PaymentDeadlineRecord> { new PaymentDeadlineRecord { Key = "05" } })));
            Assert.Equal(SimMes.MesCodes.DBAccessError, TestDb.Refused(() =>
                PaymentMethodDao.ValidateInsert(new List<PaymentMethod> { new PaymentMethod { Key = "05" } })));
        }
    }
}
