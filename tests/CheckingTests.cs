/*
 * xUnit tests for Checking covering digest format against known values, DES token decryption,
 * exceptions for missing files and short keys, and check code decoding on valid and invalid input.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using SYRIRO.BM;
using Xunit;

public class CheckingTests
{
    /// <summary>
    /// Creates a temp file holding the content, because the hash methods take file paths.
    /// </summary>
    static string TempFile(string content)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, content);
        return path;
    }

    [Fact]
    public void FingerprintsAreLowercaseHexDigests()
    {
        string path = TempFile("abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Checking.Get_MD5_Hash(path));
        Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Checking.Get_SHA1_Hash(path));
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Checking.Get_SHA256_Hash(path));
    }

    [Fact]
    public void TokenDecryptsWithKeyAsKeyAndIV()
    {
        byte[] key = Encoding.ASCII.GetBytes("k3y-8chr");
        byte[] token = System.Convert.FromBase64String(Checking.EncryptStringToken("user;42", "k3y-8chr"));
        using DES des = DES.Create();
        // The ASCII key bytes serve as both DES key and IV, and the plaintext ends with
        // Environment.NewLine, so the token encrypts the text with a line terminator appended.
        byte[] plain = des.CreateDecryptor(key, key).TransformFinalBlock(token, 0, token.Length);
        Assert.Equal("user;42" + System.Environment.NewLine, Encoding.UTF8.GetString(plain));
    }

    [Fact]
    public void MissingFileAndWrongKeyLengthThrow()
    {
        // A random name in the temp folder that is never created, so each hash method must throw
        // FileNotFoundException.
        string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Assert.Throws<FileNotFoundException>(() => Checking.Get_MD5_Hash(missing));
        Assert.Throws<FileNotFoundException>(() => Checking.Get_SHA1_Hash(missing));
        Assert.Throws<FileNotFoundException>(() => Checking.Get_SHA256_Hash(missing));
        // A five-character key is rejected with ArgumentException, since DES needs an 8-byte key.
        Assert.Throws<System.ArgumentException>(() => Checking.EncryptStringToken("data", "short"));
    }

    [Fact]
    public void CheckCodeDecodesToBothHashes()
    {
        string hashTxt = Checking.Get_MD5_Hash(TempFile("<txt/>")), hashXml = Checking.Get_MD5_Hash(TempFile("<xml/>"));
        string checkCode = Checking.CodingFunction(hashTxt, hashXml);
        Assert.Equal(hashTxt + ";" + hashXml, Checking.DecodingFunction(checkCode));
    }

    [Fact]
    public void BadCheckCodeDecodesToEmpty()
    {
        // Input that is not a check code decodes to an empty string instead of throwing.
        Assert.Equal("", Checking.DecodingFunction("not a check code"));
    }
}
