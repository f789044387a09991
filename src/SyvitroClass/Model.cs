/*
 * Extracts the saved version and vertex and face counts from compound files, and provides path,
 * layout and folder helpers. For each file an OpenMcdf root storage is opened and its
 * DocumentSummaryInformation stream is read in full. The bytes go through a hex string and back
 * into text in Encoding.Default, and labelled regexes then pull out the three values. ModelClass
 * shows those values in a message box, while ModelProperties parses them into integer properties.
 * The path helpers convert between absolute and relative backslash paths, using Combine to join
 * segments, and CreatPath spreads generated folders over numbered buckets of under 100 entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using OpenMcdf;
using System.Text.RegularExpressions;
using ModelsLib.SyviTroControlsEX;

namespace ModelsLib.SyvitroClass
{
    public static class ModelClass
    {
        #region 从MAX模型文件获取模型信息
        /// <summary>
        /// 把输入的byte[]转换为String
        /// </summary>
        public static string ByteToString(byte[] InBytes)
        {
            string StringOut = "";
            foreach (byte InByte in InBytes)
            {
                // Each byte becomes two uppercase hex digits followed by a space, e.g. {0x41,
                // 0x0A} gives "41 0A ". HexToStr relies on those spaces being removable.
                StringOut += String.Format("{0:X2} ", InByte);
            }
            return StringOut;

        }


        /// <summary>
        /// HEX转换为原字符串
        /// </summary>
        public static string HexToStr(string mHex)
        {
            // Stripping the spaces leaves every two characters as one byte, so "41 42 " becomes
            // "4142" and decodes to "AB".
            mHex = mHex.Replace(" ", "");
            if (mHex.Length <= 0) return "";
            byte[] vBuffer = new byte[mHex.Length / 2];
            // Any pair that is not valid hex becomes a zero byte instead of failing the
            // conversion.
            for (int i = 0; i < mHex.Length; i += 2)
                if (!byte.TryParse(mHex.Substring(i, 2),
                System.Globalization.NumberStyles.HexNumber, null, out vBuffer[i / 2]))
                    vBuffer[i / 2] = 0;
            // Encoding.Default depends on the runtime and machine settings, so the Chinese labels
            // below are found only when the stream's bytes decode correctly under that encoding.
            return Encoding.Default.GetString(vBuffer);
        }

        /// <summary>
        /// 用于获取正则表达中所匹配的数据
        /// </summary>
        private static List<string> GetRegexStr(string reString)
        {
            List<string> Lstr = new List<string>();//用于保存信息的
            List<Regex> Lrex = new List<Regex>();//用于保存正则表达式的
            // The presence of the Chinese version label selects Chinese patterns for all three
            // values; otherwise English ones are used, never a mix of both.
            if (reString.IndexOf("另存为版本") == -1)
            {
                // The lazy group stops at the first ".00", so "Saved As Version: 12.00" yields
                // "12".
                Lrex.Add(new Regex(@"Saved As Version: (.*?)\.00"));
                Lrex.Add(new Regex(@"Vertices: (\d+)"));
                Lrex.Add(new Regex(@"Faces: (\d+)"));
            }
            else
            {
                // After this label the pattern expects a literal question mark rather than a
                // colon.
                Lrex.Add(new Regex(@"另存为版本\? (.*?)\.00"));
                Lrex.Add(new Regex(@"顶点: (\d+)"));
                Lrex.Add(new Regex(@"面数: (\d+)"));
            }
            foreach (Regex rex in Lrex)
            {
                if (rex.IsMatch(reString))
                {
                    MatchCollection mc = rex.Matches(reString);

                    // Only the first match's captured group is kept.
                    Lstr.Add(mc[0].Groups[1].Value);
                }
                else
                {
                    Lstr.Add("");//没有的项留空，版本、点、面各在原位
                }
            }
            // The list always holds exactly three entries in the order version, vertices, faces,
            // which AddModels indexes directly.
            return Lstr;
        }

        /// <summary>
        /// 添加模型
        /// </summary>
        /// <param name="files">模型文件（max）路径</param>
        public static void AddModels(string[] files)
        {
            // An exception from opening a file or its stream leaves the loop, so any later files
            // in the array are not processed.
            foreach (string File in files)
            {

                string name = Path.GetFileNameWithoutExtension(File);
                byte[] bFilePart;
                // The storage is disposed before the data is used; only the copied byte array
                // outlives it.
                using (RootStorage cf = RootStorage.OpenRead(File))
                {
                    // The leading \x0005 character is part of the stream's stored name in the
                    // compound file.
                    CfbStream stream = cf.OpenStream("\x0005DocumentSummaryInformation");
                    bFilePart = new BinaryReader(stream).ReadBytes((int)stream.Length);
                }

                string Hex = ByteToString(bFilePart);

                List<string> data = GetRegexStr(HexToStr(Hex));

                // Shows one blocking message box per file in array order, and missing values
                // appear as empty text.
                MessageBox.Show($"文件名:{name}\r\n路径:{File}\r\n版本:{data[0]}\r\n点:{data[1]}\r\n面:{data[2]}");

            }
        }
        #endregion

        #region 获取文件路径

        /// <summary>
        /// 根据路径移除文件名
        /// </summary>
        public static string removePathLeaf(string path)
        {
            // With a trailing backslash, GetDirectoryName would only drop the separator, so the
            // method recurses: "C:\a\b\" becomes "C:\a\b" and then "C:\a".
            if (path.EndsWith("\\"))
            {
                return removePathLeaf(Path.GetDirectoryName(path));
            }
            else
            {
                return Path.GetDirectoryName(path);
            }
        }

        public static string Combine(params string[] paths)
        {
            // At least one segment is required.
            if (paths.Length == 0)
            {
                throw new ArgumentException("please input path");
            }
            StringBuilder resultPath = new StringBuilder();
            string dirChar = "\\";
            string tmpPath = paths[0];
            // Only the first segment decides the separator; a prefix of HTTP in any letter case
            // switches it to forward slashes.
            if (tmpPath.StartsWith("HTTP", StringComparison.OrdinalIgnoreCase))
            {
                dirChar = "/";
            }
            // A lone segment is returned unchanged. Otherwise the first segment gets a trailing
            // separator if it lacks one.
            if (paths.Length > 1 && !tmpPath.EndsWith(dirChar))
            {
                tmpPath += dirChar;
            }
            resultPath.Append(tmpPath);

            for (int i = 1; i < paths.Length; i++)
            {
                string p = paths[i];
                // One leading slash of either kind is dropped so that segments never double the
                // separator.
                if (p.StartsWith("/") || p.StartsWith("\\"))
                {
                    p = p.Substring(1);
                }
                // Inner segments end with exactly one dirChar, replacing a trailing slash of
                // either kind, while the last segment keeps its own ending; ("C:\a", "b/", "c")
                // gives "C:\a\b\c".
                if (i != paths.Length - 1)
                {
                    if (p.EndsWith("/") || p.EndsWith("\\"))
                    {
                        p = p.Substring(0, p.Length - 1) + dirChar;
                    }
                    else
                    {
                        p += dirChar;
                    }
                }
                resultPath.Append(p);
            }
            return resultPath.ToString();
        }

        /// <summary>
        /// 绝对路径转换为相对路径
        /// </summary>
        public static string ConvertToRelativePath(string absolutePath, string relativeTo)
        {
            // Trailing backslashes are removed first so the split produces no empty last element.
            if (absolutePath.EndsWith("\\"))
            {
                absolutePath = Path.GetDirectoryName(absolutePath);
            }
            if (relativeTo.EndsWith("\\"))
            {
                relativeTo = Path.GetDirectoryName(relativeTo);
            }
            var ap = new List<string>(absolutePath.Split('\\'));
            var rt = new List<string>(relativeTo.Split('\\'));
            // Paths whose first element (the drive or root) differs are returned unchanged.
            if (ap[0] == rt[0])
            {
                for (var i = 0; i < rt.Count; i++)
                {
                    // Walks relativeTo while its elements match the front of ap and removes each
                    // matched element from ap. The comparison is ordinal and case-sensitive, so
                    // "C:\A" and "c:\a" do not match.
                    if (ap.Count > 0 && rt[i] == ap[0])
                    {
                        ap.RemoveAt(0);
                    }
                    else
                    {
                        // At the first mismatch, one ".." per unmatched relativeTo element is put
                        // in front of what remains of ap. For example, "C:\a\b\c" against "C:\a\d"
                        // leaves [b, c] plus one "..", giving "..\b\c".
                        var lir = new List<string>();
                        for (var j = 0; j < rt.Count - i; j++)
                        {
                            lir.Add("..");
                        }
                        lir.AddRange(ap);
                        return Combine(lir.ToArray());
                    }
                }
            }
            else
            {
                return absolutePath;
            }
            // Reached only when all of relativeTo matched: identical paths give ".", and "C:\a\b"
            // against "C:\a" gives ".\b".
            return ap.Count == 0 ? "." : @".\" + Combine(ap.ToArray());
        }

        /// <summary>
        /// 相对路径转换为绝对路径
        /// </summary>
        public static string ConvertToAbsolutePath(string relativePath, string relativeTo)
        {
            if (relativePath.EndsWith("\\"))
            {
                relativePath = Path.GetDirectoryName(relativePath);
            }
            // Only the first element decides the form: "." is stripped, each leading ".." removes
            // one level from relativeTo, and anything else is joined as it is.
            var rp = new List<string>(relativePath.Split('\\'));
            switch (rp[0])
            {
                case ".":
                    rp.RemoveAt(0);
                    relativePath = Combine(rp.ToArray());
                    break;
                case "..":
                    // For example, "..\x" with "C:\a\b" trims relativeTo to "C:\a" and leaves "x",
                    // giving "C:\a\x".
                    while (rp[0] == "..")
                    {
                        rp.RemoveAt(0);
                        relativeTo = removePathLeaf(relativeTo);
                    }
                    relativePath = Combine(rp.ToArray());
                    break;
            }
            // Path.Combine returns relativePath alone when it is rooted, so an absolute input
            // passes through unchanged.
            return Path.Combine(relativeTo, relativePath);
        }

        #endregion

        #region 模型库界面(当创建大量模型时，排版问题计算)
        /// <summary>
        /// 获得模型按钮边距
        /// </summary>
        /// <param name="listWidth">ListView宽度</param>
        /// <returns></returns>
        public static int GetModelBtnMargin(int listWidth)
        {
            // Treats each button slot as 140 pixels wide and splits the leftover width evenly over
            // the gaps, which number one more than the slots. Width 500 gives 3 slots and 80 left
            // over, so 20 per gap; any width under 140 gives a margin equal to the width itself.
            int remainder = listWidth % 140;
            int row = listWidth / 140;
            int margin = remainder / (row + 1);
            return margin;
        }
        #endregion

        #region 复制模型按钮
        /// <summary>
        /// 复制模型按钮（说是复制，其实更带来是创建一个和之前相同属性的按钮！）
        /// </summary>
        public static ModelButton CloneModelButton(ModelButton Btn)
        {
            // Builds a new control and copies the listed properties one by one. The Image
            // reference is assigned rather than duplicated, so both buttons display the same Image
            // object.
            ModelButton newBtn = new ModelButton();
            newBtn.ModelName = Btn.ModelName;
            newBtn.GetModPicBox.Image = Btn.GetModPicBox.Image;
            newBtn.ModelVersion = Btn.ModelVersion;
            newBtn.ModelID = Btn.ModelID;
            newBtn.ModelPath = Btn.ModelPath;
            newBtn.IsDownloading = Btn.IsDownloading;
            newBtn.IsDownloaded = Btn.IsDownloaded;
            return newBtn;

        }
        #endregion

        #region 模型预览
        /// <summary>
        /// 设置模型缩略图保存文件夹（文件夹中文件个数控制在100以内）
        /// </summary>
        static string CreatPath(string DirPath, int DirCount)
        {
            string strPath = "";
            string tempPath = Path.Combine(DirPath, DirCount.ToString());//创建一个基于前面文件路径字符串
            if (!Directory.Exists(tempPath))//判断是否存在该文件夹，不存在则创建
            {
                Directory.CreateDirectory(tempPath);
            }
            // Counts subfolders, not files, in the current numbered bucket.
            int fileCount = Directory.GetDirectories(tempPath).Count();//获得当前文件夹数量
            // Moves to the next numbered bucket, creating it if needed, until one holds fewer than
            // 100 entries; with buckets 0 and 1 full, starting at 0 lands on 2.
            while (!(fileCount < 100))
            {
                DirCount += 1;
                tempPath = Path.Combine(DirPath, DirCount.ToString());
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                fileCount = Directory.GetDirectories(tempPath).Count();
            }
            // The random file name with its dot removed serves as the folder name, making a clash
            // with an existing folder unlikely.
            string str = Path.GetRandomFileName().Replace(".", "");//以随机创建文件夹
            strPath = Path.Combine(tempPath, str);
            // Unlike the three-argument overload, this one creates the leaf folder before
            // returning its path.
            Directory.CreateDirectory(strPath);
            return strPath;
        }

        /// <summary>
        /// 设置模型缩略图保存文件夹（文件夹中文件个数控制在100以内）
        /// </summary>
        static string CreatPath(string DirPath, int DirCount, string Type)
        {
            string strPath = "";
            string tempPath = Path.Combine(DirPath, DirCount.ToString());//创建一个基于前面文件路径字符串
            if (!Directory.Exists(tempPath))//判断是否存在该文件夹，不存在则创建
            {
                Directory.CreateDirectory(tempPath);
            }
            // Counts .jpg files in the bucket and in all its subfolders.
            int fileCount = Directory.GetFiles(tempPath, "*.jpg", SearchOption.AllDirectories).Count();//获得当前文件夹中文件数量
            while (!(fileCount < 100))
            {
                DirCount += 1;
                tempPath = Path.Combine(DirPath, DirCount.ToString());
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                fileCount = Directory.GetFiles(tempPath, "*.jpg", SearchOption.AllDirectories).Count();
            }
            string str = Path.GetRandomFileName().Replace(".", "");//以随机创建文件夹
            // Type is appended directly to the random name, so it must carry its own separator,
            // such as a leading dot. No file or folder is created for this path.
            strPath = Path.Combine(tempPath, str + Type);
            return strPath;
        }
        #endregion
    }


    /// <summary>
    /// db规范 modelproperties
    /// </summary>
    public class ModelProperties
    {
        /// <summary>
        /// Fills name, path, version, vertex and face counts and size from an existing file, using
        /// the same stream reading and regexes as ModelClass except that missing values become "0".
        /// For a path that does not exist, every property keeps its default.
        /// </summary>
        public ModelProperties(string filePath)
        {
            FileInfo f = new FileInfo(filePath);
            if (f.Exists)
            {
                this.name = Path.GetFileNameWithoutExtension(filePath);
                this.path = filePath;


                byte[] bFilePart;
                using (RootStorage cf = RootStorage.OpenRead(filePath))
                {
                    CfbStream stream = cf.OpenStream("\x0005DocumentSummaryInformation");
                    bFilePart = new BinaryReader(stream).ReadBytes((int)stream.Length);
                }
                string Hex = ByteToString(bFilePart);
                List<string> list = GetRegexStr(HexToStr(Hex));
                // GetRegexStr always returns three entries, so this branch always runs.
                if (list.Count > 0)
                { 
                    this.version = getMaxVersion(list[0]);
                    // The vertex and face patterns capture only digits and missing values default
                    // to "0", so these parses fail only on counts above int.MaxValue.
                    this.verts = Int32.Parse(list[1]);
                    this.polys = Int32.Parse(list[2]);
                }

                // The size is stored in whole KiB rounded down, e.g. 5000 bytes gives 4.
                this.fileSize = (int)f.Length / 1024;
            }
        }

        /// <summary>
        /// The constructor does not set id, thumb, picture or hash, so they keep their defaults
        /// until assigned.
        /// </summary>
        public int id { get; set; }

        public string name { get; set; }

        public string thumb { get; set; }

        public string picture { get; set; }

        public string path { get; set; }

        public int version { get; set; }

        public int verts { get; set; }

        public int polys { get; set; }

        public int fileSize { get; set; }

        public string hash { get; set; }

        #region getMaxVersion(获得MAX版本)
        /// <summary>
        /// 获得MAX版本号
        /// </summary>
        /// <param name="ver">版本号字符串</param>
        /// <returns>返回真实的max版本号</returns>
        private int getMaxVersion(string ver) {
            // Values up to 9 are returned unchanged; from 10 on, each step adds one year starting
            // at 2008, so "10" gives 2008 and "12" gives 2010. int.Parse throws on a non-numeric
            // capture.
            int maxVersion = int.Parse(ver);
            if (maxVersion <= 9) {
                return maxVersion;
            } else {
                return 2008 + (maxVersion - 10);
            }
        } 
        #endregion

        /// <summary>
        /// 把输入的byte[]转换为String
        /// </summary>
        public string ByteToString(byte[] InBytes)
        {
            string StringOut = "";
            foreach (byte InByte in InBytes)
            {
                StringOut += String.Format("{0:X2} ", InByte);
            }
            return StringOut;

        }

        /// <summary>
        /// HEX转换为原字符串
        /// </summary>
        private string HexToStr(string mHex)
        {
            // Performs the same byte round trip as ModelClass.HexToStr.
            mHex = mHex.Replace(" ", "");
            if (mHex.Length <= 0) return "";
            byte[] vBuffer = new byte[mHex.Length / 2];
            for (int i = 0; i < mHex.Length; i += 2)
                if (!byte.TryParse(mHex.Substring(i, 2),
                System.Globalization.NumberStyles.HexNumber, null, out vBuffer[i / 2]))
                    vBuffer[i / 2] = 0;
            return Encoding.Default.GetString(vBuffer);
        }

        /// <summary>
        /// 用于获取正则表达中所匹配的数据
        /// </summary>
        private List<string> GetRegexStr(string reString)
        {
            List<string> Lstr = new List<string>();//用于保存信息的
            List<Regex> Lrex = new List<Regex>();//用于保存正则表达式的
            // Uses the same label detection as ModelClass.GetRegexStr. The only difference is the
            // "0" placeholder for missing values, which lets the constructor parse them.
            if (reString.IndexOf("另存为版本") == -1)
            {
                Lrex.Add(new Regex(@"Saved As Version: (.*?)\.00"));
                Lrex.Add(new Regex(@"Vertices: (\d+)"));
                Lrex.Add(new Regex(@"Faces: (\d+)"));
            }
            else
            {
                Lrex.Add(new Regex(@"另存为版本\? (.*?)\.00"));
                Lrex.Add(new Regex(@"顶点: (\d+)"));
                Lrex.Add(new Regex(@"面数: (\d+)"));
            }
            foreach (Regex rex in Lrex)
            {
                if (rex.IsMatch(reString))
                {
                    MatchCollection mc = rex.Matches(reString);
                    Lstr.Add(mc[0].Groups[1].Value);
                }
                else
                {
                    Lstr.Add("0");//没有的项记为0（未知），版本、点、面各在原位
                }
            }
            return Lstr;
        }
    }
}
