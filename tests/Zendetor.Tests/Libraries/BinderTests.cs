/*
 * Tests the model binders that fill a model from CSV lines, a data reader, a name-to-value
 * dictionary or a registry key. It also tests the property copy done by Converter.Extended.Cast
 * and the rule checks of ValidateCore. Row carries both the binder column attributes and the data
 * annotation rules, so one type serves binding and validation. The registry test writes under the
 * current user and deletes its key in finally, even when an assert fails.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.IO;
using System.Linq;
using Framework.Core;
using Gardano.ComponentModel;
using Gardano.ComponentModel.ModelBinder;
using Microsoft.Win32;
using Xunit;

namespace Zendetor.Tests.Libraries
{
    public class BinderTests
    {
        /// <summary>
        /// Columns 0 and 1 are the CSV positions, and "code" and "price" are the names read from
        /// data readers and dictionaries. Code is required, and Price must lie between 0 and 1000.
        /// </summary>
        public class Row
        {
            [CsvColumnBinder(0), DatareaderColumnBinder("code"), IndexColumnBinder("code")]
            [Required]
            public string Code { get; set; }

            [CsvColumnBinder(1), DatareaderColumnBinder("price"), IndexColumnBinder("price")]
            [Range(0, 1000)]
            public decimal? Price { get; set; }
        }

        /// <summary>
        /// A shelf can point back to its parent and hold items of any type, which lets the
        /// validation test pass a graph with a null entry and a cycle.
        /// </summary>
        public class Shelf
        {
            public Shelf Parent { get; set; }

            public object[] Items { get; set; }
        }

        public class Settings
        {
            [RegisterColumnBinder("Name")]
            public string Name { get; set; }

            [RegisterColumnBinder("Activation")]
            public DateTime? Activation { get; set; }
        }

        public class Order
        {
            public string Code { get; set; }

            public decimal Total { get; set; }

            public class Line
            {
                public string Code { get; set; }

                public string Note { get; set; }
            }
        }

        [Fact]
        public void CastCopiesTheSharedPropertiesIntoTheNestedType()
        {
            // Only Code exists on both types, so only Code is copied: Total has no counterpart and
            // Note stays null.
            var line = (Order.Line)Gardano.ComponentModel.Converter.Extended.Cast(new Order { Code = "A-1", Total = 5m }, typeof(Order.Line));

            Assert.Equal("A-1", line.Code);
            Assert.Null(line.Note);
        }

        [Fact]
        public void CsvLinesBecomeModelsAndABadLineNamesItself()
        {
            var binder = new CsvModelBinder(typeof(Row));

            // Fields are split on ';' and an empty price becomes null. A price that cannot be read
            // throws an ApplicationException whose message includes the bad line.
            var rows = binder.Deserialize(new StringReader("A1;12.5\nB2;")).Cast<Row>().ToArray();

            Assert.Equal(new[] { "A1", "B2" }, rows.Select(r => r.Code));
            Assert.Equal(12.5m, rows[0].Price);
            Assert.Null(rows[1].Price);
            var error = Assert.Throws<ApplicationException>(() => binder.Deserialize(new StringReader("C3;x")));
            Assert.Contains("C3;x", error.Message);
        }

        [Fact]
        public void DataReaderAndIndexedRowsBecomeModels()
        {
            var table = new DataTable();
            table.Columns.Add("code", typeof(string));
            table.Columns.Add("price", typeof(decimal));
            table.Columns.Add("unused", typeof(int));
            table.Rows.Add("A1", 3m, 1);
            table.Rows.Add("B2", DBNull.Value, 2);

            // Columns bind by name, so "unused" is ignored and DBNull gives a null price.
            var rows = new DatareaderModelBinder(typeof(Row)).Deserialize(table.CreateDataReader()).Cast<Row>().ToArray();

            Assert.Equal("B2", rows[1].Code);
            Assert.Equal(3m, rows[0].Price);
            Assert.Null(rows[1].Price);

            // The int 4 in the dictionary is converted to the decimal 4 that the property holds.
            var indexed = (Row)new IndexModelBinder(typeof(Row)).Deserialize(new System.Collections.Generic.Dictionary<string, object> { { "code", "C3" }, { "price", 4 } });
            Assert.Equal(new object[] { "C3", 4m }, new object[] { indexed.Code, indexed.Price });
        }

        [Fact]
        public void ValidateReportsEachBrokenRuleByMember()
        {
            // The row breaks two rules, Code missing and Price above 1000, so there are two
            // errors. Asking about Price alone gives a result, and a valid row gives none.
            var errors = ValidateCore.Validate(new Row { Price = 2000 });

            Assert.Equal(2, errors.Count);
            Assert.NotNull(ValidateCore.Validate(new Row { Price = 2000 }, "Price"));
            Assert.Empty(ValidateCore.Validate(new Row { Code = "A1", Price = 1 }));

            // Rows held in a list with a gap, beside a child that refers back to its parent.
            var shelf = new Shelf();
            shelf.Items = new object[] { new Row { Price = 2000 }, null, new Shelf { Parent = shelf } };
            // Validation walks into the shelf's items: the row's two errors are counted, while the
            // null entry and the child pointing back add none.
            Assert.Equal(2, ValidateCore.Validate(shelf).Count);
        }

        [Fact]
        public void SettingsSurviveTheRegistry()
        {
            const string key = @"Software\Zendetor.Tests.Binder";
            try
            {
                var binder = new RegisterModelBinder(typeof(Settings), key);
                // Before anything is written, Activation reads as null.
                Assert.Null(((Settings)binder.Deserialize()).Activation);

                var stamp = new DateTime(2026, 1, 2, 3, 4, 5);
                binder.Serialize(new Settings { Name = "Shop", Activation = stamp });
                var read = (Settings)binder.Deserialize();

                Assert.Equal("Shop", read.Name);
                Assert.Equal(stamp, read.Activation);
            }
            finally
            {
                // Passing false stops DeleteSubKeyTree from throwing when the key was never
                // created.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
