/*
 * Tests MySqlConnect against the configured database. ReturnCmd returns a DataTable with named
 * columns and rows, and DoNoReturnCmd returns whether any row changed. A failing statement throws
 * only after retries, and the same instance stays usable afterwards. Each test deletes its own
 * rows first, so leftovers from an aborted run do not change the counts.
 */
using System.Diagnostics;
using MySql.Data.MySqlClient;
using Torvovio.MySql;
using Xunit;

namespace Torvovio.Tests
{
    // L1: MySqlConnect gegen die laufende MariaDB (Einstellungen aus der App.config)
    public class MySqlConnectTests
    {
        // eine Hochzeit, die es nicht gibt: die Zeilen gehören nur diesem Test
        const string Mine = "hp_blog WHERE id_wedding = -4711";

        [Fact]
        public void ReturnCmd_GivesRowsAndColumnsFromTheConfiguredDatabase()
        {
            var con = new MySqlConnect();
            var who = con.ReturnCmd("SELECT DATABASE() AS db, CURRENT_USER() AS usr");
            // The configured schema and account are both expected to be wepl; CURRENT_USER yields
            // user@host, hence StartsWith.
            Assert.Equal("wepl", who.Rows[0]["db"]);
            Assert.StartsWith("wepl@", (string)who.Rows[0]["usr"]);

            // Deleted first so rows from an aborted run cannot push the count above 2.
            con.DoNoReturnCmd("DELETE FROM " + Mine);
            con.DoNoReturnCmd("INSERT INTO hp_blog (id_wedding) VALUES (-4711), (-4711)");
            var dt = con.ReturnCmd("SELECT id, id_wedding FROM " + Mine + " ORDER BY id");
            con.DoNoReturnCmd("DELETE FROM " + Mine);

            Assert.Equal(new[] { "id", "id_wedding" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("-4711", dt.Rows[1]["id_wedding"].ToString());
            Assert.Equal(0, con.ReturnCmd("SELECT id FROM " + Mine).Rows.Count);
        }

        [Fact]
        public void DoNoReturnCmd_TrueWhenARowChanged_FalseWhenNone()
        {
            var con = new MySqlConnect();
            con.DoNoReturnCmd("DELETE FROM " + Mine);
            // Nothing to delete gives false; one inserted row, and then deleting it, each give
            // true.
            Assert.False(con.DoNoReturnCmd("DELETE FROM " + Mine));
            Assert.True(con.DoNoReturnCmd("INSERT INTO hp_blog (id_wedding) VALUES (-4711)"));
            Assert.True(con.DoNoReturnCmd("DELETE FROM " + Mine));
        }

        [Fact]
        public void BadStatement_ThrowsAfterRetries_ThenTheConnectionStillWorks()
        {
            var con = new MySqlConnect();
            var sw = Stopwatch.StartNew();
            Assert.Throws<MySqlException>(() => con.ReturnCmd("SELEKT 1"));
            // The threshold sits below 1500 ms to leave room for timer inaccuracy.
            Assert.True(sw.ElapsedMilliseconds >= 1400, "3 Wiederholungen zu je 500 ms");
            sw.Restart();
            Assert.Throws<MySqlException>(() => con.DoNoReturnCmd("UPDATE gibtsnicht SET x = 1"));
            Assert.True(sw.ElapsedMilliseconds >= 1400, "3 Wiederholungen zu je 500 ms");
            // After two failures the same instance still answers a plain query.
            Assert.Equal("1", con.ReturnCmd("SELECT 1 AS eins").Rows[0]["eins"]);
        }
    }
}
