/*
 * Thin wrappers over System.IO, rooted at Application.persistentDataPath. The path helpers create
 * directories as needed, the delete helpers do nothing when the target is missing, and the read
 * helper returns null for a missing file.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// 本地文件工具, 下载的资源都放在 GetLocalPath() 之下
/// </summary>
public class HKFileHelper
{
    /// <summary>
    /// 本地存储根目录(不存在就创建)
    /// </summary>
    public static string GetLocalPath()
    {
        // CreateDirectory does nothing when the folder already exists, so this can run on every
        // call.
        Directory.CreateDirectory(Application.persistentDataPath);
        return Application.persistentDataPath;
    }

    /// <summary>
    /// 本地资源目录 GetLocalPath()/_name, _create 为 true 时不存在就创建
    /// </summary>
    public static string GetLocalDir(string _name, bool _create)
    {
        // Joined with '/', e.g. "bundles" gives "<root>/bundles"; with _create false the folder
        // may not exist.
        string dir = GetLocalPath() + "/" + _name;
        if (_create && !Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        return dir;
    }

    public static void DeleteDirInfo(string _dir)
    {
        if (Directory.Exists(_dir))
        {
            // Passing true deletes the folder's contents along with it.
            Directory.Delete(_dir, true);
        }
    }

    public static void DeleteFile(string _path)
    {
        if (File.Exists(_path))
        {
            File.Delete(_path);
        }
    }

    public static string ReadTextByFilePath(string _path)
    {
        return File.Exists(_path) ? File.ReadAllText(_path) : null;
    }

    /// <summary>
    /// 写文本, _overwrite 为 false 时追加到末尾
    /// </summary>
    public static void WriteTextToFile(string _text, string _path, bool _overwrite)
    {
        // Creates the parent folder first so writing into a new subfolder works; _path must
        // include a directory part, since CreateDirectory rejects an empty one.
        Directory.CreateDirectory(Path.GetDirectoryName(_path));
        if (_overwrite)
        {
            File.WriteAllText(_path, _text);
        }
        else
        {
            File.AppendAllText(_path, _text);
        }
    }
}
