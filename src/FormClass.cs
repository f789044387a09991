/*
 * Static fields that any code can read or set for one main form and one model class list box; both
 * start as null.
 */
using System.Windows.Forms;
using DSkin.Controls;

namespace ModelsLib
{
    public static class FormClass
    {
        /// <summary>
        /// 主面板
        /// </summary>
        public static MainForm GetForm;

        /// <summary>
        /// 模型分类列表
        /// </summary>
        public static DSkinListBox GetClassList;
    }
}
