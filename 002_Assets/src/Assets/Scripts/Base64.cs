/*
 * Builds framed packets: the payload is Base64-encoded into UTF-8 text, then wrapped as a header
 * byte, two length bytes, two command bytes, the text and three trailer bytes. Decoding passes the
 * received text to an Android Java class's static decode method.
 */
using UnityEngine;

public class Base64
{
    private static byte HEADER = (byte)0x02;

    public static byte[] Encode(byte[] b)
    {

        // The input needs at least four bytes; bytes 2–3 become the command and everything from
        // index 4 on becomes the payload.
        byte[] temp_b = new byte[b.Length - 4];
        byte[] command = new byte[2];

        System.Array.Copy(b, 4, temp_b, 0, b.Length - 4);
        System.Array.Copy(b, 2, command, 0, 2);

        return Encode(command, temp_b);
    }

    public static string Base64Encoding(byte[] src)
    {
        return System.Convert.ToBase64String(src);
    }

    public static byte[] Base64EncodingBinary(byte[] src)
    {
        return System.Text.Encoding.UTF8.GetBytes(Base64Encoding(src));
    }

    public static byte[] Base64Decoding(byte[] src)
    {
        return System.Convert.FromBase64String(System.Text.Encoding.UTF8.GetString(src));
    }

    public static byte[] Encode(byte[] command, byte[] b)
    {
        byte[] C2JString = Base64EncodingBinary(b);
        Debug.Log(System.Text.Encoding.UTF8.GetString(C2JString));

        // Eight extra bytes cover the header, length, command and trailer; for example, a 3-byte
        // payload gives 4 Base64 characters and a 12-byte frame.
        short len = (short)(C2JString.Length + 8);
        byte[] bEncoded = new byte[len];

        bEncoded[0] = HEADER;
        // Only the first two bytes of the int length are kept.
        System.Array.Copy(System.BitConverter.GetBytes(C2JString.Length), 0, bEncoded, 1, 2);
        System.Array.Copy(command, 0, bEncoded, 3, 2);
        System.Array.Copy(C2JString, 0, bEncoded, 5, C2JString.Length);
        bEncoded[5 + C2JString.Length] = 3;
        bEncoded[5 + C2JString.Length + 1] = 3;
        bEncoded[5 + C2JString.Length + 2] = 4;

        return bEncoded;
    }

    public static byte[] Encode(short command, byte[] b)
    {
        return Encode(System.BitConverter.GetBytes(command), b);
    }

    public static byte[] Decode(byte[] b)
    {
        string J2CString = System.Text.Encoding.UTF8.GetString(b, 0, b.Length);
        AndroidJavaClass sample = new AndroidJavaClass("com.ralratia.nexus2.live.Base64Ne");
        return sample.CallStatic<byte[]>("decode", new object[] { J2CString });
    }
}
