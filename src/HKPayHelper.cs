/*
 * Keeps purchase receipts in a text file under persistentDataPath, one per line, until
 * CheckIAPToSendServer has sent every line in one pass, then deletes the file.
 */
using System.IO;
using UnityEngine;
using HKNetCore;

/// <summary>
/// 应用内购买凭证：先存进文件，再逐条发给服务器验证，发完清空
/// </summary>
public class HKPayHelper : HKSingletonMonoBehaviour<HKPayHelper>
{
    /// <summary>充值验证请求(答复 103202 充值到账)</summary>
    private const int IAP_VERIFY_CODE = 103202;

    private string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "iap_verify.txt"); }
    }

    /// <summary>
    /// 追加一条待验证的凭证
    /// </summary>
    public void AddNewContentToFile(string _content)
    {
        if (string.IsNullOrEmpty(_content))
        {
            return;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        // Newlines inside a receipt become spaces so it stays on a single line for ReadAllLines.
        File.AppendAllText(FilePath, _content.Replace("\n", " ") + "\n");
    }

    /// <summary>
    /// 把文件里所有未发送的凭证发给服务器
    /// </summary>
    public void CheckIAPToSendServer()
    {
        if (!File.Exists(FilePath))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(FilePath))
        {
            // Blank lines are skipped; on a failed send the file is kept as it is and the next
            // call reads it again from the first line.
            if (line.Trim().Length > 0 && !HKNetManager.GetInstance().Send(HKMessageBean.Instance(IAP_VERIFY_CODE).add(line)))
            {
                // 没发出去的留到下次
                return;
            }
        }
        File.Delete(FilePath);
    }
}
