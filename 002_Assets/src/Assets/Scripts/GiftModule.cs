/*
 * Asks a gift server for the device's gifts, and publishes the money total in sumMoney and the
 * outcome in status. Start fills a 246-byte request from device and app data and begins an
 * asynchronous connect, then hands off to a thread that waits for the connect callback. That
 * thread starts another, which sends the request, checks a 15-byte answer, sends a 4-byte
 * follow-up and reads a length-prefixed gift list. When GoldSync.isKT is set, every write is
 * Base64-encoded and each read phase first drops one byte.
 */
using System.Threading;
using UnityEngine;
using System.Net.Sockets;
using System;
using System.Text;

public class GiftModule : MonoBehaviour
{
    /// <summary>
    /// Sum of the amounts of entries whose type is 0; reset just before a list is parsed.
    /// </summary>
    public int sumMoney;
    /// <summary>
    /// Public, so Unity serializes it and a value set in the Inspector replaces this default.
    /// </summary>
    public string ip = "gift.server.example";
    public GiftStatus status;
    /// <summary>
    /// Set by ConnectionCallback; the waiting thread gives up after 30 seconds without it.
    /// </summary>
    private ManualResetEvent resetEvent = new ManualResetEvent(false);
    private static System.Text.Encoding encoding = new System.Text.UTF8Encoding();

    private static int i = 0;
    /// <summary>
    /// These defaults are overwritten in Start before the packet is built.
    /// </summary>
    private static string uuid = "7bf8a30dd9f4f7ce3041b4a32d3ce42030713224";
    private static string udid = "AA691D2E-3D49-4177-BAE6-1148304115DA";
    private static string phoneNumber = "null";
    private static string phoneModel = "IPod Touch 4";
    public static string app_ver = "0.942";

    /// <summary>
    /// Returns exactly size bytes: the UTF-8 text, cut off if longer, then zeros; null gives all
    /// zeros. For "0.942" and size 10, that is five text bytes and five zeros.
    /// </summary>
    private static byte[] GetBinary(string content, int size)
    {
        byte[] bytes = new byte[size];
        if (content != null)
        {
            byte[] rawBytes = encoding.GetBytes(content);
            Array.Copy(rawBytes, bytes, Math.Min(rawBytes.Length, size));
        }
        return bytes;
    }

    /// <summary>
    /// The event is set before EndConnect, so a failed connect still wakes the waiting thread; its
    /// later GetStream call then throws and the catch sets Fail.
    /// </summary>
    private void ConnectionCallback(IAsyncResult asyncResult)
    {
        TcpClient temp = asyncResult.AsyncState as TcpClient;
        resetEvent.Set();
        try { temp.EndConnect(asyncResult); } catch (SocketException) { }
    }

    private void Start()
    {
        Debug.Log("GoldSync.isKT : " + GoldSync.isKT);

        // Offsets: short 246 at 0, short 0x0A00 at 2, uuid at 4, phone number at 68, udid at 132
        // (64 bytes each), model at 196 (30), version at 226 (10), the two codes at 236 and 237,
        // then gid and last_buy_seq as 4-byte ints at 238 and 242, ending at 246.
        byte[] packet = new byte[246];
        TcpClient client = new TcpClient();

        uuid = UnityToAndroid.getUUID();
        udid = UnityToAndroid.getUDID();
        print("udid : " + udid);
        phoneNumber = "null";
        phoneModel = SystemInfo.deviceModel;
        print("phoneModel : " + phoneModel);
        app_ver = SystemSettings.getVersion();

        uuid = uuid.Replace("-", string.Empty);
        print("uuid : " + uuid);
        udid = udid.Replace("-", string.Empty);
        print("udid : " + udid);

        Array.Copy(BitConverter.GetBytes((short)246), 0, packet, 0, 2);
        Array.Copy(BitConverter.GetBytes((short)0x0A00), 0, packet, 2, 2);
        Array.Copy(GetBinary(uuid, 64), 0, packet, 4, 64);
        Array.Copy(GetBinary(phoneNumber, 64), 0, packet, 68, 64);
        Array.Copy(GetBinary(udid, 64), 0, packet, 132, 64);
        Array.Copy(GetBinary(phoneModel, 30), 0, packet, 196, 30);
        Array.Copy(GetBinary(app_ver, 10), 0, packet, 226, 10);
        packet[236] = Define.sale_code;
        packet[237] = Define.company_code;
        Array.Copy(BitConverter.GetBytes(Define.gid), 0, packet, 238, 4);
        Array.Copy(BitConverter.GetBytes(CommonPref.GetInt("last_buy_seq")), 0, packet, 242, 4);
        // If BeginConnect throws at once, no thread is started and status is Fail straight away.
        try
        {
            client.BeginConnect(ip, Define.port, new AsyncCallback(ConnectionCallback), client);
        }
        catch
        {
            status = GiftStatus.Fail;
            return;
        }
        // Waits off the main thread, so Start returns at once.
        new Thread(delegate () {
        if (resetEvent.WaitOne(30000))
        {
            ThreadStart ts = delegate
            {
                try
                {
                    NetworkStream networkStream = client.GetStream();

                    // The Base64 form is longer than 246 bytes, so its own length is written.
                    if (GoldSync.isKT)
                    {
                        byte[] b64 = Base64.Encode(packet);
                        networkStream.Write(b64, 0, b64.Length);
                    }
                    else {
                        networkStream.Write(packet, 0, 246);
                    }
                    networkStream.Flush();

                    byte[] header = new byte[2];
                    byte[] body = new byte[15];
                    int len = 0;
                    if ( GoldSync.isKT )
                        networkStream.ReadByte();

                    // len is only logged; the body is read as a fixed 15 bytes.
                    if (networkStream.Read(header, 0, 2) == 2)
                    {
                        len = BitConverter.ToInt16(header, 0);
                        Debug.Log("Length : " + len);
                    }
                    Debug.Log("AAAAAAAA");
                    if (networkStream.Read(body, 0, 15) == 15)
                    {
                        Debug.Log("BBBBBBBB");
                        // Body byte 2, read as signed, must be 1 to go on to the gift request;
                        // anything else ends in Fail.
                        if ((sbyte)body[2] == 1)
                        {
                            byte[] reply = new byte[4] { 0x04, 0x00, (byte)0x08, 0x0a };

                            if (GoldSync.isKT)
                            {
                                byte[] b64 = Base64.Encode(reply);
                                networkStream.Write(b64, 0, b64.Length);
                            }
                            else
                            {
                                networkStream.Write(reply, 0, 4);
                            }
                            networkStream.Flush();

                            reply = new byte[4];
                            if ( GoldSync.isKT )
                                networkStream.ReadByte();
                            ReadFully(networkStream, reply, 4);

                            // The 4-byte head's first short counts itself, so a value of 34 leaves
                            // 30 bytes to read.
                            short message_len = (short)(BitConverter.ToInt16(reply, 0) - 4);
                            reply = new byte[message_len];
                            ReadFully(networkStream, reply, message_len);

                            Debug.Log("Success" + message_len);
                            sumMoney = 0;

                            Debug.Log((sbyte)reply[0]);
                            if (reply[0] == 1)
                            {
                                Debug.Log("Success : " + message_len);
                                // Entries are 8 bytes from offset 2, a type int then an amount
                                // int; with 14 bytes kept out of the count, a 30-byte list gives
                                // (30-14)/8 = 2 entries at offsets 2 and 10.
                                int count = (message_len-0xE)/8;
                                
                                Debug.Log("Gift Number : " + reply[1]);
                                for (int i = 0; i < count; i++)
                                {
                                    int type = BitConverter.ToInt32(reply, i * 8 + 2);
                                    Debug.Log("Gift Item Index : " + BitConverter.ToInt32(reply, i * 8 + 2));

                                    if ( type == 0 )
                                    {
                                        sumMoney += BitConverter.ToInt32(reply, i * 8 + 6);
                                        Debug.Log("Gift Item Amount : " + BitConverter.ToInt32(reply, i * 8 + 6));
                                    }
                                }
                                Debug.Log("SumMoney:" + sumMoney);
                                status = GiftStatus.Success;
                                networkStream.Close();
                                client.Close();
                            }
                            else
                            {
                                status = GiftStatus.Fail;
                                networkStream.Close();
                                client.Close();
                            }
                        }
                        else
                        {
                            status = GiftStatus.Fail;
                            networkStream.Close();
                            client.Close();
                        }
                    }
                }
                catch (Exception)
                {
                    status = GiftStatus.Fail;
                }
            };
            Thread b = new Thread(ts);
            b.Start();
        }
        else
        {
            status = GiftStatus.Fail;
        }
        }).Start();
    }

    /// <summary>
    /// Calls Read until count bytes fill the buffer, since one Read may return only part; a return
    /// of 0 throws IOException, which the caller's catch turns into Fail.
    /// </summary>
    private static void ReadFully(NetworkStream stream, byte[] buffer, int count)
    {
        int offset = 0;
        while (offset < count)
        {
            int read = stream.Read(buffer, offset, count - offset);
            if (read <= 0)
                throw new System.IO.IOException("Connection closed");
            offset += read;
        }
    }
}
