/* Stand-in for SQLite.Interop.dll, the native half of System.Data.SQLite 1.0.111, whose package ships
   no build for this machine. It defines only the helpers that this program's queries call, each a thin
   call of Debian's libsqlite3; the plain sqlite3_* imports resolve through libsqlite3 itself.
   start.sh builds it: gcc -shared -fPIC SQLite.Interop.c -lsqlite3 -o src/bin/SQLite.Interop.dll */
#include <sqlite3.h>
#include <string.h>

#define TEXT_OF_STMT(name, call) \
  const char *name(sqlite3_stmt *stmt, int i, int *len) \
  { const char *s = (const char *)call(stmt, i); *len = s ? (int)strlen(s) : 0; return s; }

TEXT_OF_STMT(sqlite3_column_name_interop, sqlite3_column_name)
TEXT_OF_STMT(sqlite3_column_decltype_interop, sqlite3_column_decltype)
TEXT_OF_STMT(sqlite3_bind_parameter_name_interop, sqlite3_bind_parameter_name)

const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int i, int *len)
{
  const unsigned char *s = sqlite3_column_text(stmt, i);
  *len = sqlite3_column_bytes(stmt, i);
  return s;
}

const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{
  const char *s = sqlite3_errmsg(db);
  *len = s ? (int)strlen(s) : 0;
  return s;
}

int sqlite3_open_interop(const char *file, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
  return sqlite3_open_v2(file, db, flags, vfs);
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int bytes, sqlite3_stmt **stmt,
                            const char **rest, int *restBytes)
{
  int rc = sqlite3_prepare_v2(db, sql, bytes, stmt, rest);
  *restBytes = bytes - (int)(*rest - sql);
  return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
const char *interop_libversion(void) { return sqlite3_libversion(); }
const char *interop_sourceid(void) { return sqlite3_sourceid(); }
const char *interop_compileoption_get(int n) { return sqlite3_compileoption_get(n); }
int interop_compileoption_used(const char *name) { return sqlite3_compileoption_used(name); }
