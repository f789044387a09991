/*
 * Tests ModelDataBase and SQLiteHelper directly on the database that App.Start prepares, reading
 * results back with parameterized queries through App.Db. The tests share one database and run one
 * after another, so each creates its own groups and subcategories and checks only the IDs it got
 * back, or counts measured against an earlier value. Model records come from small compound files
 * written by App.MaxFile.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ModelsLib.SyvitroClass;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 数据库规则：ModelDataBase 与 SQLiteHelper
    /// </summary>
    [Collection("App")]
    public class DataBaseTests
    {
        static DataTable Query(string sql, params SQLiteParameter[] ps) => App.Db.ExecuteReader(sql, ps);

        /// <summary>
        /// If no row matches, Rows[0] throws IndexOutOfRangeException.
        /// </summary>
        static DataRow ClassRow(int id) => Query("SELECT * FROM Class_Table WHERE ID = @id", new SQLiteParameter("@id", id)).Rows[0];

        static int ModelCount(int classID) =>
            Query("SELECT ID FROM models_Table WHERE ClassID = @c", new SQLiteParameter("@c", classID)).Rows.Count;

        static ModelProperties Model(string name, string summary) => new ModelProperties(App.MaxFile(name, summary));

        [Fact]
        public void Names_with_quotes_are_stored_as_typed_in_the_column_of_their_kind()
        {
            // A group's name goes to class_name with an empty parent_ID. A subcategory leaves
            // class_name empty and holds its group's ID as text in parent_ID. The assertions
            // compare against "", so these columns hold empty strings, not NULL.
            int group = ModelDataBase.AddClass("O'Brien组");
            int sub = ModelDataBase.AddClass("it's", group);
            Assert.Equal("O'Brien组", ClassRow(group)["class_name"]);
            Assert.Equal("", ClassRow(group)["parent_ID"]);
            Assert.Equal("", ClassRow(sub)["class_name"]);
            Assert.Equal(group.ToString(), ClassRow(sub)["parent_ID"]);

            // Passing false renames a group in class_name; the default renames a subcategory in
            // subclass_name. Each leaves the other column empty.
            ModelDataBase.RenameClass(group, "a'b", false);
            ModelDataBase.RenameClass(sub, "c'd");
            Assert.Equal("a'b", ClassRow(group)["class_name"]);
            Assert.Equal("", ClassRow(group)["subclass_name"]);
            Assert.Equal("c'd", ClassRow(sub)["subclass_name"]);
            Assert.Equal("", ClassRow(sub)["class_name"]);
        }

        [Fact]
        public void Deleting_a_group_takes_its_subcategories_and_the_trigger_their_models()
        {
            int group = ModelDataBase.AddClass("删组");
            int sub1 = ModelDataBase.AddClass("子一", group);
            int sub2 = ModelDataBase.AddClass("子二", group);
            ModelDataBase.AddModel(sub1, 1, Model("del1.max", "Saved As Version: 23.00 Vertices: 1 Faces: 1"));
            ModelDataBase.AddModel(sub2, 1, Model("del2.max", "Saved As Version: 23.00 Vertices: 1 Faces: 1"));

            // With true, only this subcategory and its models go; the group and its other
            // subcategory with its model stay.
            ModelDataBase.DeleteClass(sub2, true);
            Assert.Equal(0, ModelCount(sub2));
            Assert.Equal(1, ModelCount(sub1));
            Assert.Equal(2, Query("SELECT ID FROM Class_Table WHERE ID IN (@g, @s)", new SQLiteParameter("@g", group), new SQLiteParameter("@s", sub1)).Rows.Count);

            // Deleting the group removes it and its remaining subcategory, and sub1's model
            // disappears as well.
            ModelDataBase.DeleteClass(group, false);
            Assert.Equal(0, Query("SELECT ID FROM Class_Table WHERE ID = @g OR parent_ID = @g", new SQLiteParameter("@g", group)).Rows.Count);
            Assert.Equal(0, ModelCount(sub1));
        }

        [Fact]
        public void AddModel_stores_zero_counts_as_null_and_refuses_a_stored_path()
        {
            int sub = ModelDataBase.AddClass("计数", ModelDataBase.AddClass("计数组"));
            ModelProperties known = Model("known.max", "Saved As Version: 23.00 Vertices: 8 Faces: 6");
            ModelProperties blank = Model("blank.max", "Saved As Version: 9.00 Vertices: 0 Faces: 0");
            int id = ModelDataBase.AddModel(sub, 1, known);
            int blankID = ModelDataBase.AddModel(sub, 1, blank);

            DataRow row = Query("SELECT * FROM models_Table WHERE ID = @id", new SQLiteParameter("@id", id)).Rows[0];
            // The name is the file name without ".max", and a path outside the resource folder is
            // stored as given. Version 23.00 is stored as "2021", the counts are stored as text,
            // and Picture is empty.
            Assert.Equal(new object[] { "known", known.path, "2021", "8", "6", "" }, new[] { row["Name"], row["Path"], row["Version"], row["Verts"], row["Polys"], row["Picture"] });
            DataRow blankRow = Query("SELECT * FROM models_Table WHERE ID = @id", new SQLiteParameter("@id", blankID)).Rows[0];
            // Version 9.00 is kept as "9", and zero counts are stored as empty strings.
            Assert.Equal(new object[] { "9", "", "" }, new[] { blankRow["Version"], blankRow["Verts"], blankRow["Polys"] });

            // Adding the same file again returns 0 and writes no row, so the count stays at 2.
            Assert.Equal(0, ModelDataBase.AddModel(sub, 1, known));
            Assert.Equal(2, ModelCount(sub));

            // ReNameModel and DeleteModel return the number of rows changed, so a second delete of
            // the same ID gives 0.
            Assert.Equal(1, ModelDataBase.ReNameModel(id.ToString(), "新'名"));
            Assert.Equal("新'名", Query("SELECT Name FROM models_Table WHERE ID = @id", new SQLiteParameter("@id", id)).Rows[0][0]);
            Assert.Equal(1, ModelDataBase.DeleteModel(id.ToString()));
            Assert.Equal(0, ModelDataBase.DeleteModel(id.ToString()));

            string resource = StartupSettings.ResourcePath;
            // ResourcePath is static, so it is restored in finally. A file in its models subfolder
            // is stored as the relative path ".\lib.max".
            StartupSettings.ResourcePath = @"C:\Users\me\模型库";
            try
            {
                ModelProperties inLibrary = Model("lib.max", "Saved As Version: 23.00 Vertices: 8 Faces: 6");
                inLibrary.path = @"C:\Users\me\模型库\models\lib.max";
                int libID = ModelDataBase.AddModel(sub, 1, inLibrary);
                Assert.Equal(@".\lib.max", Query("SELECT Path FROM models_Table WHERE ID = @id", new SQLiteParameter("@id", libID)).Rows[0][0]);
            }
            finally
            {
                StartupSettings.ResourcePath = resource;
            }
        }

        [Fact]
        public void Table_checks_count_rows_and_a_missing_table_counts_zero()
        {
            Assert.True(ModelDataBase.DoesTableExist("Class_Table"));
            // DelClassMods is a trigger, so the table check reports false for it.
            Assert.False(ModelDataBase.DoesTableExist("DelClassMods"));
            Assert.Equal(0, ModelDataBase.GetDataCount("no_such_table"));
            int before = ModelDataBase.GetDataCount("Class_Table");
            ModelDataBase.AddClass("计数表");
            Assert.Equal(before + 1, ModelDataBase.GetDataCount("Class_Table"));
        }

        [Fact]
        public void Create_methods_make_again_a_missing_table_or_trigger()
        {
            // Drops two tables and the trigger, then checks that each Create method rebuilds the
            // missing object.
            ModelDataBase db = new ModelDataBase(StartupSettings.DataPath);
            SQLiteHelper sh = App.Db;
            sh.ExecuteNonQuery("DROP TABLE last_Table; DROP TABLE options; DROP TRIGGER DelClassMods");
            db.CreateTable(ModelDataBase.TableType.LastModTable);
            db.CreateOptionsTable();
            db.CreateDeleteTrigger();
            Assert.True(ModelDataBase.DoesTableExist("last_Table") && ModelDataBase.DoesTableExist("options"));
            Assert.Equal("1", sh.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type='trigger' AND name='DelClassMods'").ToString());
        }

        [Fact]
        public void ExecTransaction_commits_every_statement_with_its_parameters()
        {
            // The second statement updates the row that the first inserts, so a final value of "b"
            // shows that both ran in order inside the committed transaction.
            var first = new SqlObject { sqlText = "INSERT INTO options (name, value) VALUES (@n, @v)" };
            first.paramList.Add(new SQLiteParameter("@n", "tx1"));
            first.paramList.Add(new SQLiteParameter("@v", "a"));
            var second = new SqlObject { sqlText = "UPDATE options SET value = @v WHERE name = 'tx1'" };
            second.paramList.Add(new SQLiteParameter("@v", "b"));

            Assert.True(App.Db.ExecTransaction(new List<SqlObject> { first, second }));
            Assert.Equal("b", Query("SELECT value FROM options WHERE name = 'tx1'").Rows[0][0]);
        }

        [Fact]
        public void Online_categories_are_kept_and_top_level_groups_listed()
        {
            // Json.NET accepts single-quoted strings here. The group name holds an apostrophe, so
            // it is double-quoted.
            ModelDataBase.SetModelClass(Newtonsoft.Json.Linq.JArray.Parse(
                "[{'case_sn':'9001','case_name':\"O'组\",'sub':[{'case_sn':'900101','case_name':'子'}]}]"));
            // Online IDs come back as text. The group keeps its name in class_name, and the sub
            // row has its group's ID in parent_ID and its name in subclass_name.
            DataTable online = Query("SELECT ID, class_name, parent_ID, subclass_name FROM OnlineClassTable WHERE ID IN (9001, 900101) ORDER BY ID");
            Assert.Equal(new object[] { "9001", "O'组", "", "" }, online.Rows[0].ItemArray);
            Assert.Equal(new object[] { "900101", "", "9001", "子" }, online.Rows[1].ItemArray);

            int group = ModelDataBase.AddClass("顶级");
            ModelDataBase.AddClass("非顶级", group);
            // The rows for 0 include the new top-level group, and none has an empty class_name, so
            // no subcategory rows are listed.
            DataTable top = ModelDataBase.GetModels(0);
            Assert.Contains(top.Rows.Cast<DataRow>(), r => r["class_name"].ToString() == "顶级");
            Assert.DoesNotContain(top.Rows.Cast<DataRow>(), r => r["class_name"].ToString() == "");
        }
    }
}
