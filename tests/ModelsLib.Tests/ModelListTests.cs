/*
 * Drives the main form's model browser end to end. A group with two subcategories is written to
 * the local database, and the group is opened in the class list. .max files are then imported into
 * the list box of the selected subcategory, and the cards are read back as text. The App helpers
 * show forms, click controls, reach private fields, call protected handlers by name and capture
 * message box text. All three tests share the App collection, so they run one after another on
 * shared state.
 */
using System;
using System.Drawing;
using System.IO;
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
    /// 模型：导入、列表、拖出
    /// </summary>
    [Collection("App")]
    public class ModelListTests
    {
        /// <summary>
        /// 本地库里的一个分组与两个子分类
        /// </summary>
        static string Library(string group)
        {
            // AddClass without a parent id creates a top-level group and returns its id. The next
            // two calls pass that id, so both rows become its subcategories.
            int id = ModelDataBase.AddClass(group);
            ModelDataBase.AddClass("甲", id);
            ModelDataBase.AddClass("乙", id);
            return id.ToString();
        }

        /// <summary>
        /// 在分类列表里点开分组，返回它的子分类
        /// </summary>
        static MCSubItem[] Open(string id)
        {
            // Single fails the test unless exactly one top-level item in the class list carries
            // this id as its Tag.
            MCItem item = App.Items(FormClass.GetClassList).OfType<MCItem>().Single(g => g.Tag.ToString() == id);
            App.Click(item);
            return item.SubItems.ToArray();
        }

        /// <summary>
        /// 按“添加模型”的做法导入一个 max 文件
        /// </summary>
        static int Import(DSkinListBox listBox, string path)
        {
            ModelProperties modelPro = new ModelProperties(path);
            // The list box Tag holds the selected subcategory's id. AddModel returns 0 when
            // nothing is stored, and the tests expect that for a file already in the subcategory.
            // Only a nonzero id gets a card.
            int id = ModelDataBase.AddModel(int.Parse(listBox.Tag.ToString()), 1, modelPro);
            if (id != 0)
            {
                modelPro.id = id;
                listBox.Items.Add(new BaseModelControl(modelPro));
            }
            return id;
        }

        /// <summary>
        /// Each card reads as name and version. For example, chair.max containing "Saved As
        /// Version: 23.00" is expected to read "chair 2021".
        /// </summary>
        static string[] Cards(DSkinListBox list) =>
            App.Items(list).Cast<BaseModelControl>().Select(c => c.name + " " + c.version).ToArray();

        [Fact]
        public void Imported_models_come_back_with_their_category_and_after_a_restart()
        {
            string chair = App.MaxFile("chair.max", "Saved As Version: 23.00 Vertices: 1200 Faces: 2400");
            string table = App.MaxFile("table.max", "Saved As Version: 23.00 Vertices: 300 Faces: 500");
            string group = Library("导入组"), other = Library("另一组");
            using (MainForm form = App.ShowMainForm(true))
            {
                MCSubItem[] subs = Open(group);
                App.Click(subs[0]);
                DSkinListBox list = form.getModelsListBox;
                Assert.NotEqual(0, Import(list, chair));
                Assert.NotEqual(0, Import(list, table));
                Assert.Equal(0, Import(list, chair));
                Assert.Equal(new[] { "chair 2021", "table 2021" }, Cards(list));

                // Switching to the empty second subcategory and back shows that the list is
                // refilled for each subcategory.
                App.Click(subs[1]);
                Assert.Empty(Cards(list));
                App.Click(subs[0]);
                Assert.Equal(new[] { "chair 2021", "table 2021" }, Cards(list));

                BaseModelControl card = (BaseModelControl)list.Items[1];
                App.Click(App.Field<DuiPictureBox>(card, "Picture"));
                Assert.True(card.IsSelected);
                Assert.Equal(Color.FromArgb(0, 100, 100), card.BackColor);
                Assert.Equal(chair, ((BaseModelControl)list.Items[0]).file);
                form.Close();
            }
            // A fresh main form has to rebuild the cards from what was stored. The other group's
            // subcategory must stay empty.
            using (MainForm form = App.ShowMainForm(true))
            {
                App.Click(Open(other)[0]);
                Assert.Empty(Cards(form.getModelsListBox));
                App.Click(Open(group)[0]);
                Assert.Equal(new[] { "chair 2021", "table 2021" }, Cards(form.getModelsListBox));
            }
        }

        [Fact]
        public void Dragging_a_card_whose_file_is_gone_says_so_on_release()
        {
            string gone = App.MaxFile("gone.max", "Saved As Version: 23.00 Vertices: 1 Faces: 1");
            string group = Library("拖放组");
            using (MainForm form = App.ShowMainForm(true))
            {
                App.Click(Open(group)[0]);
                Import(form.getModelsListBox, gone);
                File.Delete(gone);
                BaseModelControl card = (BaseModelControl)form.getModelsListBox.Items[0];
                DuiPictureBox picture = App.Field<DuiPictureBox>(card, "Picture");

                // Pressing at (40,40) and moving to (60,70) with the left button held starts a
                // drag. The release reports the missing file as its path, a line break and the
                // not-found text.
                App.Call(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
                App.Call(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 70, 0));
                string message = App.MessageOf(() => App.Call(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 70, 0)));

                Assert.Equal(gone + "\r\n未找到此文件!", message);
            }
        }

        [Fact]
        public void Dragging_a_card_whose_file_exists_drops_it_into_3ds_Max_or_says_there_is_none()
        {
            string chair = App.MaxFile("drop.max", "Saved As Version: 23.00 Vertices: 1 Faces: 1");
            string drops = Path.Combine(App.Temp, "drops.txt");
            string group = Library("投放组");
            using (MainForm form = App.ShowMainForm(true))
            {
                App.Click(Open(group)[0]);
                Import(form.getModelsListBox, chair);
                DuiPictureBox picture = App.Field<DuiPictureBox>((BaseModelControl)form.getModelsListBox.Items[0], "Picture");
                // Each drag presses and moves without releasing, so its outcome must show during
                // the move. MessageOf is expected to give null when no message appears.
                Func<string> drag = () => App.MessageOf(() =>
                {
                    App.Call(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
                    App.Release(form.getModelsListBox);
                    App.Call(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 70, 0));
                });

                // While MAXSTANDIN_DROPS names a file, the drop is expected to succeed silently
                // and write the dragged path there. The finally clears the variable, so the second
                // drag finds no target and reports that files can only be dropped into Max.
                Environment.SetEnvironmentVariable("MAXSTANDIN_DROPS", drops);
                try { Assert.Null(drag()); }
                finally { Environment.SetEnvironmentVariable("MAXSTANDIN_DROPS", null); }
                Assert.Equal(new[] { chair }, File.ReadAllLines(drops));

                Assert.Equal("文件只能拖放到max内!", drag());
            }
        }
    }
}
