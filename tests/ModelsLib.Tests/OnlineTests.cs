/*
 * Checks two calls answered by the online service: the category table and the update check.
 */
using System.Data;
using System.Linq;
using ModelsLib.SyvitroClass;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 在线服务（由替身 stubs/modelhost 回答）
    /// </summary>
    [Collection("App")]
    public class OnlineTests
    {
        [Fact]
        public void Online_categories_list_each_group_before_its_subcategories()
        {
            DataTable dt = PostHelper.GetOnlineModelClass();
            string[] rows = dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            // A group row fills only the first two columns, and a subcategory row fills the first,
            // third and fourth. Rows 1 to 3 belong to group 1001, and row 4 starts group 1002.
            Assert.Equal("1001|家具||", rows[0]);
            Assert.Equal("100101||1001|沙发", rows[1]);
            Assert.Equal("1002|灯具||", rows[4]);
            Assert.Equal(9, rows.Length);
        }

        [Fact]
        public void Update_check_is_true_only_for_a_version_older_than_the_newest()
        {
            Assert.True(Net.IsUpdate(StartupSettings.Version));
            Assert.False(Net.IsUpdate("2.1.3"));
        }
    }
}
