/*
 * Loads the model-library view: clicking the online or local button on the side bar fills
 * ClassList from a table that PostHelper returns, and groups and their subcategories are laid out
 * in one flat list. Setting SelectName updates the header label and reloads ModelsList from the
 * local SQLite file, using the Tag of the selected subcategory as the class ID. The constructor
 * stores this form and its ClassList in FormClass static properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DSkin.Forms;
using ModelsLib.SyvitroClass;
using ModelsLib.SyviTroControlsEX;
using ModelsLib.SyviTroForm;

namespace ModelsLib
{
    /// <summary>
    /// 主面板：侧边栏、模型分类列表、模型列表
    /// </summary>
    public partial class MainForm : DSkinForm
    {
        /// <summary>
        /// InitializeComponent has to run first: mainBar and ClassList are created there, so the
        /// FormClass assignments and event hookups below would see null without it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            FormClass.GetForm = this;
            FormClass.GetClassList = ClassList;
            this.mainBar.getOnlineBtn.IsSelectedChanged += OnlineBtn_IsSelectedChanged;
            this.mainBar.getLocalBtn.IsSelectedChanged += LocalBtn_IsSelectedChanged;
            this.mainBar.getUserBtn.MouseClick += UserBtn_MouseClick;
        }

        /// <summary>
        /// 选中的分类名，设置后载入该分类的模型
        /// </summary>
        public string SelectName
        {
            get { return SelectNameLabel.Text; }
            set
            {
                SelectNameLabel.Text = value;
                // A subcategory must be selected before this setter runs, because its Tag supplies
                // the class ID. The label text changes before the models are queried.
                LoadModels(SelectItem.SelectedMCSubItem.Tag.ToString());
            }
        }

        /// <summary>
        /// 模型列表，未选择分类时为 null
        /// </summary>
        public DSkin.Controls.DSkinListBox getModelsListBox
        {
            // Gives null while no subcategory is selected, so callers cannot reach the list before
            // a category is chosen.
            get { return SelectItem.SelectedMCSubItem == null ? null : ModelsList; }
        }

        /// <summary>
        /// 载入分类的模型（本地）
        /// </summary>
        /// <param name="classID">分类ID</param>
        private void LoadModels(string classID)
        {
            // Clearing first keeps models from the previous category out of the list. Tag then
            // records which class ID the list now shows.
            ModelsList.Items.Clear();
            ModelsList.Tag = classID;
            SQLiteHelper sh = new SQLiteHelper();
            sh.strConn = string.Format(@"Data Source={0}", StartupSettings.DataPath);
            // The class ID is bound as a parameter. Only rows whose ClassID matches are returned,
            // and an unknown ID gives an empty list.
            DataTable dt = sh.ExecuteReader("SELECT ID,Name,Path,Version FROM models_Table WHERE ClassID = @ClassID", new SQLiteParameter("@ClassID", classID));
            foreach (DataRow row in dt.Rows)
            {
                BaseModelControl model = new BaseModelControl();
                model.id = row["ID"].ToString();
                model.name = row["Name"].ToString();
                // 路径按添加时的基准（资源文件夹下的 models）还原为绝对路径
                model.file = ModelClass.ConvertToAbsolutePath(row["Path"].ToString(), StartupSettings.ResourcePath + @"\models");
                // 版本为空时保留“未知版本”
                if (row["Version"].ToString() != "")
                {
                    model.version = row["Version"].ToString();
                }
                ModelsList.Items.Add(model);
            }
        }

        /// <summary>
        /// 填充分类列表：没有 parent_ID 的行是分组，有的是其分组下的子分类
        /// </summary>
        /// <param name="dt">ID、class_name、parent_ID、subclass_name</param>
        private void LoadClassList(DataTable dt)
        {
            // Rows are handled in table order, so a subcategory row is placed only if its group's
            // row came earlier. Rows whose parent ID is not in the dictionary are skipped.
            ClassList.Items.Clear();
            Dictionary<string, MCItem> items = new Dictionary<string, MCItem>();
            foreach (DataRow row in dt.Rows)
            {
                string id = row["ID"].ToString();
                string parentID = row["parent_ID"].ToString();
                if (parentID == "")
                {
                    MCItem item = new MCItem();
                    item.ItemName = row["class_name"].ToString();
                    item.Tag = id;
                    // If an ID appears twice, the later group replaces the earlier one in the
                    // dictionary, but both stay in the list.
                    items[id] = item;
                    ClassList.Items.Add(item);
                }
                else if (items.ContainsKey(parentID))
                {
                    MCItem item = items[parentID];
                    MCSubItem sub = new MCSubItem();
                    sub.SubItemName = row["subclass_name"].ToString();
                    sub.Tag = id;
                    item.Add(sub);
                    // 子分类排在分组及其之前的子分类之后
                    ClassList.Items.Insert(ClassList.Items.IndexOf(item) + item.SubItems.Count, sub);
                }
            }
        }

        private void OnlineBtn_IsSelectedChanged(object sender, EventArgs e)
        {
            // IsSelectedChanged fires both when the button is selected and when it is deselected.
            // Only the selected state reloads, so deselecting leaves the current list in place.
            if (this.mainBar.getOnlineBtn.IsSelected)
            {
                LoadClassList(PostHelper.GetOnlineModelClass());
            }
        }

        private void LocalBtn_IsSelectedChanged(object sender, EventArgs e)
        {
            if (this.mainBar.getLocalBtn.IsSelected)
            {
                LoadClassList(PostHelper.GetOfflineModelClass());
            }
        }

        private void UserBtn_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // ShowDialog is modal and blocks this handler until the login form closes.
            UserLoading.GetForm().ShowDialog();
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        private void AddItem_Click(object sender, EventArgs e)
        {
            // The Tag here holds the int ID returned by AddClass, while LoadClassList stores
            // string IDs. Tag.ToString() yields the same text either way. The new group is
            // appended at the end with no subcategories.
            int id = ModelDataBase.AddClass("新分组");
            MCItem item = new MCItem();
            item.ItemName = "新分组";
            item.Tag = id;
            ClassList.Items.Add(item);
        }
    }
}
