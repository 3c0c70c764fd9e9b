// Stands in for the game's static-data store: data/static-data.sql built into an SQLite file, served and queried.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;

namespace StandInServer
{
    public class DeckRow
    {
        public string RowName { get; set; }
        public long Cost { get; set; }
        public long Questions { get; set; }
        public long AskNorsavan { get; set; }
        public long IsFree { get; set; }
        public string DeckType { get; set; }
    }

    public class LootRow
    {
        public string LootType { get; set; }
        public string LootName { get; set; }
        public long Amount { get; set; }
    }

    public class IapRow
    {
        public string RowName { get; set; }
        public string LootListName { get; set; }
        public long UsdCost { get; set; }
    }

    /// <summary>
    /// Executes the SQL file into a database file in a temp folder; the file's bytes are what the
    /// static-data download serves. Queries take their values as parameters. Not thread-safe: the
    /// Server holds its lock around every call.
    /// </summary>
    public class StaticDb : IDisposable
    {
        readonly string folder;
        readonly SQLiteConnection db;
        public readonly byte[] FileBytes;

        public StaticDb(string sqlPath)
        {
            var sql = File.ReadAllText(sqlPath);
            folder = Path.Combine(Path.GetTempPath(), "psych-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var dbPath = Path.Combine(folder, "static-data.db");
            db = new SQLiteConnection(dbPath);
            if (SQLitePCL.raw.sqlite3_exec(db.Handle, sql, out var error) != SQLitePCL.raw.SQLITE_OK)
            {
                db.Dispose();
                throw new InvalidDataException(sqlPath + ": " + error);
            }
            FileBytes = File.ReadAllBytes(dbPath);
        }

        public DeckRow Deck(string rowName)
        {
            return db.Query<DeckRow>("SELECT RowName, Cost, Questions, AskNorsavan, IsFree, DeckType FROM DecksSD WHERE RowName = ?", rowName).FirstOrDefault();
        }

        public List<LootRow> LootList(string listName)
        {
            return db.Query<LootRow>("SELECT LootType, LootName, Amount FROM LootSD WHERE LootListName = ? ORDER BY Id", listName);
        }

        public IapRow Iap(string productId)
        {
            return db.Query<IapRow>("SELECT RowName, LootListName, UsdCost FROM IapSD WHERE AndroidProductId = ? OR RowName = ? ORDER BY Id", productId, productId).FirstOrDefault();
        }

        public long StartingCoins
        {
            get { return db.ExecuteScalar<long>("SELECT StartingCoins FROM GamePropertiesSD LIMIT 1"); }
        }

        public long LoginBonusResetTimeInSeconds
        {
            get { return db.ExecuteScalar<long>("SELECT LoginBonusResetTimeInSeconds FROM GamePropertiesSD LIMIT 1"); }
        }

        public void Dispose()
        {
            db.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
