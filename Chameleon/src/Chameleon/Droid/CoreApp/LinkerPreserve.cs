/*
 * Names the Akavache SQLite blob cache type inside a Preserve-marked class so that type stays
 * referenced; the static constructor throws, so any use of the class fails.
 */
using System;
using Akavache.Sqlite3;
using RefitInternalGenerated;

namespace Chameleon.Droid.CoreApp
{
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
        }
    } 
}
