/*
 * Encrypts and decrypts strings with DES, turning UTF-16 text into Base64 ciphertext and back.
 * Both methods derive the same key bytes from one static field, so Decrypt only recovers text that
 * Encrypt produced with that field.
 */
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System;

public class EncryptData
{

    private static string encryptKey = "KEY0";

    //客户端
    public static string Encrypt(string str)
    {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        byte[] key = Encoding.Unicode.GetBytes(encryptKey);
        byte[] inputStringBytes = Encoding.Unicode.GetBytes(str);

        MemoryStream memStream = new MemoryStream();
        // The key bytes also serve as the IV, and Decrypt does the same; changing either side
        // alone breaks the round trip.
        CryptoStream cStream = new CryptoStream(memStream, des.CreateEncryptor(key, key), CryptoStreamMode.Write);
        cStream.Write(inputStringBytes, 0, inputStringBytes.Length);
        // FlushFinalBlock writes the padded last block; without it memStream would lack the tail
        // of the ciphertext.
        cStream.FlushFinalBlock();

        return Convert.ToBase64String(memStream.ToArray());
    }

    //服务器端
    public static string Decrypt(string str)
    {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        byte[] key = Encoding.Unicode.GetBytes(encryptKey);
        // Input that is not Base64, or was not encrypted with this key, throws here or at
        // FlushFinalBlock, since nothing is caught.
        byte[] eString = Convert.FromBase64String(str);

        MemoryStream memStream = new MemoryStream();
        CryptoStream cStream = new CryptoStream(memStream, des.CreateDecryptor(key, key), CryptoStreamMode.Write);


        cStream.Write(eString, 0, eString.Length);
        cStream.FlushFinalBlock();
        // Decodes as UTF-16 to match the encoding Encrypt used for the plaintext.
        return Encoding.Unicode.GetString(memStream.ToArray());
    }
}
