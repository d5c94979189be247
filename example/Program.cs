/*
 * Prints MD5, SHA-1 and SHA-256 digests of two argument files, a token built from the first MD5
 * keyed by the third argument, and a check code built from both MD5s.
 */
using System;
using SYRIRO.BM;

// Usage: dotnet run --project example -- FILE.txt FILE.xml KEY8CHAR
string[] md5 = { Checking.Get_MD5_Hash(args[0]), Checking.Get_MD5_Hash(args[1]) };
for (int i = 0; i < 2; i++)
{
    Console.WriteLine($"{args[i]} MD5     {md5[i]}");
    Console.WriteLine($"{args[i]} SHA-1   {Checking.Get_SHA1_Hash(args[i])}");
    Console.WriteLine($"{args[i]} SHA-256 {Checking.Get_SHA256_Hash(args[i])}");
}
Console.WriteLine($"token      {Checking.EncryptStringToken(md5[0], args[2])}");
// The check code carries both MD5s, and decoding returns them joined by a semicolon.
string checkCode = Checking.CodingFunction(md5[0], md5[1]);
Console.WriteLine($"check code {checkCode}");
Console.WriteLine($"decoded    {Checking.DecodingFunction(checkCode)}");
