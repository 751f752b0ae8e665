using LitJson;
using Newtonsoft.Json;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class IOHelper
{
    /// <summary>
    /// Every encrypt and decrypt call here uses this key. Its UTF-8 byte length must be 16, 24 or
    /// 32 for RijndaelManaged to accept it, and changing it makes files written earlier decrypt to
    /// null.
    /// </summary>
    public const string key = "SAVE_KEY_16CHARS";
    #region 保存和读取对象
    /// <summary>
    /// 保存对象 T：可序列化类名  IsCommon账号通用
    /// </summary>
    public static void Save<T>(T data, bool IsCommon = true)
    {
        // The file is named after the runtime type's full name, so a class PlayerData with no
        // namespace is stored as Save/PlayerData, or inside the player folder. data must be
        // non-null because GetType is called on it.
        SaveJsonPersistent(RijndaelEncrypt(LitJson.JsonMapper.ToJson(data), key), data.GetType().ToString(), IsCommon);
    }
    /// <summary>
    /// 读取对象T：可序列化类名
    /// </summary>
    public static void Read<T>(ref T data, bool IsCommon = true)
    {
        // data must already be a non-null instance: its runtime type picks the file, and its
        // current values are what gets written when no readable save exists.
        string result = ReadJsonPersistent(data.GetType().ToString(), IsCommon);
        result = RijndaelDecrypt(result, key);

        // null covers a missing file: ReadJsonPersistent returns null, FromBase64String then
        // throws, and RijndaelDecrypt catches it. It also covers content that fails the Base64 or
        // padding checks, so a corrupt file is overwritten with the object's current values.
        if (result == null)
        {
            Save<T>(data, IsCommon);
        }
        else
        {
            // Trim drops surrounding whitespace. The text was written by LitJson and is read here
            // by Newtonsoft, so field names and shapes must map the same way under both libraries.
            JsonTextReader reader = new JsonTextReader(new StringReader(result.Trim()));
            JsonSerializer serializer = new JsonSerializer();
            data = serializer.Deserialize<T>(reader);
        }
    }
    /// <summary>
    /// 不序列化直接保存json文件
    /// </summary>
    public static void SaveJsonPersistent(string toSave, string fileName, bool IsCommon)
    {
        string Appath = "";
        if (!IsCommon)
        {
            // Per-account saves go into a Player<UserId> subfolder, so Read must be called with
            // the same IsCommon flag and the same logged-in user as Save to find the file.
            Appath = "/Player" + Singleton<LoginModel>.Instance.UserId + "/";
        }
        string _path = Application.persistentDataPath + "/Save/" + Appath;
        if (!Directory.Exists(_path))
        {
            //添加文件夹
            Directory.CreateDirectory(_path);
        }
        string finalPath = _path + "/" + fileName;
        Debug.Log("路径" + finalPath);
        // WriteAllText replaces any existing file in full rather than appending.
        File.WriteAllText(finalPath, toSave);
    }

    /// <summary>
    /// Writes the raw bytes unencrypted to the root of the Save folder, with no per-user subfolder.
    /// </summary>
    public static void SaveDataPersistent(byte[] datas, string fileName)
    {
        string _path = Application.persistentDataPath + "/Save/";
        if (!Directory.Exists(_path))
        {
            //添加文件夹
            Directory.CreateDirectory(_path);
        }
        string finalPath = _path + "/" + fileName;
        Debug.Log("路径" + finalPath);
        File.WriteAllBytes(finalPath, datas);
    }

    /// <summary>
    /// 读取json保存的文本
    /// </summary>
    public static string ReadJsonPersistent(string fileName, bool IsCommon)
    {
        string Appath = "";
        if (!IsCommon)
        {
            Appath = "/Player" + Singleton<LoginModel>.Instance.UserId + "/";
        }
        string _path = Application.persistentDataPath + "/Save/" + Appath;
        // The folder is created even on a read, so the first read for a new user leaves an empty
        // directory behind.
        if (!Directory.Exists(_path))
        {
            //添加文件夹
            Directory.CreateDirectory(_path);
        }
        string finalPath = _path + "/" + fileName;
        if (File.Exists(finalPath))
        {
            return File.ReadAllText(finalPath);
        }
        else
        {
            return null;
        }
    }
    #endregion

    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="name"></param>
    /// <param name="info"></param>
    static void createORwriteConfigFile(string path, string name, string info)
    {
        StreamWriter sw;
        FileInfo t = new FileInfo(path + "//" + name);
        // Creates the file on the first call and opens it for append after that, so each call adds
        // one line instead of replacing the content.
        if (!t.Exists)
        {
            //如果此文件不存在则创建 
            sw = t.CreateText();
        }
        else
        {
            //如果此文件存在则打开 
            sw = t.AppendText();
        }
        //以行的形式写入信息 
        sw.WriteLine(info);
        //关闭流
        sw.Close();
        //销毁流
        sw.Dispose();
    }


    /// <summary>
    /// 删除文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="name"></param>
    static void DeleteFile(string path, string name)
    {
        File.Delete(path + "//" + name);
    }


    /// <summary>
    /// 读取文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    static string LoadFile(string path, string name)
    {
        FileInfo t = new FileInfo(path + "//" + name);
        if (!t.Exists)
        {
            // A missing file returns the literal text "error", which callers cannot tell apart
            // from a file whose first line is that text. Only the first line is read, and ReadLine
            // gives null for an empty file.
            return "error";
        }
        StreamReader sr = null;
        sr = File.OpenText(path + "//" + name);
        string line;
        line = sr.ReadLine();
        //关闭流非常重要
        sr.Close();
        //销毁流
        sr.Dispose();
        return line;
    }


    // -------------保存

    /// <summary>
    /// 判断文件是否存在
    /// </summary>
    public static bool IsFileExists(string fileName)
    {
        return File.Exists(fileName);
    }

    /// <summary>
    /// 判断文件夹是否存在
    /// </summary>
    public static bool IsDirectoryExists(string fileName)
    {
        return Directory.Exists(fileName);
    }

    /// <summary>
    /// 创建文本,并写入内容
    /// </summary>
    public static void CreateFile(string fileName, string content)
    {
        // File.CreateText truncates an existing file, and the content is written as given, without
        // encryption.
        StreamWriter sw = File.CreateText(fileName);
        sw.Write(content);
        sw.Close();
    }

    /// <summary>
    /// 创建文件夹
    /// </summary>
    public static void CreateDirectory(string fileName)
    {
        //如果该目录已存在
        if (IsDirectoryExists(fileName))
        {
            return;
        }
        Directory.CreateDirectory(fileName);
    }

    /// <summary>
    /// 删除文件夹及其内容
    /// </summary>
    public static void DeleteDirectory(string fileName)
    {

        Debug.LogError("DeleteDirectory======" + fileName);
        //不存在这个文件夹
        if (!IsDirectoryExists(fileName))
        {
            return;
        }
        // Past this point the folder exists, and the recursive delete that follows removes all its
        // files and subfolders with it.
        Debug.LogError("DeleteDirectory===11===" + fileName);
        //删除指定文件夹
        Directory.Delete(fileName, true);
    }

    /// <summary>
    /// 删除文件
    /// </summary>
    public static void DeleteFileExists(string fileName)
    {
        Debug.LogError("DeleteFileExists==00====" + fileName);
        //不存在这个文件
        if (!IsFileExists(fileName))
        {
            return;
        }
        Debug.LogError("DeleteFileExists===11===" + fileName);
        //删除指定文件
        File.Delete(fileName);
    }

    /// <summary>
    /// 将对象序列化存储到文本文件
    /// </summary>
    /// <param name="fileName">文件的完整路径</param>
    public static void SetData(string fileName, object pObject)
    {
        // Uses Unity's JsonUtility rather than LitJson, which Save uses. The encrypted text then
        // replaces whatever is at the given full path.
        string toSave = SerializeObject(pObject);
        Debug.Log("保存的数据fileName==========" + fileName);
        Debug.Log("保存的数据toSave==========" + toSave);
        toSave = RijndaelEncrypt(toSave, key);
        Debug.Log("保存的数据toSave==========" + toSave);
        StreamWriter sw = File.CreateText(fileName);
        sw.Write(toSave);
        sw.Close();
    }
    /// <summary>
    /// 读取保存在文本文件的对象
    /// </summary>
    /// <param name="fileName">文件的完整路径</param>
    public static string GetData(string fileName)
    {
        if (!IsFileExists(fileName))
        {
            return null;
        }
        StreamReader sr = File.OpenText(fileName);
        // Returns the decrypted JSON string. It is null when the file is missing or when
        // decryption fails.
        string infoText = RijndaelDecrypt(sr.ReadToEnd(), key);
        sr.Close();
        return infoText;
    }

    #region Rijndael加密算法
    /// <summary>
    /// Rijndael加密算法
    /// </summary>
    /// <param name="pString">待加密的字符串</param>
    /// <param name="pKey">密钥,长度只能是16、24或32个字符</param>
    /// <returns>返回加密后的字符串</returns>
    public static string RijndaelEncrypt(string pString, string pKey)
    {
        //分组加密算法
        var byteKey = Encoding.UTF8.GetBytes(pKey);
        byte[] byteValue = Encoding.UTF8.GetBytes(pString);
        // ECB needs no IV, so key, mode and padding alone must match between RijndaelEncrypt and
        // RijndaelDecrypt. PKCS7 pads to whole 16-byte blocks, so 20 bytes of JSON become 32
        // cipher bytes and 44 Base64 characters.
        var des = new RijndaelManaged
        {
            //密钥
            Key = byteKey,
            //加密模式: ECB
            Mode = CipherMode.ECB,
            //填充 
            Padding = PaddingMode.PKCS7
        };

        // 开始加密
        byte[] cipherBytes = des.CreateEncryptor().TransformFinalBlock(byteValue, 0, byteValue.Length);

        // Base64 keeps the ciphertext as plain text, so it can be written with WriteAllText and
        // read back with ReadAllText.
        return System.Convert.ToBase64String(cipherBytes, 0, cipherBytes.Length);
    }

    /// <summary>
    /// Rijndael解密算法
    /// </summary>
    /// <param name="pString">待解密的字符串</param>
    /// <param name="pKey">密钥,长度只能是16、24或32个字符</param>
    /// <returns>解密成功返回解密后的字符串,失败返回null</returns>
    public static string RijndaelDecrypt(string pString, string pKey)
    {
        //分组加密算法
        var byteKey = Encoding.UTF8.GetBytes(pKey);
        byte[] byteValue = null;
        try
        {
            //解密字符串和普通字符串互相转Byte[]的方法不一样
            byteValue = System.Convert.FromBase64String(pString);
        }
        catch
        {
            // A Base64 failure, including a null input from a missing file, yields null instead of
            // throwing. Read relies on this to detect an absent save.
            return null;
        }
        if (byteValue == null)
        {
            return null;
        }
        var des = new RijndaelManaged
        {
            //密钥
            Key = byteKey,
            //加密模式: ECB
            Mode = CipherMode.ECB,
            //填充 
            Padding = PaddingMode.PKCS7
        };

        ICryptoTransform cTransform = des.CreateDecryptor();
        // 开始解密
        byte[] cipherBytes = null;
        try
        {
            cipherBytes = cTransform.TransformFinalBlock(byteValue, 0, byteValue.Length);
        }
        catch
        {
            // A wrong key or altered ciphertext usually fails the PKCS7 padding check and ends up
            // here as null.
            return null;
        }
        if (cipherBytes == null)
        {
            return null;
        }
        return Encoding.UTF8.GetString(cipherBytes);
    }
    #endregion


    #region 序列化,反序列化方法
    public static string SerializeObject(object pObject)
    {
        return JsonUtility.ToJson(pObject);
    }

    /// <summary>
    /// 数据类型转换
    /// </summary>
    /// <param name="pString">JsonUtility.ToJson转化的数据</param>
    /// <param name="pType">转化成的目标类型  typeof(类名)</param>
    /// <returns></returns>
    private static object DeserializeObject(string pString, System.Type pType)
    {
        object deserializedObject = null;
        deserializedObject = JsonUtility.FromJson<object>(pString);
        Debug.LogError("deserializedObject==========" + deserializedObject);
        return deserializedObject;
    }
    #endregion

    // 情况：win平台、android平台，设备    情况。可能都不支持直接用文件读写
    // 并且目前直接用文件读写的话 android平台、设备情况未解决
    // 有两种情况：
    // 1.提取资源使用www类----www.GetStreamingAssets(path) GetPersistentdatapath(path)
    // 2.直接使用文件---File.ReadAllBytes(path) 


    public static string LocalPersistentDataPath = "file://" + Application.persistentDataPath;


    /// <summary>
    /// 获取地址
    /// </summary>
    /// <param name="path">文件</param>
    /// <param name="ifwwwLoad">是否使用www类提取资源</param>
    public static string GetStreamingAssets(string path, bool ifwwwLoad)
    {
        string temping = "";
        if (ifwwwLoad)
        {
            //注意一个 file:// 与   file：/// 
            if (Application.platform == RuntimePlatform.Android)
            {
                temping = "file://" + Application.streamingAssetsPath + "/Raw/" + path;
            }
            else
            {
                temping = Application.streamingAssetsPath + "/" + path;
            }
        }
        else
        {
            // This branch only logs, so the method returns an empty string.
            Debug.Log("现在并不支持通过File类去访问");
        }
        return temping;
    }

    /// <summary>
    /// 获取地址
    /// </summary>
    /// <param name="path">文件</param>
    /// <param name="ifwwwLoad">是否使用www类提取资源</param>
    public static string GetPersistentdatapath(string path, bool ifwwwLoad)
    {
        string temping = "";
        if (ifwwwLoad)
        {
            temping = "file://" + Application.persistentDataPath + "/" + path;
        }
        else
        {
            temping = Application.persistentDataPath + "/" + path;
        }
        return temping;
    }
}
