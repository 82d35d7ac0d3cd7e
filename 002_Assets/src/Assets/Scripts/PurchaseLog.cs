/*
 * Reports one store purchase to a remote server over TCP, on a background thread. Process starts a
 * thread that connects with a 30-second timeout and sends the 246-byte handshake packet from
 * Connect. It then reads a length-prefixed reply, and only when byte 2 of that reply is 1 does it
 * send the 89-byte purchase packet from Buy_Item and read the acknowledgement bytes. Connect also
 * refreshes the static device fields and app_ver, so app_ver holds the current version only after
 * a handshake has been built. Every exception is logged, and the client is closed in the finally
 * block.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class PurchaseLog {
	private static int i;
	
	/// <summary>
	/// These defaults are replaced by Connect each time it builds a handshake.
	/// </summary>
	private static string uuid = "0123456789abcdef0123456789abcdef01234567";
	private static string udid = "00000000-0000-0000-0000-000000000000";
	private static string phoneNumber = "null";
	private static string phoneModel = "IPod Touch 4";
	public static string app_ver = string.Empty;
	
	/// <summary>
	/// Returns a zero-filled buffer of exactly size bytes with the UTF-8 bytes of content at its
	/// start, so the fixed-width text fields are padded with zeros; null content gives all zeros.
	/// </summary>
	private static byte[] GetBinary(string content, int size) {
		byte[] ret = new byte[size];
		if (content != null) {
			byte[] src = Encoding.UTF8.GetBytes(content);
			Array.Copy(src, ret, content.Length);
		}
	
		   return ret;
	}
	
	private static byte[] Connect() {
		// Layout: 2-byte total length, 2-byte message id, then text fields uuid (64), phone number
		// (64), udid (64), model (30) and version (10) at offsets 4, 68, 132, 196 and 226, then
		// two single bytes and two 4-byte integers, ending at offset 246.
		byte[] ret = new byte[246];
		TcpClient tcp = new TcpClient();
		uuid = RalratiaBinding.getDeviceUUID();
		udid = SystemInfo.deviceUniqueIdentifier;
		phoneNumber = "null";
		phoneModel = SystemInfo.deviceModel;
		app_ver = SystemSettings.getVersion();
		
		// The first field repeats the packet's own length; BitConverter writes in the machine's
		// byte order.
		Array.Copy(BitConverter.GetBytes((Int16)246), 0, ret, 0, 2);
		Array.Copy(BitConverter.GetBytes((Int16)2560), 0, ret, 2, 2);
		Array.Copy(GetBinary(uuid, 64), 0, ret, 4, 64);
		Array.Copy(GetBinary(phoneNumber, 64), 0, ret, 68, 64);
		Array.Copy(GetBinary(udid, 64), 0, ret, 132, 64);
		Array.Copy(GetBinary(phoneModel, 30), 0, ret, 196, 30);
		Array.Copy(GetBinary(app_ver,10),0,ret,226,10);
		
		ret[236] = 19;
		ret[237] = 4;
		Array.Copy(BitConverter.GetBytes(29959), 0, ret, 238, 4);
		Array.Copy(BitConverter.GetBytes(0), 0, ret, 242, 4);
	
		return ret;
	}
	
	/// <summary>
	/// Layout: size (2), message id (2), flag byte (1), currency type (40), paycode (12), price
	/// (4), amount (4), stage as text (20), slot (4), which totals 2+2+1+40+12+4+4+20+4 = 89.
	/// </summary>
	private static byte[] Buy_Item(string _item_paycode, int _item_price, int _item_amount, int _lv_stage, int _cur_slot) {
		byte[] packet_size = BitConverter.GetBytes((Int16)89);
		byte[] packet_msg = BitConverter.GetBytes((Int16)2572);
		byte p = 0;
		byte[] m_type = Encoding.UTF8.GetBytes("Gold");
		byte[] p_code = Encoding.UTF8.GetBytes(_item_paycode);
		byte[] p_price = BitConverter.GetBytes(_item_price);
		byte[] p_amount = BitConverter.GetBytes(_item_amount);
		// The stage goes out as decimal text, so stage 12 becomes the two bytes "12" at the start
		// of its 20-byte field.
		byte[] p_level = Encoding.UTF8.GetBytes(_lv_stage.ToString());
		byte[] p_slot = BitConverter.GetBytes(_cur_slot);
		byte[] packet = new byte[89];
		
		
		int index = 0;
		Array.Copy(packet_size, 0, packet, index, 2);
		index += 2;
		Array.Copy(packet_msg, 0, packet, index, 2);
		index += 2;
		
		packet[index] = p;
		index += 1;
		
		Array.Copy(m_type, 0, packet, index, m_type.Length);
		// index advances by the field width rather than the string length, which keeps every field
		// at a fixed offset: the paycode at 45, the price at 57, the amount at 61, the stage at 65
		// and the slot at 85.
		index += 40;
		
		Array.Copy(p_code, 0, packet, index, p_code.Length);
		index += 12;
		
		Array.Copy(p_price, 0, packet, index, 4);
		index += 4;
		
		Array.Copy(p_amount, 0, packet, index, 4);
		index += 4;
		
		Array.Copy(p_level, 0, packet, index, p_level.Length);
		index += 20;
		
		Array.Copy(p_slot, 0, packet, index, 4);
		index += 4;
		
		return packet;
	}
	
	/// <summary>
	/// Returns at once; all network work runs on thread t, and the buffers below are captured by
	/// its delegate.
	/// </summary>
	public static void Process(string _item_paycode, int _item_price, int _item_amount, int _lv_stage, int _cur_slot) {	
		TcpClient client = new TcpClient();
		byte[] binaryLength = new byte[2];
		byte[] binaryContent = new byte[15];
		
		Thread t = new Thread(
		            delegate() {
						try {
							ManualResetEvent connectEvent = new ManualResetEvent(false);
							// The callback only signals connectEvent, so the thread can wait on
							// the connection with a timeout.
							client.BeginConnect("203.0.113.10", 10110,  
								delegate(IAsyncResult state) { connectEvent.Set( ); Debug.Log("XXXXXXXXXXXXXXXXX - 0"); }, null);
							
							// If the connection does not signal within 30000 ms, nothing is sent
							// and the finally block closes the client.
							if (connectEvent.WaitOne(30000)) {
			                	NetworkStream stream = client.GetStream();
			                	
			                	stream.Write(Connect(), 0, 246);
								stream.Flush();
								
								short packet_length = 0;
								if (stream.Read(binaryLength, 0, 2) == 2) {
									Debug.Log("XXXXXXXXXXXXXXXXX - 1 ");
									// The length prefix counts its own 2 bytes, so a prefix of 17
									// leaves 15 body bytes, the only body size the next check
									// accepts.
									packet_length = BitConverter.ToInt16(binaryLength, 0);
									packet_length -= 2;
								}
								
								if (stream.Read(binaryContent, 0, packet_length) == 15) {					
									Debug.Log("XXXXXXXXXXXXXXXXXX - 2");

									Debug.Log((sbyte)binaryContent[2]);
									
									// Byte 2 of the body, read as signed, must be 1 for the
									// purchase packet to be sent; any other value ends the
									// exchange.
									if ((sbyte)binaryContent[2] == 1) {
										byte[] buf_item = Buy_Item(_item_paycode, _item_price, _item_amount, _lv_stage, _cur_slot);
										
										stream.Write(buf_item, 0, buf_item.Length);
										stream.Flush();
										
										// Reads a 5-byte acknowledgement and logs its last byte.
										if (stream.Read(binaryContent, 0, 5) == 5) {
											Debug.Log("ack : " + binaryContent[4]);
										}
										
										if (stream.Read(binaryContent, 0, 4) == 4) {
											Debug.Log(BitConverter.ToInt32(binaryContent, 4));
										}
									}
									
								}
							}
							
                        } catch (Exception e) {
                            Debug.Log(e.Message);
                        } finally {
                            // Close is wrapped so that a failure while closing cannot escape the
                            // thread.
                            try {
                                client.Close();
                            } catch { }
                        }
			        }
				);
		t.Start();
		
	}
}
