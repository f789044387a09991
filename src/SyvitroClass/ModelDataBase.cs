/*
 * Keeps model categories, 3D model records, recent-model rows, options and an online category tree
 * in one SQLite file. Nearly every query method builds its SQL as a string and runs it through a
 * new SQLiteHelper whose connection string points at StartupSettings.DataPath. Text values go
 * through EscapeSql, which doubles single quotes before they are placed inside quoted literals.
 * Class_Table stores top-level classes and their subclasses in the same table, told apart by
 * parent_ID, and a trigger removes a class's models when the class row is deleted. The insert
 * methods append SELECT last_insert_rowid() so that one ExecuteScalar call both inserts and
 * returns the new row ID.
 */
using System;
using System.Data.SQLite;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using ModelsLib.SyviTroControlsEX;
using ModelsLib.SyvitroClass;

namespace ModelsLib.SyvitroClass
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public class ModelDataBase
    {
        /// <summary>
        /// 数据文件路径
        /// </summary>
        public static string DB_Path = string.Empty;

        /// <summary>
        /// 数据库表类型
        /// </summary>
        public enum TableType
        { ClassTable, ModelsTable, LastModTable, OptionsTable ,DeleteTrigger, OnlineClassTable}

        /// <summary>
        /// 数据库链接
        /// </summary>
        /// <param name="dataPath">数据库地址,如没有就创建一个新的</param>
        public ModelDataBase(string dataPath)
        {
            // Only a missing file leads to table creation; an existing file is opened as it is,
            // with no check that its tables are present.
            if (!File.Exists(dataPath))
            {
                // CreateFile makes an empty database, and CreateAllTable then sends every CREATE
                // ... IF NOT EXISTS statement in one batch.
                SQLiteConnection.CreateFile(dataPath);
                CreateAllTable();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">值</param>
        private static string EscapeSql(object value)
        {
            // A null value becomes an empty string, so it is written as '' rather than SQL NULL;
            // for example it's becomes it''s, which SQLite reads back as it's inside a quoted
            // literal.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        #region Data Function 数据操作

        /// <summary>
        /// 表是否创建
        /// </summary>
        /// <param name="tableName">表名</param>
        public static Boolean DoesTableExist(string tableName)
        {
            // sqlite_master has one row per table, so for an exact name the count is 0 or 1.
            var strSql = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='"
                        + EscapeSql(tableName)
                        + "'";
            var SQLHelper = new SQLiteHelper();
            SQLHelper.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);

            // ExecuteScalar returns an object, so the count is turned into a string and parsed;
            // any count other than 0 means the table exists.
            if (int.Parse(SQLHelper.ExecuteScalar(strSql).ToString()) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取一个表的数据数量
        /// </summary>
        /// <param name="tableName">数据库表名</param>
        public static int GetDataCount(string tableName)
        {
            // Checking first makes a missing table report 0 instead of failing inside the count
            // query.
            if (DoesTableExist(tableName))
            {
                // Here the single-quoted name is taken by SQLite as the table identifier.
                var strSql = "SELECT count(*) FROM '" + EscapeSql(tableName) + "'";
                var SQLHelper = new SQLiteHelper();
                SQLHelper.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
                return int.Parse(SQLHelper.ExecuteScalar(strSql).ToString());
            }
            return 0;
        }

        #region Model Class 在线模型子类初始化

        /// <summary>
        /// Turns a JSON array of categories into one batch of INSERT OR IGNORE statements. Each
        /// category needs case_sn, case_name and a sub array. For example
        /// {case_sn:"3",case_name:"A",sub:[{case_sn:"31",case_name:"B"}]} gives the rows (ID 3,
        /// class_name A) and (ID 31, parent_ID 3, subclass_name B). Rows whose ID already exists
        /// are skipped, so running it again does not change stored names.
        /// </summary>
        public static void SetModelClass(JArray jarr)
        {
            string sql = string.Empty;
            foreach (JToken jToken in jarr)
            {
                // Each array element must be a JSON object, or the cast throws
                // InvalidCastException.
                JObject jobj = (JObject)jToken;
                /// 插入父类
                sql += "INSERT OR IGNORE INTO 'OnlineClassTable' (ID,class_name) values(";
                sql = sql + "'" + EscapeSql(jobj.GetValue("case_sn")) + "',";
                sql = sql + "'" + EscapeSql(jobj.GetValue("case_name")) + "');";

                // Every category must carry a sub array; without one the cast yields null and the
                // loop below throws.
                JArray jarrTree = (JArray)jobj.GetValue("sub");
                foreach (JToken jtoken in jarrTree)
                {
                    JObject jsonTree = (JObject)jtoken;
                    /// 插入子类
                    sql += "INSERT OR IGNORE INTO 'OnlineClassTable' (ID,parent_ID,subclass_name) values(";
                    sql = sql + "'" + EscapeSql(jsonTree.GetValue("case_sn")) + "',";
                    // A child's parent_ID is its parent's case_sn, which links the child to the
                    // parent row inserted just above.
                    sql = sql + "'" + EscapeSql(jobj.GetValue("case_sn")) + "',";
                    sql = sql + "'" + EscapeSql(jsonTree.GetValue("case_name")) + "');";
                }
            }
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            // All statements run in one call. An empty array leaves sql empty, so nothing is
            // inserted.
            sh.ExecuteNonQuery(sql);
        }

        #endregion

        #region Model Class 模型类别查询

        /// <summary>
        /// 获取所有顶级类型
        /// </summary>
        /// <param name="classID">大类ID</param>
        /// <returns>返回class_name,ID</returns>
        public static DataTable GetModels(int classID)
        {
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            // Top-level rows are the ones with no parent_ID; their name is in class_name, while
            // subclasses keep theirs in subclass_name.
            string strSql = "SELECT ID,class_name FROM Class_Table WHERE parent_ID IS NULL";
            return sh.ExecuteReader(strSql);
        }
         
        #endregion

        #region Class and Models 模型类别增删改

        /// <summary>
        /// 重命名类型名称
        /// </summary>
        /// <param name="classID">类型ID</param>
        /// <param name="subClass">是否是子类型</param>
        /// <param name="className">类名称</param>
        public static void RenameClass(int classID, string className, bool subClass = true)
        {
            string strSql = string.Empty;
            // The flag picks the column that holds the name. Subclass rows use subclass_name and
            // top-level rows use class_name, so a wrong flag writes to the other column and leaves
            // the shown name unchanged.
            if (subClass)
                strSql = "UPDATE Class_Table SET subclass_name = '" + EscapeSql(className) + "' WHERE ID = " + classID;
            else
                strSql = "UPDATE Class_Table SET class_name = '" + EscapeSql(className) + "' WHERE ID = " + classID;
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 删除模型类型
        /// </summary>
        /// <param name="subClass">true表示只删除自身,false表示同时删除子类型</param>
        /// <param name="classID">类型ID</param>
        public static void DeleteClass(int classID, bool subClass = true)
        {
            string strSql = string.Empty;
            // With subClass false, direct children (parent_ID = classID) are deleted as well, one
            // level deep. For classID 5 with children 7 and 8, rows 5, 7 and 8 go, and the
            // DelClassMods trigger deletes the models whose ClassID is 5, 7 or 8.
            if (subClass)
                strSql = "DELETE FROM Class_Table WHERE ID = " + classID;
            else
                strSql = "DELETE FROM Class_Table WHERE ID = " + classID + " OR parent_ID = " + classID;
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 增加模型类型
        /// </summary>
        /// <param name="className">类型名称</param>
        public static int AddClass(string className)
        {
            string strSql = "INSERT OR IGNORE INTO Class_Table (class_name,parent_ID,subclass_name) values(";
            // A top-level row has parent_ID and subclass_name NULL. The trailing SELECT makes
            // ExecuteScalar return the new row's ID.
            strSql = strSql + "'" + EscapeSql(className) + "',NULL,NULL);SELECT last_insert_rowid() newid";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            return int.Parse(sh.ExecuteScalar(strSql).ToString());
        }

        /// <summary>
        /// 增加模型类型
        /// </summary>
        /// <param name="className">类型名称</param>
        /// <param name="parentID">父类ID</param>
        public static int AddClass(string className, int parentID)
        {
            string strSql = "INSERT OR IGNORE INTO Class_Table (class_name,parent_ID,subclass_name) values(";
            // A subclass row mirrors the top-level layout: class_name is NULL, and the name goes
            // in subclass_name under the given parent_ID.
            strSql = strSql + "NULL," + parentID + ",'" + EscapeSql(className) + "');SELECT last_insert_rowid() newid";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            return int.Parse(sh.ExecuteScalar(strSql).ToString());
        }

        /// <summary>
        /// 增加3D模型
        /// </summary>
        /// <param name="classID">模型类ID</param>
        /// <param name="type">类型</param>
        /// <param name="modFile">模型文件</param>
        public static int AddModel(int classID,int type, ModelProperties modFile)
        {
            var projectPath = StartupSettings.ResourcePath;
            // 模型参数
            string strSql = "INSERT OR IGNORE INTO models_Table (ClassID,type,name,path,picture,thumb,version,verts,polys,filesize,hash) values (";
            // The model path and picture are stored through ConvertToRelativePath against
            // ResourcePath\models, and the thumbnail against ResourcePath\Thumbnail.
            strSql = strSql + classID + "," + type + ",'" + EscapeSql(modFile.name) + "','" + EscapeSql(ModelClass.ConvertToRelativePath(modFile.path, projectPath + @"\models")) + "',";
            // In these optional fields a null string or a zero number is written as SQL NULL. So a
            // model with verts = 0 reads back with Verts NULL, not 0.
            if (modFile.picture == null)
                strSql += "NULL,"; else strSql = strSql + "'" + EscapeSql(ModelClass.ConvertToRelativePath(modFile.picture, projectPath + @"\models")) + "',";
            if (modFile.thumb == null)
                strSql += "NULL,"; else strSql = strSql + "'" + EscapeSql(ModelClass.ConvertToRelativePath(modFile.thumb, projectPath + @"\Thumbnail")) + "',";
            if (modFile.version == 0)
                strSql += "NULL,"; else strSql = strSql + modFile.version + ",";
            if (modFile.verts == 0)
                strSql += "NULL,"; else strSql = strSql + modFile.verts + ",";
            if (modFile.polys == 0)
                strSql += "NULL,"; else strSql = strSql + modFile.polys + ",";
            if (modFile.fileSize == 0)
                strSql += "NULL,"; else strSql = strSql + modFile.fileSize + ",";
            // The hash closes the value list with ")". Path and Hash are UNIQUE, so OR IGNORE
            // skips a model whose path or hash is already stored instead of raising an error.
            if (modFile.hash == null)
                strSql += "NULL)"; else strSql = strSql + "'" + EscapeSql(modFile.hash) + "')";
            // ID确认,返回ID值
            strSql += ";SELECT last_insert_rowid() newid";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            return int.Parse(sh.ExecuteScalar(strSql).ToString());
        }

        /// <summary>
        /// 删除3D模型
        /// </summary>
        /// <param name="modelID">模型ID</param>
        public static int DeleteModel(string modelID)
        {
            // The ID is compared as a quoted literal; the INTEGER column's affinity makes '12'
            // match ID 12. The result is the number of rows deleted, 0 if none matched.
            string strSql = "DELETE FROM models_Table WHERE ID = '" + EscapeSql(modelID) + "'";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            return sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 重命名3D模型
        /// </summary>
        /// <param name="modelID">模型ID</param>
        /// <param name="newName">新名称</param>
        public static int ReNameModel(string modelID, string newName)
        {
            // Returns the number of rows updated, 0 when no model has that ID.
            string strSql = "UPDATE models_Table SET name='" + EscapeSql(newName) + "' WHERE ID='" + EscapeSql(modelID) + "'";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            return sh.ExecuteNonQuery(strSql);
        }

        #endregion

        #endregion

        #region Create Table 创建数据表

        /// <summary>
        /// 得到创建数据表的语句
        /// </summary>
        /// <param name="ct">类型</param>
        public string GetTableType(TableType ct)
        {
            // Returns the DDL for one table type. Every statement ends in a semicolon, so results
            // can be concatenated into one batch. A value outside the enum gives an empty string.
            string strSql = string.Empty;
            switch (ct)
            {
                case TableType.ClassTable:
                    strSql = @"CREATE TABLE IF NOT EXISTS 'Class_Table'
		            (
		                [ID]				INTEGER			PRIMARY KEY		AUTOINCREMENT, 
		                [class_name]		VARCHAR(10), 
		                [parent_ID]			INTEGER			DEFAULT NULL,
		                [subclass_name]		VARCHAR(10)		
		            );";
                    break;
                case TableType.ModelsTable:
                    strSql = @"CREATE TABLE IF NOT EXISTS 'models_Table'
                    (
                        [ID]		INTEGER			PRIMARY KEY		AUTOINCREMENT,
		                [ClassID]	INTEGER							NOT NULL,
		                [Type]		INTEGER			DEFAULT 1		NOT NULL,
		                [Name]		VARCHAR(10)						NOT NULL, 
		                [Path]		VARCHAR(255)	UNIQUE			NOT NULL, 
		                [Picture]	VARCHAR(255),
		                [Thumb]		VARCHAR(255),
		                [Version]	INTEGER, 
		                [Verts]		NUMERIC, 
		                [Polys]		NUMERIC,
		                [FileSize]	INTEGER,
		                [Hash]		INTEGER			UNIQUE
		            );";
                    break;
                case TableType.LastModTable:
                    strSql = @"CREATE TABLE IF NOT EXISTS 'last_Table'
		            (
		                [ModelID]		INTEGER		UNIQUE		NOT NULL, 
		                [CreatedTime] TimeStamp 	NOT NULL	DEFAULT (datetime('now','localtime'))
		            );";
                    break;
                case TableType.OptionsTable:
                    strSql = @"CREATE TABLE IF NOT EXISTS 'options'
		            (
			            [name]			TEXT 		UNIQUE		NOT NULL,
			            [value]			TEXT,
			            [CreatedTime] 	TimeStamp	NOT NULL	DEFAULT (datetime('now','localtime'))
		            );";
                    break;
                case TableType.DeleteTrigger:
                    // Before each Class_Table row is deleted, this deletes the models whose
                    // ClassID equals that row's ID (old.ID). SQLite column names ignore case, so
                    // classID matches ClassID.
                    strSql = @"CREATE TRIGGER IF NOT EXISTS DelClassMods BEFORE DELETE ON Class_Table
					BEGIN
					    DELETE FROM models_Table WHERE classID = old.ID;
					END;";
                    break;
                case TableType.OnlineClassTable:
                    strSql = @"CREATE TABLE IF NOT EXISTS 'OnlineClassTable'
		            (
		                [ID]				INTEGER			PRIMARY KEY		AUTOINCREMENT, 
		                [class_name]		VARCHAR(10), 
		                [parent_ID]			INTEGER			DEFAULT NULL,
		                [subclass_name]		VARCHAR(10)		
		            );";
                    break;
                default:
                    break;
            }
            return strSql;
        }

        /// <summary>
        /// 创建SQLite表
        /// </summary>
        /// <param name="ct">类型</param>
        public void CreateTable(TableType ct)
        {
            // Runs a single statement from GetTableType, so one table can be created without the
            // rest.
            string strSql = this.GetTableType(ct);

            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 创建所有表
        /// </summary>
        public void CreateAllTable()
        {
            //创建数据表
            string strSql = this.GetTableType(TableType.ClassTable);
            // Class_Table has to be created before the trigger, because a trigger must be attached
            // to an existing table.
            strSql += this.GetTableType(TableType.DeleteTrigger);
            strSql += this.GetTableType(TableType.LastModTable);
            strSql += this.GetTableType(TableType.ModelsTable);
            strSql += this.GetTableType(TableType.OptionsTable);
            strSql += this.GetTableType(TableType.OnlineClassTable);

            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            // The whole concatenated batch goes through one ExecuteScalar call; only the tables it
            // creates matter.
            sh.ExecuteScalar(strSql);
        }

        /// <summary>
        /// 创建模型类型表
        /// </summary>
        public void CreateClassTable()
        {
            // Repeats the ClassTable DDL from GetTableType, so a schema change has to be made in
            // both places.
            string strSql =
            @"CREATE TABLE IF NOT EXISTS Class_Table
		    (
		        [ID]				INTEGER			PRIMARY KEY		AUTOINCREMENT, 
		        [class_name]		VARCHAR(10), 
		        [parent_ID]			INTEGER			DEFAULT NULL,
		        [subclass_name]		VARCHAR(10)		
		    )";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 创建3D模型表
        /// </summary>
        public void CreateModelsTable()
        {
            // Same columns and constraints as the ModelsTable case in GetTableType; keep the two
            // in step.
            string strSql = @"CREATE TABLE IF NOT EXISTS 'models_Table'
            (
                [ID]		INTEGER			PRIMARY KEY		AUTOINCREMENT,
		        [ClassID]	INTEGER							NOT NULL,
		        [Type]		INTEGER			DEFAULT 1		NOT NULL,
		        [Name]		VARCHAR(10)						NOT NULL, 
		        [Path]		VARCHAR(255)	UNIQUE			NOT NULL, 
		        [Picture]	VARCHAR(255),
		        [Thumb]		VARCHAR(255),
		        [Version]	INTEGER, 
		        [Verts]		NUMERIC, 
		        [Polys]		NUMERIC,
		        [FileSize]	INTEGER,
		        [Hash]		INTEGER			UNIQUE
		    )";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 创建本地最后记录表
        /// </summary>
        public void CreateLastModTable()
        {
            // Same DDL as the LastModTable case. ModelID is unique, and CreatedTime defaults to
            // the local time of insertion.
            string strSql = @"CREATE TABLE IF NOT EXISTS last_Table
		    (
		        [ModelID]		INTEGER		UNIQUE		NOT NULL, 
		        [CreatedTime] TimeStamp 	NOT NULL	DEFAULT (datetime('now','localtime'))
		    )";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 创建设置选项表
        /// </summary>
        public void CreateOptionsTable()
        {
            // Same DDL as the OptionsTable case. Each option name may appear once, and its value
            // is free text.
            string strSql = @"CREATE TABLE IF NOT EXISTS options
		    (
			    [name]			TEXT 		UNIQUE		NOT NULL,
			    [value]			TEXT,
			    [CreatedTime] 	TimeStamp	NOT NULL	DEFAULT (datetime('now','localtime'))
		    )";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 创建删除类的触发器
        /// </summary>
        public void CreateDeleteTrigger()
        {
            // Same trigger as the DeleteTrigger case. IF NOT EXISTS makes repeat calls do nothing.
            string strSql = @"CREATE TRIGGER IF NOT EXISTS DelClassMods BEFORE DELETE ON Class_Table
					BEGIN
					    DELETE FROM models_Table WHERE classID = old.ID;
					END;";
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            sh.ExecuteNonQuery(strSql);
        }

        #endregion

    }
}
