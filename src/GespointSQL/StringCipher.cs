/*
 * Encrypts text to Base64 and decrypts it back using TripleDES in ECB mode with PKCS7 padding and
 * no IV. Both methods derive the key by MD5-hashing the UTF-8 bytes of the instance key string, so
 * a value only decrypts with an instance that holds the same key string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

public sealed class StringCipher
{
    private string clave;

    public StringCipher()
    {
        clave = "<clave-de-cifrado>";
    }

    public string Encrypt(string texto)
    {
        if (texto == null)
        {
            // Treating null as empty makes Encrypt(null) and Encrypt("") produce the same output.
            texto = string.Empty;
        }
        byte[] claveHash;
        byte[] datos = Encoding.UTF8.GetBytes(texto);
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        // MD5 yields 16 bytes, a length TripleDES accepts as a key.
        claveHash = md5.ComputeHash(Encoding.UTF8.GetBytes(clave));
        md5.Clear();
        TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
        tdes.Key = claveHash;
        tdes.Mode = CipherMode.ECB;
        tdes.Padding = PaddingMode.PKCS7;
        ICryptoTransform transform = tdes.CreateEncryptor();
        // PKCS7 pads to 8-byte blocks: 5 input bytes become 8, and exactly 8 become 16.
        byte[] resultado = transform.TransformFinalBlock(datos, 0, datos.Length);
        tdes.Clear();
        return Convert.ToBase64String(resultado, 0, resultado.Length);
    }

    public string Decrypt(string texto)
    {
        byte[] claveHash;
        // There is no null guard here; input that is not Base64 throws, and ciphertext made with
        // another key may fail the padding check.
        byte[] datos = Convert.FromBase64String(texto);
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        claveHash = md5.ComputeHash(Encoding.UTF8.GetBytes(clave));
        md5.Clear();
        TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
        tdes.Key = claveHash;
        tdes.Mode = CipherMode.ECB;
        tdes.Padding = PaddingMode.PKCS7;
        ICryptoTransform transform = tdes.CreateDecryptor();
        byte[] resultado = transform.TransformFinalBlock(datos, 0, datos.Length);
        tdes.Clear();
        return Encoding.UTF8.GetString(resultado);
    }
}
