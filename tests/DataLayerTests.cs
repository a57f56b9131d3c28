/*
 * Exercises the data layer on a full database from TestDb.CreateDb. It checks table creation and
 * the schema view, then numbers a service card and finds it with its staff and partners, including
 * through its quotation. It also checks quotation lines whose child blocks a delete check but is
 * removed along with them. Finally a trading partner is inserted, refused as a duplicate, renamed,
 * found by part of its name and deleted.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Xunit;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    [Collection("db")]
    public class DataLayerTests
    {
        [Fact]
        public void CreateDbBuildsEveryTableAndCheckDbFindsIt()
        {
            Assert.Equal(100, TestDb.CreateDb());
            using (var con = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                con.Open();
                // On SQLite the translator turns INFORMATION_SCHEMA.TABLES into a select over
                // sqlite_master that leaves out sqlite_sequence, so SQLite's autoincrement table
                // does not count; 39 changes whenever database creation gains or loses a table.
                var count = new SqlCeCommand("select count(*) from INFORMATION_SCHEMA.TABLES", con).ExecuteScalar();
                Assert.Equal(39, count);
            }
            Assert.False(LocalDb.CheckDB());
            Assert.True(File.Exists(LocalDbConfig.FileName));
        }

        [Fact]
        public void ServiceCardIsNumberedAndFoundWithItsParties()
        {
            TestDb.CreateDb();
            // 修理品受入日 goes in as yyyy/MM/dd text and must come back as the current culture's short
            // date.
            var card = new ServiceInfoRecord { 依頼件名 = "異音", 修理品受入日 = "2024/01/05" };
            // Staff 0000 must already exist in the new database under the name demo, which the
            // select has to join in.
            card.受付担当.担当者CD = "0000";
            card.得意先.取引先CD = "C001";
            card.得意先.取引先 = "得意先株式会社";
            card.請求先.取引先 = "請求先株式会社";
            var list = new List<ServiceInfoRecord> { card };
            ServiceInfoRepository.ValidateInsert(list);
            ServiceInfoRepository.InsertRecords(list);
            // InsertRecords writes the assigned number back into the card; the first card in a
            // fresh database gets ten zero-padded digits, 0000000001.
            Assert.Equal("0000000001", card.情報NO);

            var found = ServiceInfoRepository.SelectRecords(0, card.情報NO).Single();
            Assert.Equal("demo", found.受付担当.担当者);
            Assert.Equal("得意先株式会社", found.得意先.取引先);
            Assert.Equal("請求先株式会社", found.請求先.取引先);
            Assert.Equal(new DateTime(2024, 1, 5).ToShortDateString(), found.修理品受入日);

            // found by the number of its quotation
            var estimate = new Estimate { 情報NO = card.情報NO };
            EstimateRepository.InsertRecords(new List<Estimate> { estimate });
            // 見積NO is read after InsertRecords, which must have filled it in, and the Strict
            // search by it must lead back to the card.
            Assert.Equal(card.情報NO, ServiceInfoRepository.SelectRecords(Strict: true, 見積NO: estimate.見積NO).Single().情報NO);
        }

        [Fact]
        public void QuotationLinesWithChildrenAreRefusedThenDeletedWithThem()
        {
            TestDb.CreateDb();
            // No card is inserted in this test; the quotation only carries that number.
            var estimate = new Estimate { 情報NO = "0000000001", 見積日 = "2024/02/01" };
            EstimateRepository.InsertRecords(new List<Estimate> { estimate });
            Assert.Equal("0000000001", estimate.見積NO);
            // A Strict search by サービスNO must match the quotation's 情報NO.
            Assert.Single(EstimateRepository.SelectRecords(Strict: true, サービスNO: "0000000001"));

            var line = new EstimateDetail { 見積NO = estimate.見積NO, 品名 = "ユニット", 数量 = 2, 単価 = 1500 };
            EstimateDetailRepository.InsertRecords(new List<EstimateDetail> { line });
            // The parent line is inserted first so its 作業管理NO is set before the child refers to it
            // through 親作業管理NO.
            var child = new EstimateDetail { 見積NO = estimate.見積NO, 親作業管理NO = line.作業管理NO, Level = 1, 品名 = "部品" };
            EstimateDetailRepository.InsertRecords(new List<EstimateDetail> { child });
            var lines = EstimateDetailRepository.SelectRecords(見積NO: estimate.見積NO);
            // 金額 comes back as 数量 × 単価: 2 × 1500 = 3000.
            Assert.Equal(3000m, lines.Single(l => l.Level == 0).金額);
            // Rows read from the database must not be flagged 新規.
            Assert.False(lines[0].新規);

            var top = lines.Where(l => l.Level == 0).ToList();
            // The check refuses the parent because a child refers to it, yet DeleteRecords on the
            // same parent list must remove the child too and leave no lines.
            Assert.Equal(MesCodes.RecordDependencyError, TestDb.Refused(() => EstimateDetailRepository.ValidateDelete(top)));
            EstimateDetailRepository.DeleteRecords(top);
            Assert.Empty(EstimateDetailRepository.SelectRecords(見積NO: estimate.見積NO));
        }

        [Fact]
        public void PartnerRoundTrip()
        {
            TestDb.CreateDb();
            var partner = new TradingPartner { 取引先CD = "C001", 取引先 = "株式会社サンプル", 得意先 = true, 納期CD = "0001" };
            var list = new List<TradingPartner> { partner };
            TradingPartnerRepository.ValidateInsert(list);
            TradingPartnerRepository.InsertRecords(list);
            Assert.Equal(MesCodes.DbcExistCode, TestDb.Refused(() => TradingPartnerRepository.ValidateInsert(list)));

            var saved = TradingPartnerRepository.SelectRecords(0, "C001").Single();
            Assert.True(saved.得意先);
            Assert.False(saved.請求先);
            // Only 納期CD was given, so a non-empty 納期 shows the name is filled in on read.
            Assert.NotEqual("", saved.納期);
            saved.取引先 = "サンプル商事";
            TradingPartnerRepository.UpdateRecords(new List<TradingPartner> { saved });
            // The partner must be found by 商事, a part of its new name, with the code argument
            // empty.
            Assert.Equal("サンプル商事", TradingPartnerRepository.SelectRecords(0, "", "商事", false).Single().取引先);

            TradingPartnerRepository.ValidateDelete(new List<TradingPartner> { saved });
            TradingPartnerRepository.DeleteRecords(new List<TradingPartner> { saved });
            Assert.Empty(TradingPartnerRepository.SelectRecords());
        }
    }
}
