/*
 * Pairs SQL command text with its list of SQLite parameters, which starts empty.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace ModelsLib.SyvitroClass
{
    public class SqlObject
    {
        public string sqlText { get; set; }
        public List<SQLiteParameter> paramList = new List<SQLiteParameter>();
    }
}
