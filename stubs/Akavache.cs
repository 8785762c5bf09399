// Stand-in for Akavache's SQLite blob cache, which cannot be had here: LinkerPreserve only names the type.
namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache
    {
    }
}
