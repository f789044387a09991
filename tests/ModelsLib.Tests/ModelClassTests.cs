/*
 * Checks how ModelProperties reads a compound file's summary, how ModelClass formats that as a
 * message, and its path and layout helpers. Every file is written by App.MaxFile.
 */
using ModelsLib.SyvitroClass;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 模型文件信息与路径规则
    /// </summary>
    [Collection("App")]
    public class ModelClassTests
    {
        /// <summary>
        /// Both year cases are the version plus 1998, 10 giving 2008 and 23 giving 2021, while 9
        /// stays 9.
        /// </summary>
        [Theory]
        [InlineData("Saved As Version: 9.00", 9)]
        [InlineData("Saved As Version: 10.00", 2008)]
        [InlineData("Saved As Version: 23.00", 2021)]
        public void Max_version_up_to_9_is_kept_and_from_10_on_is_a_year(string summary, int version)
        {
            Assert.Equal(version, new ModelProperties(App.MaxFile("v.max", summary + " Vertices: 1 Faces: 1")).version);
        }

        [Fact]
        public void File_info_reads_name_and_counts_and_a_missing_file_reads_nothing()
        {
            string path = App.MaxFile("sofa.max", "Saved As Version: 23.00 Vertices: 1200 Faces: 2400");
            ModelProperties mp = new ModelProperties(path);
            Assert.Equal(new object[] { "sofa", path, 1200, 2400 }, new object[] { mp.name, mp.path, mp.verts, mp.polys });

            // A file that does not exist gives a null name and version 0.
            ModelProperties missing = new ModelProperties(path + ".gone");
            Assert.Null(missing.name);
            Assert.Equal(0, missing.version);
        }

        [Fact]
        public void Showing_a_file_lists_its_name_path_version_and_counts()
        {
            string path = App.MaxFile("bed.max", "Saved As Version: 22.00 Vertices: 80 Faces: 96");
            // Lines are joined with CRLF. The message shows the raw version 22, not a year.
            Assert.Equal("文件名:bed\r\n路径:" + path + "\r\n版本:22\r\n点:80\r\n面:96",
                App.MessageOf(() => ModelClass.AddModels(new[] { path })));
            // A summary without Faces leaves the "面:" line empty.
            string lamp = App.MaxFile("lamp.max", "Saved As Version: 22.00 Vertices: 80");
            Assert.Equal("文件名:lamp\r\n路径:" + lamp + "\r\n版本:22\r\n点:80\r\n面:",
                App.MessageOf(() => ModelClass.AddModels(new[] { lamp })));
        }

        [Fact]
        public void Combine_joins_with_slash_after_an_http_address_and_backslash_otherwise()
        {
            Assert.Equal("http://host/a/b.png", ModelClass.Combine("http://host", "/a/", "b.png"));
            Assert.Equal(@"C:\a\b\c.max", ModelClass.Combine(@"C:\a", @"\b\", "c.max"));
        }

        [Fact]
        public void Relative_paths_go_up_from_the_base_on_the_same_drive()
        {
            // Both paths share C:\Users, so going up from Desktop and Administrator gives two
            // "..\" steps before me\a.max.
            string relative = ModelClass.ConvertToRelativePath(@"C:\Users\me\a.max", @"C:\Users\Administrator\Desktop");
            Assert.Equal(@"..\..\me\a.max", relative);
            // A path on another drive comes back unchanged.
            Assert.Equal(@"D:\x\a.max", ModelClass.ConvertToRelativePath(@"D:\x\a.max", @"C:\Users"));
            Assert.Equal(System.IO.Path.Combine("lib", "a.max"), ModelClass.ConvertToAbsolutePath(@".\a.max", "lib"));
        }

        [Fact]
        public void Card_margin_spreads_the_rest_of_a_row_of_140_pixel_cards()
        {
            // 460 pixels fit three 140-pixel cards, 420 in all, leaving 40, and the expected
            // margin is 10.
            Assert.Equal(10, ModelClass.GetModelBtnMargin(460));
        }
    }
}
