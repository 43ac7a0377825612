/*
 * Writes a byte array to a file, creating the missing parent folder first; an existing file is
 * overwritten.
 */
using System.IO;

/// <summary>
/// 把收到的图片数据写成文件(头像上传成功后保存, 截图保存)
/// </summary>
public class MakePic
{
    public void MakePicture(string path, byte[] data)
    {
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        File.WriteAllBytes(path, data);
    }
}
