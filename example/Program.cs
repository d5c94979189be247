using System;
using SYRIRO.BM;

// Usage: dotnet run --project example -- FILE.txt FILE.xml KEY8CHAR
string hashTxt = Checking.Get_MD5_Hash(args[0]), hashXml = Checking.Get_MD5_Hash(args[1]);
foreach (string file in new[] { args[0], args[1] })
{
    Console.WriteLine($"{file} MD5     {Checking.Get_MD5_Hash(file)}");
    Console.WriteLine($"{file} SHA-1   {Checking.Get_SHA1_Hash(file)}");
    Console.WriteLine($"{file} SHA-256 {Checking.Get_SHA256_Hash(file)}");
}
Console.WriteLine($"token      {Checking.EncryptStringToken(hashTxt, args[2])}");
string checkCode = Checking.CodingFunction(hashTxt, hashXml);
Console.WriteLine($"check code {checkCode}");
Console.WriteLine($"decoded    {Checking.DecodingFunction(checkCode)}");
