// Stand-in for the SQLite4Unity3d plug-in: its connection, handing on to the NuGet package sqlite-net-pcl.
namespace SQLite4Unity3d
{
    /// <summary>An SQLite database connection (Table&lt;T&gt;(), Query&lt;T&gt;(…) and the rest come from sqlite-net).</summary>
    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath, bool storeDateTimeAsTicks = false)
            : base(databasePath, storeDateTimeAsTicks)
        {
        }
    }
}
