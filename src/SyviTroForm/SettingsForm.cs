/*
 * Shows and changes the resource folder. The read-only box starts with
 * StartupSettings.ResourcePath. A folder picked in the dialog is created, saved under
 * HKEY_CURRENT_USER\SOFTWARE\SyviTro as resourcePath, and then copied into StartupSettings and the
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ModelsLib.SyvitroClass;

namespace ModelsLib.SyviTroForm
{
    /// <summary>
    /// 设置面板
    /// </summary>
    public partial class SettingsForm : BaseForm
    {
        public SettingsForm()
        {
            InitializeComponent();
            ResourcePathBox.Text = StartupSettings.ResourcePath;
        }

        private void ChooseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog opens at the current resource folder.
            dialog.SelectedPath = StartupSettings.ResourcePath;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SetResourcePath(dialog.SelectedPath);
            }
        }

        /// <summary>
        /// 设置资源文件夹：不存在时创建，并写入注册表供下次启动读取
        /// </summary>
        /// <param name="path">资源文件夹</param>
        internal void SetResourcePath(string path)
        {
            // CreateDirectory does nothing when the folder already exists. Because it runs before
            // the registry write, a failure here leaves the stored path unchanged.
            Directory.CreateDirectory(path);
            RegistryHelper.SetRegistryValue(WRegisterRootKeyType.HKEY_CURRENT_USER, @"SOFTWARE\SyviTro", "resourcePath", path);
            StartupSettings.ResourcePath = path;
            ResourcePathBox.Text = path;
        }
    }
}
