/*
 * Calls the library directly, without any form, to check ticket totals, order file listing,
 * merging and archiving, product save and read-back, receipt text, CSV export and parsing, backup
 * zips and catalogue lookups. xUnit builds a new instance for each test, so the constructor's
 * Tool.Reset runs before every one of them. WriteOrder saves a set of products as one order file
 * in OrdersFolder, where the Order methods read them. Tests that create zips delete them again at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MimeNo;
using MimeNo.DataLayer;
using MimeNo.Models;
using MimeNo.Printer;
using MimeNo.Services;
using Xunit;

namespace PelneTec.Tests
{
    /// <summary>
    /// The library's rules that the jobs rest on, called as a library.
    /// </summary>
    public class LibraryTests
    {
        public LibraryTests()
        {
            Tool.Reset();
        }

        private static string OrdersFolder
        {
            get { return Path.Combine(Tool.Folder, "Orders"); }
        }

        /// <summary>
        /// Creates the Orders folder if it is missing and saves the given products as a single
        /// order file.
        /// </summary>
        private static void WriteOrder(string fileName, params Product[] units)
        {
            Directory.CreateDirectory(OrdersFolder);
            var order = new ProductCollection();
            order.AddRange(units);
            order.Save(Path.Combine(OrdersFolder, fileName));
        }

        [Fact]
        public void TotalsCountQuantitiesPromosFreeLinesAndBancontact()
        {
            // AddUnique merges the two paid A lines into quantity 2. The free A is kept as its own
            // line, which gives quantities 2, 1, 1. TotalReport and TotalBancontact come to 2x2 +
            // 0.8 = 4.8. Total comes to 2 less, at 2.8, so the free line changes Total but not the
            // other two sums.
            var ticket = new ProductCollection();
            ticket.AddUnique(new Product { Code = "A", Price = 2, IsPayByBancontact = true });
            ticket.AddUnique(new Product { Code = "A", Price = 2, IsPayByBancontact = true });
            ticket.AddUnique(new Product { Code = "B", Price = 1, PromoPrice = 0.8, IsPromo = true, IsPayByBancontact = true });
            ticket.AddUnique(new Product { Code = "A", Price = 2, IsFreeProduct = true, IsPayByBancontact = true });

            Assert.Equal(new[] { 2, 1, 1 }, ticket.Select(p => p.Quantity));
            Assert.Equal(4.8, ticket.TotalReport, 3);
            Assert.Equal(2.8, ticket.Total, 3);
            Assert.Equal(4.8, ticket.TotalBancontact, 3);
        }

        [Fact]
        public void OrderFilesAreListedOncePerMeetingNewestFirst()
        {
            // Meeting 3, hour 0, has two files on 2026-12-01, and meeting 4, hour 14, has one on
            // 2026-12-08.
            WriteOrder(Order.ConstructFileName("2026-12-01", "10-00-00", "3", "0"), new Product { Code = "A" });
            WriteOrder(Order.ConstructFileName("2026-12-01", "11-30-00", "3", "0"), new Product { Code = "A" });
            WriteOrder(Order.ConstructFileName("2026-12-08", "09-15-00", "4", "14"), new Product { Code = "A" });
            Directory.CreateDirectory(Path.Combine(OrdersFolder, "Old", "2026-10"));
            // Copies an existing order into Old/2026-10 under a hand-built name for meeting 2,
            // hour 0.
            File.Copy(Directory.GetFiles(OrdersFolder).First(), Path.Combine(OrdersFolder, "Old", "2026-10", "2_2026-10-01_10-00-00_0_order.xml"));

            var orders = Order.GetUniqueDateOrders();

            // The expected list has one entry per meeting, newest date first, and leaves out the
            // archived file. The entry's Time is 09:15, taken from the 2026-12-08 file.
            Assert.Equal(new[] { "4/14/2026-12-08", "3/0/2026-12-01" }, orders.Select(o => o.MeetingNumber + "/" + o.MeetingHour + "/" + o.Date));
            Assert.Equal(new TimeSpan(9, 15, 0), orders[0].Time);
            // GetDateOrders counts both files of meeting 3, hour 0, while GetAllUniqueDateOrders
            // is expected to return only the archived meeting 2.
            Assert.Equal(2, Order.GetDateOrders("3", "0").Count);
            Assert.Equal("2", Order.GetAllUniqueDateOrders().Single().MeetingNumber);
        }

        [Fact]
        public void CleanUpMergesAMeetingAndArchivesOldMonths()
        {
            // Uses today's date so these files are treated as current; the 2020 file is the one
            // expected to be archived.
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            WriteOrder(Order.ConstructFileName(today, "10-00-00", "1", "0"), new Product { Code = "A" });
            WriteOrder(Order.ConstructFileName(today, "11-00-00", "1", "0"), new Product { Code = "B" }, new Product { Code = "C" });
            WriteOrder(Order.ConstructFileName(today, "12-00-00", "1", "14"), new Product { Code = "E" });
            WriteOrder(Order.ConstructFileName("2020-03-05", "10-00-00", "9", "0"), new Product { Code = "D" });

            Order.CleanUp();

            // Maps each remaining meeting hour to its product count. The two hour-0 files are
            // expected to merge into 1 + 2 = 3 products, while the hour-14 file keeps its 1.
            var current = Order.GetUniqueDateOrders().ToDictionary(o => o.MeetingHour, o => new DbLayer().FillProducts(Path.Combine(OrdersFolder, o.File)).Count);
            Assert.Equal(new Dictionary<string, int> { { "0", 3 }, { "14", 1 } }, current);
            // Two files remain: the merged hour-0 order and the hour-14 order. The 2020 order is
            // expected under Old/2020-03, which GetOldMonth reports as its single month.
            Assert.Equal(2, Directory.GetFiles(OrdersFolder).Length);
            Assert.True(File.Exists(Path.Combine(OrdersFolder, "Old", "2020-03", "9_2020-03-05_10-00-00_0_order.xml")));
            Assert.Single(Order.GetOldMonth());
        }

        [Fact]
        public void SavedProductsReadBackWithTheirFields()
        {
            var file = Path.Combine(Tool.Folder, "products.xml");
            var products = new ProductCollection
            {
                new Product
                {
                    // LinkStock holds "B" twice, and the read-back joins it as "B,B", keeping the
                    // duplicate.
                    Code = "A", Name = "Pack", Price = 5, PromoPrice = 4, IsCampaign = true, SectionId = 2, Stock = 3, StockReal = 7,
                    LinkStock = new List<string> { "B", "B" }, IsSpecial = true, BarCode = "0123", IsPayByBancontact = true,
                    DateBought = new DateTime(2026, 12, 1, 10, 30, 0), DateEndPromoOrCampaign = new DateTime(2026, 12, 31),
                    PeremptionDate = new DateTime(2027, 1, 15)
                }
            };
            products.Save(file);

            var read = new DbLayer().FillProducts(file).Single();

            Assert.Equal(new object[] { "A", "Pack", 5.0, 4.0, true, 2, 3, 7, "B,B", true, "0123", true },
                new object[] { read.Code, read.Name, read.Price, read.PromoPrice, read.IsCampaign, read.SectionId, read.Stock, read.StockReal, read.LinkedStockByIdToString, read.IsSpecial, read.BarCode, read.IsPayByBancontact });
            Assert.Equal(new DateTime(2026, 12, 1, 10, 30, 0), read.DateBought);
            Assert.Equal(new DateTime(2026, 12, 31), read.DateEndPromoOrCampaign);
            Assert.Equal(new DateTime(2027, 1, 15), read.PeremptionDate);

            // Saving an empty collection reads back as null, not as an empty list.
            new ProductCollection().Save(file);
            Assert.Null(new DbLayer().FillProducts(file));
        }

        [Fact]
        public void ReceiptTruncatesTheShopLinesAndListsTheTicket()
        {
            var ticket = new ProductCollection();
            ticket.AddUnique(new Product { Code = "A", Name = "Coca", Price = 2 });
            ticket.AddUnique(new Product { Code = "A", Name = "Coca", Price = 2 });
            ticket.AddUnique(new Product { Code = "B", Name = "Chips au paprika extra croustillantes", Price = 1, PromoPrice = 0.8, IsPromo = true });

            // The [LIST] marker in the shop text is where the ticket lines are expected to appear.
            var text = GenerateReceipt.GetText("Le Club des amis de la boutique\n[LIST]", ticket);
            // Lines are trimmed at the end, since receipt lines may be padded to width.
            var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Select(l => l.TrimEnd()).ToList();

            // Both the shop line and the long product name are cut to 25 characters. Paid lines
            // are expected to show "qty x price" and then the line total, with a decimal comma
            // (2x2,00 to 4,00). The promo line starts with "P.", and TOTAL is 4,00 + 0,80 = 4,80.
            Assert.Equal("Le Club des amis de la bo", lines[0]);
            Assert.Contains("Coca", lines);
            Assert.Contains(lines, l => l.StartsWith(" ") && l.Contains("2x2,00") && l.EndsWith("4,00"));
            Assert.Contains("Chips au paprika extra cr", lines);
            Assert.Contains(lines, l => l.StartsWith("P.") && l.Contains("1x0,80"));
            Assert.Contains(lines, l => l.StartsWith("TOTAL:") && l.EndsWith("4,80"));
        }

        [Fact]
        public void CsvIsWrittenReadAndSplit()
        {
            var file = Path.Combine(Tool.Folder, "export.csv");
            // The name holds both the separator and quotes. On read-back the quotes are dropped
            // and the "; " stays inside the field.
            var csv = CsvHelper.ExportDataToCsv(CsvHelper.ToDataTable(new[] { new Product { Code = "A", Name = "Coca; \"light\"", Price = 2 } }), ";");
            File.WriteAllText(file, csv);

            // DetectSeparator gets two lines and three candidate separators, and is expected to
            // pick ';'.
            Assert.Equal(';', CsvHelper.DetectSeparator(file, 2, new[] { ',', ';', '\t' }));
            var table = CsvHelper.ReadCsv(file);
            Assert.Equal("Coca; light", table.Rows[0]["Name"]);
            Assert.Equal("A", table.Rows[0]["Code"]);
            // The bool column comes back as the text "False".
            Assert.Equal("False", table.Rows[0]["IsFreeProduct"]);
            Assert.Equal(new[] { "a", "b c", "d" }, CsvHelper.SplitLine("\"a\";\"b c\";\"d\"", ";"));
            // Quoted fields lose their quotes. The unquoted "2,5" keeps its comma because the
            // separator is ';'.
            Assert.Equal(new[] { "a", "2,5", "7", "b" }, CsvHelper.SplitLine("\"a\";2,5;7;\"b\"", ";"));
            Assert.Equal(new[] { "a", "b" }, CsvHelper.SplitLine("a,b", ","));
            Assert.Equal(new[] { "a", "b" }, CsvHelper.SplitLine("a|b", "|"));
            // Reading an XML file as CSV is expected to give a table with no columns.
            Assert.Empty(CsvHelper.ReadCsv(Path.Combine(Tool.Folder, "ListProducts.xml")).Columns);
        }

        [Fact]
        public void BackupZipHoldsTheShopAndRestoresIt()
        {
            WriteOrder(Order.ConstructFileName("2026-12-01", "10-00-00", "3", "0"), new Product { Code = "A" });
            var zip = Path.Combine(Tool.Folder, "Backup.zip");
            File.Delete(zip);

            var license = Path.Combine(Tool.Folder, "License");
            File.WriteAllText(license, "<NewDataSet />");

            Tool.NextSecond();
            Assert.False(Backup.Export(zip).IsError);
            // Removes the orders, the catalogue and License, so the restore has to recreate all
            // three from the zip.
            Directory.Delete(OrdersFolder, true);
            File.Delete(Path.Combine(Tool.Folder, "ListProducts.xml"));
            File.Delete(license);
            Assert.False(Backup.ExtractZip(zip, Tool.Folder).IsError);

            Assert.True(File.Exists(license));
            File.Delete(license);
            Assert.True(File.Exists(Path.Combine(Tool.Folder, "ListProducts.xml")));
            Assert.Single(Directory.GetFiles(OrdersFolder));
            // In this state Export is expected to report an error, with Backup.zip still present
            // and License removed again.
            Assert.True(Backup.Export(zip).IsError);
            File.Delete(zip);
        }

        [Fact]
        public void RestoreSkipsEntriesOutsideTheFolder()
        {
            var zip = Path.Combine(Tool.Folder, "evil.zip");
            File.Delete(zip);
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                // "../outside.txt" would land in Backup, one level above the target folder. The
                // test expects it to be skipped while inside.txt is written, and the extract as a
                // whole not to report an error.
                using (var writer = new StreamWriter(archive.CreateEntry("../outside.txt").Open()))
                    writer.Write("x");
                using (var writer = new StreamWriter(archive.CreateEntry("inside.txt").Open()))
                    writer.Write("y");
            }
            var target = Path.Combine(Tool.Folder, "Backup", "restore");
            Directory.CreateDirectory(target);

            Assert.False(Backup.ExtractZip(zip, target).IsError);
            Assert.True(File.Exists(Path.Combine(target, "inside.txt")));
            Assert.False(File.Exists(Path.Combine(Tool.Folder, "Backup", "outside.txt")));
            // A zip file that does not exist is reported as an error.
            Assert.True(Backup.ExtractZip(Path.Combine(Tool.Folder, "missing.zip"), target).IsError);
            File.Delete(zip);
        }

        [Fact]
        public void CatalogueLooksUpProductsByCodesAndRenamesCodesOnOrders()
        {
            var sections = Tool.Catalogue();
            sections[0].Version = "3";
            sections.SaveListProductXml();
            var dataSet = new System.Data.DataSet("Data");
            // ReadSchema keeps the types saved with the file, so the catalogue is read back as it
            // was saved. Only the first section was given a Version, which is why the second reads
            // back as null.
            dataSet.ReadXml(Path.Combine(Tool.Folder, "ListProducts.xml"), System.Data.XmlReadMode.ReadSchema);
            Assert.Equal(new[] { "3", null }, new SectionCollection().Fill(dataSet).Select(s => s.Version));
            // The result is not in request order, and the unknown "NONE" is dropped. The "NL"
            // lookup is expected to return null.
            Assert.Equal(new[] { "Chips", "Coca" }, sections.GetProducts("FR", new List<string> { "COCA", "CHIPS", "NONE" }).Select(p => p.Name));
            Assert.Null(sections.GetProducts("NL", new List<string> { "COCA" }));

            WriteOrder(Order.ConstructFileName("2026-12-01", "10-00-00", "3", "0"), new Product { Code = "COCA" }, new Product { Code = "EAU" });
            // Renames the product code in saved orders. EAU is expected to stay unchanged, and the
            // codes are sorted before comparing, so line order does not matter.
            ProductCollection.ChangeIdOfProductOnAllOrders("COCA", "COLA");

            var order = Order.GetUniqueDateOrders().Single();
            Assert.Equal(new[] { "COLA", "EAU" }, new DbLayer().FillProducts(Path.Combine(OrdersFolder, order.File)).Select(p => p.Code).OrderBy(c => c));
        }
    }
}
