/*
 * Downloads the bytes at a URL synchronously with WebClient and decodes them into an Image, which
 * stays backed by an in-memory copy of those bytes.
 */
using System.Drawing;
using System.Net;
using System.IO;

namespace ModelsLib.SyvitroClass
{
    /// <summary>
    /// 和图片相关的方法
    /// </summary>
    class ImageClass
    {
        #region 模型库预览缩率图方法（加载缩略图像）
        /// <summary>
        /// URL转换为img。
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <returns>img</returns>
        public Image UrlToImage(string url)
        {
            using (WebClient wb = new WebClient())//利用WebClient去请求图片
            {
                // An unreachable URL or HTTP error throws WebException to the caller, and bytes
                // that are not a supported image format make Image.FromStream throw.
                byte[] bt = wb.DownloadData(url);
                MemoryStream stream = new MemoryStream(bt);//图像在用时流不能关闭
                return Image.FromStream(stream);
            }
        } 
        #endregion
    }
}
