/*
 * Requests a player's gift items from a remote server over TCP and collects them as Gift objects.
 * Process stores the identifier and calls process, which starts a connect thread; that thread
 * sends one request frame built from GetUUID's bytes and then starts a listener thread that reads
 * one reply. The two threads share the static stream and the status string o, which stays empty
 * until it becomes "success" or "error"; parsed gifts are appended to the static giftList.
 */
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using System.Net.Sockets;
using System;


public class Gift
{
    public int item_index;
    public int item_amount;
    /// <summary>
    /// Set by Process before any thread starts; GetUUID reads it and writes back its dash-free
    /// form.
    /// </summary>
    private static string uuid;

    public Gift(int item_index, int item_amount)
    {
        this.item_index = item_index;
        this.item_amount = item_amount;
    }

   
    public static void Process(string _uuid)
    {
        Debug.Log(_uuid);
        uuid = _uuid;
        process();
       
    }


    private static TcpClient tcpClient = null;
    private static NetworkStream networkStream = null;

    /// <summary>
    /// Status of the last request: empty while pending, "success" after a gift reply, "error" on
    /// any failure; the listener also checks it to stop waiting.
    /// </summary>
    public static string o = string.Empty;
    /// <summary>
    /// Only ever appended to in this class, so gifts from repeated requests accumulate.
    /// </summary>
    private static List<Gift> giftList = new List<Gift>();


    private static void process()
    {
        ThreadStart ts = delegate
        {
            byte[] header = new byte[2];
            byte[] body;
            try
            {
                Thread.Sleep(500);
                int read;
                // Repeats until one Read returns exactly two bytes; a read of zero bytes means the
                // peer closed the stream.
                do
                {
                    if (o == "error")
                        return;
                    read = networkStream.Read(header, 0, 2);
                    if (read == 0)
                    {
                        o = "error";
                        return;
                    }
                } while (read != 2);

                // The length counts the two header bytes, so the body is len - 2; e.g. len 22
                // gives a 20-byte body. Byte order follows the machine, via BitConverter.
                short len = BitConverter.ToInt16(header, 0);
                body = new byte[len - 2];
                Debug.Log("message_length : " + len);

                // A single Read may return fewer bytes than asked; in that case nothing is parsed
                // and o keeps its value.
                if (len - 2 == networkStream.Read(body, 0, len - 2))
                {
                    Debug.Log(body[0] + "");
                    Debug.Log(body[1] + "");
                    Debug.Log(body[2] + "");
                    Debug.Log(body[3] + "");

                    // Body byte 2 holds the result code and byte 3 the gift count.
                    sbyte op_code = (sbyte)body[2];
                    switch (op_code)
                    {
                        case 1:
                            // Each gift takes eight bytes from offset 4: index, then amount. With
                            // count 2, gifts are read at offsets 4/8 and 12/16, needing a 20-byte
                            // body.
                            for (int i = 0, count = body[3]; i < count; ++i)
                            {
                                int item_index = BitConverter.ToInt32(body, i * 8 + 4);
                                int item_amount = BitConverter.ToInt32(body, i * 8 + 8);
                                giftList.Add(new Gift(item_index, item_amount));
                            }
                            o = "success";
                            break;
                        default:
                            if (op_code == -1)
                            {
                                Debug.Log("Unknown Error");
                            }
                            else if (op_code == -2)
                            {
                                Debug.Log("Server Internal Error");
                            }
                            else if (op_code == -3)
                            {
                                Debug.Log("Not Exist Error");
                            }
                            else if (op_code == -4)
                            {
                                Debug.Log("Not Valid Error");
                            }
                            else if (op_code == -5)
                            {
                                Debug.Log("Data <> error");
                            }
                            o = "error";
                            break;
                    }
                }
            }
            catch (Exception)
            {
                
                Debug.Log("XXXXXXX");
                o = "error";
            }
        };
        Thread listener = new Thread(ts);
        ThreadStart tsConnect = delegate
        {
            try
            {
                Debug.Log("XXXXXX");
                Thread.Sleep(500);
                tcpClient = new TcpClient("203.0.113.18", 17080);
                if (!tcpClient.Connected)
                {
                    Debug.Log("Error");
                    o = "error";
                    return;
                }

                networkStream = tcpClient.GetStream();

                byte[] protocol1 = new byte[2] { 0x03, 0x03 };
                byte[] uuid = GetUUID();
                byte[] length = BitConverter.GetBytes((short)73);
                byte[] all = new byte[length.Length + protocol1.Length + uuid.Length + 5];
                byte[] char_a = BitConverter.GetBytes(0x7507);
                byte end = 0x13;

                // The first two bytes are a little-endian total of 73, matching the 2 + 2 + 64 + 4
                // + 1 bytes written below.
                networkStream.WriteByte(0x49);
                networkStream.WriteByte(0x00);
                networkStream.WriteByte(0x03);
                networkStream.WriteByte(0x03);
                // GetUUID always pads to at least 64 bytes, so this write has enough data.
                networkStream.Write(uuid, 0, 64);
                networkStream.Write(char_a, 0, 4);
                networkStream.WriteByte(end);
                networkStream.Flush();

                // The listener starts only after the request is flushed, so it never reads before
                // sending.
                listener.Start();
            }
            catch (Exception e)
            {
                o = "error";
                Debug.Log(e.Message);
                Debug.Log("ERROR");
            }
        };
        Thread Connect = new Thread(tsConnect);
        Connect.Start();
    }


    public static byte[] GetUUID()
    {
        // Removes dashes, parses each pair of hex characters as one byte, reverses the byte order
        // and pads with zeros to 64 bytes; 32 hex digits give 16 reversed bytes plus 48 zeros.
        uuid = uuid.Replace("-", string.Empty);

        List<byte> uuidBytes = new List<byte>();

        string str = string.Empty;
        int length = uuid.Length, count = 0;

        for (int i = 0; i < length; i += 2)
        {
            // For any string longer than two characters this is always 2.
            count = ((length - 1) > 1) ? 2 : 1;
            str = uuid.Substring(i, count);
            uuidBytes.Add(Convert.ToByte(str, 16));
        }

        uuidBytes.Reverse();
        for (int i = uuidBytes.Count; i < 64; ++i)
        {
            uuidBytes.Add((byte)0);
        }

        return uuidBytes.ToArray();

    }
}
