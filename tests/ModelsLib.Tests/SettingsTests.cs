/*
 * Checks start-up and the settings form. Constructing StartupSettings takes the resource folder
 * from the registry and creates the data file and folder when they are missing. The settings form
 * shows that folder and saves a new one for the next start.
 */
using System.IO;
using System.Windows.Forms;
using ModelsLib.SyviTroForm;
using ModelsLib.SyvitroClass;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 启动与设置：数据库、资源文件夹
    /// </summary>
    [Collection("App")]
    public class SettingsTests
    {
        [Fact]
        public void Start_creates_the_database_with_its_tables_and_trigger_and_the_resource_folder()
        {
            string resource = Path.Combine(App.Temp, "start", "Resource");
            RegistryHelper.SetRegistryValue(WRegisterRootKeyType.HKEY_CURRENT_USER, @"SOFTWARE\SyviTro", "resourcePath", resource);
            // Deleting the data file forces the constructor to build the database from scratch,
            // including every table and the DelClassMods trigger.
            File.Delete(App.DataFile);

            new StartupSettings();

            Assert.True(File.Exists(App.DataFile));
            Assert.Equal(App.DataFile, StartupSettings.DataPath);
            Assert.True(Directory.Exists(resource));
            foreach (string table in new[] { "Class_Table", "models_Table", "last_Table", "options", "OnlineClassTable" })
                Assert.True(ModelDataBase.DoesTableExist(table), table);
            Assert.Equal("1", App.Db.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type='trigger' AND name='DelClassMods'").ToString());
        }

        [Fact]
        public void Settings_show_the_resource_folder_and_save_a_new_one_for_the_next_start()
        {
            string chosen = Path.Combine(App.Temp, "chosen", "Resource");
            using (SettingsForm form = new SettingsForm())
            {
                Assert.Equal(StartupSettings.ResourcePath, App.Field<TextBox>(form, "ResourcePathBox").Text);
                form.SetResourcePath(chosen);
                Assert.True(Directory.Exists(chosen));
            }
            // With the folder removed and the static path cleared, the next StartupSettings can
            // only learn the path from what SetResourcePath saved, and it must recreate the
            // folder.
            Directory.Delete(chosen);
            StartupSettings.ResourcePath = "";

            new StartupSettings();

            Assert.Equal(chosen, StartupSettings.ResourcePath);
            Assert.True(Directory.Exists(chosen));
            using (SettingsForm form = new SettingsForm())
                Assert.Equal(chosen, App.Field<TextBox>(form, "ResourcePathBox").Text);
        }
    }
}
