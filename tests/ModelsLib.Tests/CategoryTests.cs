/*
 * Drives the main form's category list through its context menus and clicks, then checks both the
 * controls and the rows in Class_Table and models_Table. The tests share the App collection, so
 * they run one at a time against the same database and the same static FormClass and SelectItem
 * state. Each test opens a MainForm through App.ShowMainForm and disposes it at the end. The
 * helpers flatten the list into names, fetch a class row with its children, fire a named menu
 * item, and rename through the inline editor.
 */
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using ModelsLib.SyviTroControlsEX;
using ModelsLib.SyvitroClass;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 主面板的分类列表：在线与本地、分组、子分类
    /// </summary>
    [Collection("App")]
    public class CategoryTests
    {
        /// <summary>
        /// Every list item must be an MCItem group or an MCSubItem; any other type throws
        /// InvalidCastException. Names come out in list order.
        /// </summary>
        static string[] Names(DSkinListBox list) =>
            App.Items(list).Select(c => c is MCItem g ? g.ItemName : ((MCSubItem)c).SubItemName).ToArray();

        /// <summary>
        /// Returns the row whose ID matches plus every row whose parent_ID matches. For a group
        /// that is the group with its subcategories, and the result is empty once the group is
        /// deleted.
        /// </summary>
        static DataTable Rows(int id) =>
            App.Db.ExecuteReader("SELECT * FROM Class_Table WHERE ID = @id OR parent_ID = @id", new SQLiteParameter("@id", id));

        static void MenuClick(Control c, string item)
        {
            // Menu items are looked up by their Name key. A missing key gives null and then a
            // NullReferenceException.
            c.ContextMenuStrip.Items[item].PerformClick();
            App.Pump();
        }

        /// <summary>
        /// 新分组，经分类列表的右键菜单添加
        /// </summary>
        static MCItem AddGroup(DSkinListBox list)
        {
            // Relies on the new group being appended as the last list item.
            MenuClick(list, "AddItem");
            return (MCItem)list.Items[list.Items.Count - 1];
        }

        static void Rename(DuiBaseControl item, string menu, string text)
        {
            MenuClick(item, menu);
            // Single fails unless the menu opened exactly one inline editor.
            DuiTextBox box = item.Controls.OfType<DuiTextBox>().Single();
            box.Text = text;
            // Moving focus to the class list ends the edit; the following assertions show the name
            // taking effect only after this.
            FormClass.GetClassList.Focus();
            App.Pump();
        }

        [Fact]
        public void Online_button_shows_the_online_categories_and_local_the_library()
        {
            // These rows are written straight to the database before the form opens, so only the
            // local view can show them.
            int group = ModelDataBase.AddClass("本地组");
            ModelDataBase.AddClass("本地子", group);
            using (MainForm form = App.ShowMainForm(false))
            {
                Assert.Same(form, FormClass.GetForm);
                Assert.Equal(new[] { "家具", "沙发", "椅子", "床", "灯具", "吊灯", "台灯", "植物", "盆栽" }, Names(FormClass.GetClassList));
                // Subcategories of an online group start hidden.
                Assert.True(((MCItem)FormClass.GetClassList.Items[0]).SubItems.All(s => !s.Visible));

                App.Click(App.Field<MainBar>(form, "mainBar").getLocalBtn);
                string[] names = Names(FormClass.GetClassList);
                Assert.DoesNotContain("家具", names);
                // A local subcategory is listed directly after its group.
                Assert.Equal("本地子", names[System.Array.IndexOf(names, "本地组") + 1]);
            }
        }

        [Fact]
        public void Groups_are_added_renamed_opened_and_deleted_with_their_subcategories_and_models()
        {
            using (MainForm form = App.ShowMainForm(true))
            {
                DSkinListBox list = FormClass.GetClassList;
                MCItem group = AddGroup(list);
                // A group's Tag holds its Class_Table ID as text.
                int id = int.Parse(group.Tag.ToString());
                Assert.Equal("新分组", group.ItemName);
                Assert.Equal("新分组", Rows(id).Rows[0]["class_name"]);

                // An empty name is not applied, so the group keeps "新分组".
                Rename(group, "ReNameItem", "");
                Assert.Equal("新分组", group.ItemName);
                // The apostrophe checks that quotes reach both the label and the class_name column
                // unchanged.
                Rename(group, "ReNameItem", "灯'具");
                Assert.Equal("灯'具", group.ItemName);
                Assert.Equal("灯'具", Rows(id).Rows[0]["class_name"]);
                Assert.Empty(group.Controls.OfType<DuiTextBox>());

                MenuClick(group, "AddSubItem");
                MenuClick(group, "AddSubItem");
                // The count label shows the number of subcategories in brackets, so two adds give
                // "[2]".
                Assert.Equal("[2]", App.Field<DuiLabel>(group, "SubItemCount").Text);
                Assert.Equal(list.Items.IndexOf(group) + 1, list.Items.IndexOf(group.SubItems[1]));
                Assert.All(group.SubItems, s => Assert.False(s.Visible));
                // Each click on the group's name label toggles its subcategories, first to shown
                // and then back to hidden.
                App.Click(App.Field<DuiLabel>(group, "ThisName"));
                Assert.All(group.SubItems, s => Assert.True(s.Visible));
                App.Click(App.Field<DuiLabel>(group, "ThisName"));
                Assert.All(group.SubItems, s => Assert.False(s.Visible));

                int sub = int.Parse(group.SubItems[0].Tag.ToString());
                // A model under the first subcategory checks that deleting the group also removes
                // its models.
                ModelDataBase.AddModel(sub, 1, new ModelProperties(App.MaxFile("group.max", "Saved As Version: 23.00 Vertices: 1 Faces: 1")));
                MCSubItem first = group.SubItems[0];
                // Deleting the group disposes it and its subcategories, takes it out of the list,
                // and removes its rows and its models.
                MenuClick(group, "DeleteItem");
                Assert.True(group.IsDisposed && first.IsDisposed);
                Assert.Equal(-1, list.Items.IndexOf(group));
                Assert.Equal(0, Rows(id).Rows.Count);
                Assert.Equal(0, App.Db.ExecuteReader("SELECT ID FROM models_Table WHERE ClassID = @c", new SQLiteParameter("@c", sub)).Rows.Count);
            }
        }

        [Fact]
        public void Subcategories_are_added_renamed_deleted_and_chosen_one_at_a_time()
        {
            using (MainForm form = App.ShowMainForm(true))
            {
                MCItem group = AddGroup(FormClass.GetClassList);
                MenuClick(group, "AddSubItem");
                MenuClick(group, "AddSubItem");
                App.Click(group);
                MCSubItem first = group.SubItems[0], second = group.SubItems[1];
                Assert.Equal("新分类", first.SubItemName);
                // No models list exists until a subcategory is chosen.
                Assert.Null(form.getModelsListBox);

                App.Click(first);
                Assert.True(first.IsSelected);
                Assert.Same(first, SelectItem.SelectedMCSubItem);
                // The models list is tagged with the chosen subcategory's ID text.
                Assert.Equal(first.Tag.ToString(), form.getModelsListBox.Tag);

                // Choosing the renamed second subcategory deselects the first, so only one is
                // selected at a time, and the form's SelectName follows the new name.
                Rename(second, "ReNameSubItem", "椅'子");
                App.Click(second);
                Assert.False(first.IsSelected);
                Assert.True(second.IsSelected);
                Assert.Equal("椅'子", form.SelectName);
                Assert.Equal(second.Tag.ToString(), form.getModelsListBox.Tag);
                Assert.Equal("椅'子", Rows(int.Parse(second.Tag.ToString())).Rows[0]["subclass_name"]);

                // Deleting a subcategory drops it from SubItems, updates the count to "[1]" and
                // removes its row.
                MenuClick(first, "DeleteSubItem");
                Assert.Equal(new[] { second }, group.SubItems);
                Assert.Equal("[1]", App.Field<DuiLabel>(group, "SubItemCount").Text);
                Assert.Equal(0, Rows(int.Parse(first.Tag.ToString())).Rows.Count);
            }
        }
    }
}
