/*
 * Syncs the player's gold with a payment server over TCP using fixed-size binary packets, with
 * integers in the device's BitConverter byte order. Each public Send method builds its request on
 * the calling thread from device identifiers and Define values. It then starts a background thread
 * that connects with a 30-second limit, exchanges packets, and publishes the outcome through
 * volatile fields such as state, gold, last_buy_seq, goldAmount and the refresh flags. Most
 * exchanges open with the same 246-byte code-2560 message, whose reply carries a status byte and
 * the server's gold; follow-up requests reuse that connection. A purchase takes two calls:
 * SendBuyItemAndroidRequest leaves inAppClient open, and SendBuyItemAndroidResult reports the
 * outcome on it and closes it.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Text;

public class GoldSync : MonoBehaviour
{
	/// <summary>
	/// Key under which CommonPref holds the purchase sequence sent in every 2560 handshake and in
	/// the 2564 result message.
	/// </summary>
	public const string LAST_BUY_SEQ = "last_buy_seq";

	/// <summary>
	/// Static switch shared by all instances: when true, outgoing packets are Base64-encoded before
	/// writing and one extra byte is read ahead of each reply.
	/// </summary>
	public static  bool isKT = false;

	/// <summary>
	/// Set by SendGetMaxGold to 999999 minus the server gold when that gold exceeds 999999, so it
	/// is negative; 1,200,000 gives -200001.
	/// </summary>
	public int distanceGold = 0;
	/// <summary>
	/// Written by worker threads and read from others, hence volatile; each exchange sets Wait when
	/// it starts and a result value when it ends.
	/// </summary>
	public volatile ConnectState state = ConnectState.Idle;

	/// <summary>
	/// Set to UTF-8 in Awake; every string in every packet is encoded with it, so no send method
	/// may run before Awake.
	/// </summary>
	public System.Text.Encoding encoding;
	public System.Threading.Thread comunicateThread;

	/// <summary>
	/// Last gold value reported by the server, written from worker threads; GoldSave persists it.
	/// </summary>
	public int gold;
	/// <summary>
	/// Host for every connection; the port always comes from Define.port, not from the port field.
	/// </summary>
	public string ip = "sync.payments.example";
	public int port;

	public bool isMaxGoldControl = false;

	/// <summary>
	/// One purchasable product: display name, pay code, price and the gold it grants;
	/// SendBuyItemAndroidRequest copies all four into the 89-byte purchase packet.
	/// </summary>
	public struct ItemRequest
	{
		public string name;
		public string paycode;
		public int price;
		public int amount;

		public ItemRequest(string name, string paycode, int price, int amount)
		{
			this.name = name;
			this.paycode = paycode;
			this.price = price;
			this.amount = amount;
		}
	}

	/// <summary>
	/// Filled by InitItemRequest with six entries; SendBuyItemAndroidRequest indexes it directly,
	/// so an index outside 0..5 throws on the calling thread before any worker starts.
	/// </summary>
	public ItemRequest[] ItemRequests;

	private volatile bool isPop = false;
	/// <summary>
	/// Pay code of the item whose purchase request the server accepted, set together with
	/// last_buy_seq.
	/// </summary>
	public volatile string itemid;
	/// <summary>
	/// Buy sequence number the server returned for the accepted purchase request.
	/// </summary>
	public volatile int last_buy_seq = 0;

	public ItemRequest currentRequest;

	public bool isSendBuyItemAndroidRequest = false;
	/// <summary>
	/// Gold amount of the item most recently passed to SendBuyItemAndroidRequest.
	/// </summary>
	public int buyingGold = 0;
	public bool rcvPlus = false;
	/// <summary>
	/// Connection shared by the two purchase steps: opened by SendBuyItemAndroidRequest, left open
	/// on success, then reused and closed by SendBuyItemAndroidResult; Cancel also closes it.
	/// </summary>
	public TcpClient inAppClient;

	/// <summary>
	/// Gold value from a successful 2564 reply, assigned alongside isGoldRefresh.
	/// </summary>
	public int goldAmount = 0;
	/// <summary>
	/// Set when the 2564 reply reports status 1.
	/// </summary>
	public volatile bool isGoldRefresh = false;
	/// <summary>
	/// Set when the 2564 exchange fails in any way: a non-success status, a short reply or an
	/// exception.
	/// </summary>
	public volatile bool isGoldRefreshPlanB = false;

	public void Awake()
	{
		encoding = System.Text.Encoding.UTF8;

		// Builds the product table after the encoding is set.
		InitItemRequest();
	}

	/// <summary>
	/// Sends the 2560 handshake, and when the server gold exceeds 999999 follows with a 2570
	/// adjustment of distanceGold on the same connection. State ends as Success when no adjustment
	/// is needed, ErrorGold when the adjustment reply reports success, and Error when any earlier
	/// step fails. If the adjustment reply is short or unsuccessful, the socket is closed and state
	/// stays at Wait.
	/// </summary>
	public void SendGetMaxGold()
	{
		Debug.Log("MAXMAX");
		// Fixed slots start at 4, 68, 132, 196 and 226; bytes not covered by a copy stay zero,
		// which pads each string.
		byte[] binaryMessage = new byte[246];
		// Reply body after its 2-byte length; only a 15-byte body is accepted, with the status at
		// index 2 and the gold as a 32-bit integer at index 3.
		byte[] binaryContent = new byte[15];
		byte[] binaryLength = new byte[2];
		
		byte[] binaryUUID = encoding.GetBytes(UnityToAndroid.getUUID());        
		byte[] binaryPhoneNumber = encoding.GetBytes(UnityToAndroid.getPhoneNumber());                        
		byte[] binaryDeviceModel = encoding.GetBytes(SystemInfo.deviceModel);  
		byte[] binaryUDID = encoding.GetBytes(UnityToAndroid.getUDID()); 
		byte[] binary_app_ver = encoding.GetBytes(SystemSettings.getVersion());
		byte[] binary_gid = BitConverter.GetBytes(Define.gid);


		Array.Copy(BitConverter.GetBytes((System.Int16)246), 0, binaryMessage, 0, 2);// length
		Array.Copy(BitConverter.GetBytes((System.Int16)2560), 0, binaryMessage, 2, 2);// code
		Array.Copy(binaryUUID, 0, binaryMessage, 4, binaryUUID.Length); // uuid
		Array.Copy(binaryPhoneNumber, 0, binaryMessage, 68, binaryPhoneNumber.Length); // 전화번호
		Array.Copy(binaryUDID, 0, binaryMessage, 132, binaryUDID.Length); // UDID Length
		Array.Copy(binaryDeviceModel, 0, binaryMessage, 196, binaryDeviceModel.Length); // 단말기 정보 Length	
		Array.Copy(binary_app_ver, 0, binaryMessage, 226, binary_app_ver.Length); // Apk Version
		binaryMessage[236] = Define.sale_code; // 지역 코드
		binaryMessage[237] = Define.company_code; // 회사 코드

		Array.Copy(BitConverter.GetBytes(Define.gid), 0, binaryMessage, 238, 4);
		// The sequence is written after the app version, so bytes 232–235 hold the sequence
		// whatever the version copy placed there.
		Array.Copy(BitConverter.GetBytes(CommonPref.GetInt(LAST_BUY_SEQ)), 0, binaryMessage, 232, 4);

		// The client is created on the calling thread but is connected, used and closed only
		// inside the worker.
		TcpClient client = new TcpClient();
		client.ReceiveTimeout = 30000;
		client.SendTimeout = 30000;
		
		
		new Thread(()=>{

			// BeginConnect's callback fires on success and failure alike, so a signalled event
			// only means the attempt finished; a failed connect makes GetStream throw, and the
			// catch turns that into Error.
			ManualResetEvent connectDone = new ManualResetEvent(false);

			try
			{
				state = ConnectState.Wait;

				client.BeginConnect(ip, Define.port, (asyncResult)=>{

					connectDone.Set();

				}, null);

				// WaitOne returns false after 30 seconds without a callback, and that path falls
				// through to Error below.
				if(connectDone.WaitOne(30000))
				{
					NetworkStream stream = client.GetStream();

					if(isKT){
						byte[] kt_message = Base64.Encode(binaryMessage);
						stream.Write(kt_message, 0, kt_message.Length);
					}else{
						stream.Write(binaryMessage, 0, 246);
					}

					stream.Flush();

					short contentLength = 0;		

					// In KT mode the reply must begin with the byte 2; any other value aborts
					// before the length is read.
					if(isKT && stream.ReadByte() != 2)
					{
						state = ConnectState.Error;
						client.Close();
						return;
					}

					if(stream.Read(binaryLength, 0, 2) == 2){

						// The length field counts its own two bytes, so 2 is subtracted; a length
						// of 17 yields 15, the only body size accepted. A Read that returns fewer
						// bytes in one call fails the check and ends in Error.
						contentLength = BitConverter.ToInt16(binaryLength, 0);
						contentLength -= 2;
		
		
						if(stream.Read(binaryContent, 0, contentLength) == 15)
						{
							if(binaryContent[2] != (byte)1)
							{ // 0 : 실패          1: 성공       2: 재전송 시도
								state = ConnectState.Error;
								client.Close();
								return;
							}				
			
							// Bytes 3 to 6 of the body hold the server's gold.
							int getgold = (Int32)BitConverter.ToInt32(binaryContent, 3);
							
							gold = getgold;
			
							// For example, 1,200,000 gold gives distanceGold -200001, sent in a
							// 2570 message with GID at 208, the difference at 212 and "Max
							// Process" from 216. In this layout the app version starts at 196 and
							// there is no device-model slot.
							if(getgold > 999999)
							{

								distanceGold = 999999 - getgold;

								binary_gid = BitConverter.GetBytes(Define.gid);
								byte[] bdistanceGold = BitConverter.GetBytes(distanceGold);
								byte[] binaryAny = encoding.GetBytes("Max Process");



								byte[] message = new byte[314];
								byte[] length = BitConverter.GetBytes((Int16)314);
								byte[] code = BitConverter.GetBytes((Int16)2570);
								Array.Copy(length, message, 2);//length  
								Array.Copy(code, 0, message, 2, 2);//code
								Array.Copy(binaryUUID, 0, message, 4, binaryUUID.Length); // uuid
								Array.Copy(binaryPhoneNumber, 0, message, 68, binaryPhoneNumber.Length); // 전화번호 
								Array.Copy(binaryUDID, 0, message, 132, binaryUDID.Length); // UDID
								Array.Copy(binary_app_ver, 0, message, 196, binary_app_ver.Length); // Apk Version
								message[206] = Define.sale_code; // 지역 코드
								message[207] = Define.company_code; // 회사 코드
								Array.Copy(binary_gid, 0, message, 208, binary_gid.Length); // GID
								Array.Copy(bdistanceGold, 0, message, 212, bdistanceGold.Length); // distance gold
								Array.Copy(binaryAny, 0, message, 216, binaryAny.Length);

								if(isKT){
									byte[] kt_message = Base64.Encode(message);
									stream.Write(kt_message, 0, kt_message.Length);
								}else{
									stream.Write(message, 0, 314);
								}

								stream.Flush();
								byte[] binaryLengthPacket = new byte[2];
								byte[] binaryContentPacket = new byte[15];

								
								if(isKT && stream.ReadByte() != 2)
								{
									state = ConnectState.Error;
									client.Close();
									return;
								}

								print("XXXXXXXXXXX-1");
								if(stream.Read(binaryLengthPacket, 0, 2) == 2) {
									print("XXXXXXXXXXX-2");
									if(stream.Read(binaryContentPacket, 0, 15) == 15)
									{
										// A successful adjustment reply replaces gold with the
										// server's new value and reports ErrorGold.
										if(binaryContentPacket[2] == (byte)1){
											gold = (Int32)BitConverter.ToInt32(binaryContentPacket, 3);
											state = ConnectState.ErrorGold;
											client.Close();
											return;
										}
									}
								}
								
								client.Close();
							}
							else
							{
								// Gold within the limit needs no adjustment.
								state = ConnectState.Success;
								client.Close();
							}
							return;
						}
					
					}
				}
					
				// Reached when the connect times out, or when the first reply's length or body
				// read comes up short.
				state = ConnectState.Error;
				client.Close();
				return;
			}
			catch(System.Exception e)
			{
				// Any exception from connect, write or read ends in Error; Close is wrapped so
				// that a throwing Close cannot escape the thread.
				state = ConnectState.Error;
				try{ client.Close(); }catch{}
				return;
			}
			finally{

			}

		}).Start();
	}

    /// <summary>
    /// Runs only the 2560 handshake and stores the server's gold on success; the packet and reply
    /// handling match the first step of SendGetMaxGold.
    /// </summary>
    public void SendGetGold()
	{
		Debug.Log("GGGGGG");
		byte[] binaryMessage = new byte[246];
		byte[] binaryContent = new byte[15];
		byte[] binaryLength = new byte[2];
		
		byte[] binaryUUID = encoding.GetBytes(UnityToAndroid.getUUID());        
		byte[] binaryPhoneNumber = encoding.GetBytes(UnityToAndroid.getPhoneNumber());                        
		byte[] binaryDeviceModel = encoding.GetBytes(SystemInfo.deviceModel);  
		byte[] binaryUDID = encoding.GetBytes(UnityToAndroid.getUDID()); 
		byte[] binary_app_ver = encoding.GetBytes(SystemSettings.getVersion());
		byte[] binary_gid = BitConverter.GetBytes(Define.gid);


		Array.Copy(BitConverter.GetBytes((System.Int16)246), 0, binaryMessage, 0, 2);// length
		Array.Copy(BitConverter.GetBytes((System.Int16)2560), 0, binaryMessage, 2, 2);// code
		Array.Copy(binaryUUID, 0, binaryMessage, 4, binaryUUID.Length); // uuid
		Array.Copy(binaryPhoneNumber, 0, binaryMessage, 68, binaryPhoneNumber.Length); // 전화번호
		Array.Copy(binaryUDID, 0, binaryMessage, 132, binaryUDID.Length); // UDID Length
		Array.Copy(binaryDeviceModel, 0, binaryMessage, 196, binaryDeviceModel.Length); // 단말기 정보 Length	
		Array.Copy(binary_app_ver, 0, binaryMessage, 226, binary_app_ver.Length); // Apk Version
		binaryMessage[236] = Define.sale_code; // 지역 코드
		binaryMessage[237] = Define.company_code; // 회사 코드
		Array.Copy(BitConverter.GetBytes(Define.gid), 0, binaryMessage, 238, 4);
		Array.Copy(BitConverter.GetBytes(CommonPref.GetInt(LAST_BUY_SEQ)), 0, binaryMessage, 232, 4);

		TcpClient client = new TcpClient();
		client.ReceiveTimeout = 30000;
		client.SendTimeout = 30000;
		
		new Thread(()=>{

			ManualResetEvent connectDone = new ManualResetEvent(false);

			try
			{
				state = ConnectState.Wait;

				client.BeginConnect(ip, Define.port, (asyncResult)=>{

					connectDone.Set();

				}, null);

				if(connectDone.WaitOne(30000))
				{
					NetworkStream stream = client.GetStream();

					if(isKT){
						byte[] kt_message = Base64.Encode(binaryMessage);
						stream.Write(kt_message, 0, kt_message.Length);
					}else{
						stream.Write(binaryMessage, 0, 246);
					}

					stream.Flush();

					short contentLength = 0;		

					if(isKT && stream.ReadByte() != 2)
					{
						state = ConnectState.Error;
						client.Close();
						return;
					}

					if(stream.Read(binaryLength, 0, 2) == 2){

						contentLength = BitConverter.ToInt16(binaryLength, 0);
						contentLength -= 2;
		
		
						if(stream.Read(binaryContent, 0, contentLength) == 15)
						{
							if(binaryContent[2] != (byte)1)
							{ // 0 : 실패          1: 성공       2: 재전송 시도
								state = ConnectState.Error;
								client.Close();
								return;
							}				
			
							// gold is assigned before the volatile write to state, so a thread
							// that reads Success also sees the new gold.
							int getgold = (Int32)BitConverter.ToInt32(binaryContent, 3);
							
							gold = getgold;

							state = ConnectState.Success;
							client.Close();
							return;
						}
					
					}
				}
					
				state = ConnectState.Error;
				client.Close();
				return;
			}
			catch(System.Exception e)
			{
				state = ConnectState.Error;
				try{ client.Close(); }catch{}
				return;
			}
			finally{

			}

		}).Start();
	}
	/// <summary>
	/// Non-CPI form: the outcome is reported as Success or ErrorItem.
	/// </summary>
	public void SendCashIncreaseDecrease(int value1, string content) 
	{
		SendCashIncreaseDecrease(value1, content, false);
	}
	/// <summary>
	/// Sends one 314-byte code-2570 message carrying value1 and content, with no preceding
	/// handshake, and reads a 17-byte reply. isCPI only selects which pair of states reports the
	/// outcome: SuccessCPI and ErrorCPI, or Success and ErrorItem.
	/// </summary>
	public void SendCashIncreaseDecrease(int value1, string content, bool isCPI) 
	{
		Debug.Log("FFFFFFFFFFFFFFF");

		byte[] binaryUUID = encoding.GetBytes(UnityToAndroid.getUUID());        
		byte[] binaryPhoneNumber = encoding.GetBytes(UnityToAndroid.getPhoneNumber());  
		byte[] binaryUDID = encoding.GetBytes(UnityToAndroid.getUDID()); 
		byte[] binary_app_ver = encoding.GetBytes(SystemSettings.getVersion());
		byte[] binary_gid = BitConverter.GetBytes(Define.gid);
		byte[] binary_value1 = BitConverter.GetBytes(value1);
		byte[] binary_content = encoding.GetBytes(content);


		// Same layout as the adjustment in SendGetMaxGold: GID at 208, value1 as a 32-bit integer
		// at 212, and the UTF-8 content from 216 onward.
		byte[] sendBuffer = new byte[ 314 ];
		byte[] length = BitConverter.GetBytes((Int16)314);
		byte[] code = BitConverter.GetBytes((Int16)2570);
		Array.Copy( length, sendBuffer , 2 );//length  
		Array.Copy( code, 0 , sendBuffer , 2 , 2 );//code
		Array.Copy(binaryUUID, 0, sendBuffer, 4, binaryUUID.Length); // uuid
		Array.Copy(binaryPhoneNumber, 0, sendBuffer, 68, binaryPhoneNumber.Length); // 전화번호 
		Array.Copy(binaryUDID, 0, sendBuffer, 132, binaryUDID.Length); // UDID
		Array.Copy(binary_app_ver, 0, sendBuffer, 196, binary_app_ver.Length); // Apk Version
		sendBuffer[206] = Define.sale_code; // 지역 코드
		sendBuffer[207] = Define.company_code; // 회사 코드
		Array.Copy(binary_gid, 0, sendBuffer, 208, binary_gid.Length); // GID
		Array.Copy(binary_value1, 0, sendBuffer, 212, binary_value1.Length); // value1
		Array.Copy(binary_content, 0, sendBuffer, 216, binary_content.Length); // value string	



		// Declared outside the thread so the finally block can close it; if an exception comes
		// before assignment, Close on null throws and the inner catch swallows it.
		TcpClient client = null;
		
		// The thread is stored in comunicateThread; a later call replaces the reference without
		// stopping an earlier thread.
		comunicateThread = new Thread(()=>{

			try
			{		
				state = ConnectState.Wait;


				client = new TcpClient();
				client.ReceiveTimeout = 30000;
				client.SendTimeout = 30000;

				ManualResetEvent connectDone = new ManualResetEvent(false);

				client.BeginConnect(ip, Define.port, (asyncResult)=>{

					connectDone.Set();

				}, null);


				if(connectDone.WaitOne(30000))
				{
					NetworkStream stream = client.GetStream();

					if(isKT){
						byte[] kt_message = Base64.Encode(sendBuffer);
						stream.Write(kt_message, 0, kt_message.Length);
					}else{
						stream.Write(sendBuffer, 0, 314);
					}

					stream.Flush();

					byte[] binaryLengthPacket = new byte[2];
					byte[] binaryContentPacket = new byte[15];

					// A wrong KT lead byte reports ErrorItem regardless of isCPI.
					if(isKT && stream.ReadByte() != 2)
					{
						state = ConnectState.ErrorItem;
						client.Close();
						return;
					}
					
					// The body size is fixed at 15 here, and the value of the length field is not
					// used.
					if(stream.Read(binaryLengthPacket, 0, 2) == 2){
						if(stream.Read(binaryContentPacket, 0, 15) == 15)
						{
							if(binaryContentPacket[2] == (byte)1){
								// Status 1 at index 2; the balance at index 3 replaces gold.
								gold = (Int32)BitConverter.ToInt32(binaryContentPacket, 3);
								if(isCPI){
									state = ConnectState.SuccessCPI;
								}else{
									state = ConnectState.Success;
								}
							}
							else
							{
								if(isCPI){
									state = ConnectState.ErrorCPI;
								}else{
									state = ConnectState.ErrorItem;
								}
							}
						}
						else
						{
							if(isCPI){
								state = ConnectState.ErrorCPI;
							}else{
								state = ConnectState.ErrorItem;
							}
						}
					}
					else
					{
						if(isCPI){
							state = ConnectState.ErrorCPI;
						}else{
							state = ConnectState.ErrorItem;
						}
					}
				}
				else // IF TIMEOUT Error .
				{
					if(isCPI){
						state = ConnectState.ErrorCPI;
					}else{
						state = ConnectState.ErrorItem;
					}
				}
				
				return;
			}
			catch(System.Exception e)
			{
				if(isCPI){
					state = ConnectState.ErrorCPI;
				}else{
					state = ConnectState.ErrorItem;
				}
				return;
			}
			finally{
				// Runs after every return above, so the socket is closed on all paths.
				try{ client.Close(); }catch{}

			}

		});
		
		comunicateThread.Start();
	}

	/// <summary>
	/// Closes the purchase connection and resets state to Idle; it throws if no purchase request
	/// was ever started, because inAppClient is then null.
	/// </summary>
	public void Cancel()
	{
		inAppClient.Close();
		state =  ConnectState.Idle;
	}

	/// <summary>
	/// Six products; entry 3, for example, costs 11000 and grants 12000 gold under Define.PID[3],
	/// so Define.PID needs at least six entries.
	/// </summary>
	public void InitItemRequest()
	{
		ItemRequests = new ItemRequest[6];
		
		ItemRequests[0] = new ItemRequest("1000 gold", Define.PID[0], 1100, 1000);
		ItemRequests[1] = new ItemRequest("3000 gold", Define.PID[1], 3300, 3000);
		ItemRequests[2] = new ItemRequest("5500 gold", Define.PID[2], 5500, 5500);
		ItemRequests[3] = new ItemRequest("12000 gold", Define.PID[3], 11000, 12000);
		ItemRequests[4] = new ItemRequest("39000 gold", Define.PID[4], 33000, 39000);
		ItemRequests[5] = new ItemRequest("75000 gold", Define.PID[5], 55000, 75000);

	}
    
	/// <summary>
	/// Runs the 2560 handshake, then sends the 89-byte code-2562 purchase request for
	/// ItemRequests[index] on the same connection. On an accepted reply it records last_buy_seq,
	/// itemid and isPop, and keeps inAppClient open for SendBuyItemAndroidResult. Otherwise it sets
	/// ErrorItem and closes the connection.
	/// </summary>
	public void SendBuyItemAndroidRequest(int index)
	{
		Debug.Log("IIIIIIIII");
		inAppClient = new TcpClient();
		inAppClient.ReceiveTimeout = 30000;
		inAppClient.SendTimeout = 30000;
		
		string name = ItemRequests[index].name;
		string item_paycode = ItemRequests[index].paycode;
		int price = ItemRequests[index].price;
		int amount = ItemRequests[index].amount;
		buyingGold = amount;

		// Purchase packet: length and code in bytes 0–3, a zero at 4, the item name from 5, the
		// pay code from 45, price at 57, amount at 61, "stage" plus the saved stage number from
		// 65, and the saved slot at 85–88.
		byte[] requestMessage = new byte[ 89 ];
		
		// GetBytes(89) yields the four bytes of an int; only the first two are copied, which on a
		// little-endian device are 89 and 0.
		Array.Copy(BitConverter.GetBytes( 89 ), requestMessage, 2 );
		Array.Copy(BitConverter.GetBytes((Int16)2562 ), 0 , requestMessage , 2 , 2 );//code
		requestMessage[4] = (byte)0;		
		Array.Copy(encoding.GetBytes(name), 0, requestMessage, 5, encoding.GetBytes(name).Length );	
		Array.Copy(encoding.GetBytes(item_paycode), 0, requestMessage, 45, encoding.GetBytes(item_paycode).Length );	
		Array.Copy(BitConverter.GetBytes(price), 0, requestMessage, 57 , 4 );	
		Array.Copy(BitConverter.GetBytes(amount), 0, requestMessage, 61 , 4 );	
		byte[] st = encoding.GetBytes("stage" + BinaryPref.GetInt("stage"));
		Array.Copy(st, 0, requestMessage, 65 , st.Length );
		Array.Copy(BitConverter.GetBytes(CommonPref.GetInt("slot")), 0, requestMessage, 85 , 4 );




		// connect server 

		byte[] binaryMessage = new byte[246];
		byte[] binaryContent = new byte[15];
		byte[] binaryLength = new byte[2];
		
		byte[] binaryUUID = encoding.GetBytes(UnityToAndroid.getUUID());        
		byte[] binaryPhoneNumber = encoding.GetBytes(UnityToAndroid.getPhoneNumber());                        
		byte[] binaryDeviceModel = encoding.GetBytes(SystemInfo.deviceModel);  
		byte[] binaryUDID = encoding.GetBytes(UnityToAndroid.getUDID()); 
		byte[] binary_app_ver = encoding.GetBytes(SystemSettings.getVersion());
		byte[] binary_gid = BitConverter.GetBytes(Define.gid);


		Array.Copy(BitConverter.GetBytes((System.Int16)246), 0, binaryMessage, 0, 2);// length
		Array.Copy(BitConverter.GetBytes((System.Int16)2560), 0, binaryMessage, 2, 2);// code
		Array.Copy(binaryUUID, 0, binaryMessage, 4, binaryUUID.Length); // uuid
		Array.Copy(binaryPhoneNumber, 0, binaryMessage, 68, binaryPhoneNumber.Length); // 전화번호
		Array.Copy(binaryUDID, 0, binaryMessage, 132, binaryUDID.Length); // UDID Length
		Array.Copy(binaryDeviceModel, 0, binaryMessage, 196, binaryDeviceModel.Length); // 단말기 정보 Length	
		Array.Copy(binary_app_ver, 0, binaryMessage, 226, binary_app_ver.Length); // Apk Version
		binaryMessage[236] = Define.sale_code; // 지역 코드
		binaryMessage[237] = Define.company_code; // 회사 코드
		Array.Copy(BitConverter.GetBytes(Define.gid), 0, binaryMessage, 238, 4);
		Array.Copy(BitConverter.GetBytes(CommonPref.GetInt(LAST_BUY_SEQ)), 0, binaryMessage, 232, 4);

		inAppClient.ReceiveTimeout = 30000;
		inAppClient.SendTimeout = 30000;

		new Thread(()=>{

			ManualResetEvent connectDone = new ManualResetEvent(false);

			try
			{
				state = ConnectState.Wait;

				inAppClient.BeginConnect(ip, Define.port, (asyncResult)=>{

					connectDone.Set();

				}, null);

				if(connectDone.WaitOne(30000))
				{
					NetworkStream stream = inAppClient.GetStream();

					if(isKT){
						byte[] kt_message = Base64.Encode(binaryMessage);
						stream.Write(kt_message, 0, kt_message.Length);
					}else{
						stream.Write(binaryMessage, 0, 246);
					}

					stream.Flush();

					short contentLength = 0;		
					
					// Here the KT lead byte is read and discarded without being checked.
					if(isKT)
					{
						stream.ReadByte();
					}

					if(stream.Read(binaryLength, 0, 2) == 2){

					contentLength = BitConverter.ToInt16(binaryLength, 0);
					contentLength -= 2;
	
	
					// The handshake status byte is not checked here; any 15-byte body counts, and
					// its gold is stored before the purchase request is sent.
					if(stream.Read(binaryContent, 0, contentLength) == 15)
						{				
		
							int getgold = (Int32)BitConverter.ToInt32(binaryContent, 3);
							gold = getgold;


						if(isKT){
							byte[] kt_message = Base64.Encode(requestMessage);
							stream.Write(kt_message, 0, kt_message.Length);
						}else{
							stream.Write(requestMessage, 0, 89);
						}

						stream.Flush();
							
						if(isKT)
						{
							stream.ReadByte();
						}
						
						// Purchase reply: status at index 4 and, when that is 1, the server's buy
						// sequence at index 5.
						byte[] binaryPacket = new byte[9];

							if(stream.Read(binaryPacket, 0, 9) == 9)
							{
								if(binaryPacket[4] == (byte)1)
								{
									last_buy_seq = BitConverter.ToInt32(binaryPacket, 5);
									print("Response Last Buy Seq: "+last_buy_seq);
									
									// Returns without closing inAppClient and without changing
									// state, which stays at Wait, so the result step can reuse the
									// connection.
									isPop = true;
									itemid = item_paycode;
									return;
								}
								else
								{
									Debug.Log("GoldSync ack : "+binaryPacket[4]);
								}
							}
						}
					}

					// Reached when any read in the exchange is short or the purchase status is not
					// 1.
					state = ConnectState.ErrorItem;
					inAppClient.Close();

				}
				else
				{
					state = ConnectState.ErrorItem;
					inAppClient.Close();
				}
				return;
			}
			catch(System.Exception e)
			{		
				state = ConnectState.ErrorItem;
				inAppClient.Close();
				return;
			}
			finally{

			}

		}).Start();
	}
	
	/// <summary>
	/// Second purchase step: sends a 17-byte code-2564 message on the still-open inAppClient,
	/// carrying the stored buy sequence, the result byte and two error codes, then reads a 17-byte
	/// reply. It reports through isGoldRefresh and goldAmount, or through isGoldRefreshPlanB,
	/// rather than through state. It closes inAppClient in every case.
	/// </summary>
	public void SendBuyItemAndroidResult(byte result, int err_code, int sub_err_code)
	{
		Debug.Log("RRRRRR");
		byte[] resultMessage = new byte[17];
		Array.Copy(BitConverter.GetBytes((Int16)17), resultMessage, 2);
		Array.Copy(BitConverter.GetBytes((Int16)2564), 0, resultMessage, 2, 2);

		// The sequence comes from CommonPref under LAST_BUY_SEQ, not from the last_buy_seq field,
		// so this sends whatever was last stored there.
		Array.Copy(BitConverter.GetBytes(CommonPref.GetInt(LAST_BUY_SEQ)), 0, resultMessage, 4, 4);
		resultMessage[8] = result;
		Array.Copy(BitConverter.GetBytes(err_code), 0, resultMessage, 9, 4);
		
		Array.Copy(BitConverter.GetBytes(sub_err_code), 0, resultMessage, 13, 4);	

		new Thread(()=>{

			try
			{
				// If the purchase request already closed the connection, or never opened it,
				// GetStream throws and the catch sets isGoldRefreshPlanB.
				NetworkStream stream = inAppClient.GetStream();

				if(isKT){
						byte[] kt_message = Base64.Encode(resultMessage);
						stream.Write(kt_message, 0, kt_message.Length);
				}else{
						stream.Write(resultMessage, 0, 17);
				}

				stream.Flush();
									
				byte[] binaryPacket = new byte[17];

				if(isKT)
				{
					stream.ReadByte();
				}

				if(stream.Read(binaryPacket, 0, 17) == 17)
				{
					print("Response : "+binaryPacket[4]);
					// Reply status is at index 4; on 1, the 32-bit value at index 5 goes into
					// goldAmount.
					if(binaryPacket[4] == (byte)1)
					{
						print("packget command");
						isGoldRefresh = true;
						goldAmount= BitConverter.ToInt32(binaryPacket, 5);
						
					}
					else
					{
						print("XXXXXXX");
						isGoldRefreshPlanB = true;
					}
				}
				else
				{
					isGoldRefreshPlanB = true;
				}
				
				return;
			}
			catch(System.Exception e)
			{		
				isGoldRefreshPlanB = true;
				return;
			}
			finally{
				try{ inAppClient.Close();}catch{}
			}
		}).Start();
	}
	
	/// <summary>
	/// Runs the 2560 handshake and keeps the server's gold, then sends a 9-byte code-2566 request
	/// with 5500 at offset 5 and compares the gold in its reply. A changed value updates gold and
	/// reports Success, and an unchanged one reports NoRcv. Failures report Error, except that a
	/// handshake body other than 15 bytes reports NoRcv.
	/// </summary>
	public void SendPlusMessage()
	{
		byte[] binaryMessage = new byte[246];
		byte[] binaryContent = new byte[15];
		byte[] binaryLength = new byte[2];
		
		byte[] binaryUUID = encoding.GetBytes(UnityToAndroid.getUUID());        
		byte[] binaryPhoneNumber = encoding.GetBytes(UnityToAndroid.getPhoneNumber());                        
		byte[] binaryDeviceModel = encoding.GetBytes(SystemInfo.deviceModel);  
		byte[] binaryUDID = encoding.GetBytes(UnityToAndroid.getUDID()); 
		byte[] binary_app_ver = encoding.GetBytes(SystemSettings.getVersion());
		byte[] binary_gid = BitConverter.GetBytes(Define.gid);


		Array.Copy(BitConverter.GetBytes((System.Int16)246), 0, binaryMessage, 0, 2);// length
		Array.Copy(BitConverter.GetBytes((System.Int16)2560), 0, binaryMessage, 2, 2);// code
		Array.Copy(binaryUUID, 0, binaryMessage, 4, binaryUUID.Length); // uuid
		Array.Copy(binaryPhoneNumber, 0, binaryMessage, 68, binaryPhoneNumber.Length); // 전화번호
		Array.Copy(binaryUDID, 0, binaryMessage, 132, binaryUDID.Length); // UDID Length
		Array.Copy(binaryDeviceModel, 0, binaryMessage, 196, binaryDeviceModel.Length); // 단말기 정보 Length	
		Array.Copy(binary_app_ver, 0, binaryMessage, 226, binary_app_ver.Length); // Apk Version
		binaryMessage[236] = Define.sale_code; // 지역 코드
		binaryMessage[237] = Define.company_code; // 회사 코드
		Array.Copy(BitConverter.GetBytes(Define.gid), 0, binaryMessage, 238, 4);
		Array.Copy(BitConverter.GetBytes(CommonPref.GetInt(LAST_BUY_SEQ)), 0, binaryMessage, 232, 4);

		TcpClient client = new TcpClient();
		client.ReceiveTimeout = 30000;
		client.SendTimeout = 30000;
		
		new Thread(()=>{

			ManualResetEvent connectDone = new ManualResetEvent(false);

			try
			{
				state = ConnectState.Wait;

				client.BeginConnect(ip, Define.port, (asyncResult)=>{

					connectDone.Set();

				}, null);

				if(connectDone.WaitOne(30000))
				{
					NetworkStream stream = client.GetStream();
					
					if(isKT){
						byte[] kt_message = Base64.Encode(binaryMessage);
						stream.Write(kt_message, 0, kt_message.Length);
					}else{
						stream.Write(binaryMessage, 0, 246);
					}

					stream.Flush();

					short contentLength = 0;		

					if(isKT && stream.ReadByte() != 2)
					{
						state = ConnectState.Error;
						client.Close();
						return;
					}

					if(stream.Read(binaryLength, 0, 2) == 2){

						contentLength = BitConverter.ToInt16(binaryLength, 0);
						contentLength -= 2;
		
		
						if(stream.Read(binaryContent, 0, contentLength) == 15)
						{
							if(binaryContent[2] != (byte)1)
							{ // 0 : 실패          1: 성공       2: 재전송 시도
								state = ConnectState.Error;
								client.Close();
								return;
							}				
			
							int getgold = (Int32)BitConverter.ToInt32(binaryContent, 3);
							print(getgold);
							
							// Now Send Plus Process.
							byte[] message = new byte[ 9 ];
							Array.Copy(BitConverter.GetBytes( (Int16)9 ), message, 2);
							Array.Copy(BitConverter.GetBytes( (Int16)2566 ), 0 , message , 2 , 2 );//code
							message[4] = (byte)0;
							Array.Copy(BitConverter.GetBytes( 5500 ), 0 , message , 5 , 4 );

							if(isKT){
								byte[] kt_message = Base64.Encode(message);
								stream.Write(kt_message, 0, kt_message.Length);
							}else{
								stream.Write(message, 0, message.Length);
							}

							stream.Flush();
							byte[] binaryLengthPacket = new byte[2];
							byte[] binaryContentPacket = new byte[15];
							
							print("XXXXXXXXX");
							if(isKT && stream.ReadByte() != 2)
							{
								state = ConnectState.Error;
								client.Close();
								return;
							}

							print("XXXXXXXXX");
							if(stream.Read(binaryLengthPacket, 0, 2) == 2) {
								if(stream.Read(binaryContentPacket, 0, 15) == 15)
								{
									if(binaryContentPacket[2] == (byte)1){
										int plusGold = (Int32)BitConverter.ToInt32(binaryContentPacket, 3);
										print("plus gold : "+plusGold);
										print("gold : "+getgold);
										// For example, a handshake of 10000 and a reply of 15500
										// set gold to 15500 and Success; a reply of 10000 gives
										// NoRcv and leaves gold untouched.
										if(getgold != plusGold){
											gold = plusGold;
											state = ConnectState.Success;
										}
										else
										{
											state = ConnectState.NoRcv;
										}
										
										client.Close();
										return;
									}
								}
								
								print("plus response : "+(sbyte)binaryContentPacket[2]);
							}
							
							// Reached when the 2566 reply is short or its status is not 1.
							state = ConnectState.Error;
							client.Close();
							return;
						}
						
						// Reached when the handshake body read returns other than 15 bytes.
						state = ConnectState.NoRcv;
						client.Close();
						return;
					}

					state = ConnectState.Error;
					client.Close();
					return;

				}
				
				state = ConnectState.Error;
				client.Close();
				return;
			}
			catch(System.Exception e)
			{
				state = ConnectState.Error;
				try{ client.Close(); }catch{}
				return;
			}
			finally{

			}

		}).Start();
	}

	/// <summary>
	/// Persists gold under "gold" in BinaryPref and flushes; it saves whatever value the last
	/// worker thread wrote.
	/// </summary>
	public void GoldSave()
	{
		BinaryPref.SetInt("gold", gold);
		BinaryPref.Flush();
	}

	/// <summary>
	/// Connection for the synchronous Connect, Write, Read and Close calls, separate from the
	/// per-call sockets of the Send methods.
	/// </summary>
	private TcpClient client;
	
	/// <summary>
	/// Connects on the calling thread, blocking up to 30 seconds, and throws on timeout. It also
	/// throws when client is already set, and Close does not clear it, so a second Connect on the
	/// same component throws. A connect that fails before the timeout still signals the event, so
	/// that failure only surfaces at the first GetStream.
	/// </summary>
	public void Connect()
	{
		if(client != null)
			throw new System.Exception("Developer Exception");
		
		client = new TcpClient();
		
		state = ConnectState.Wait;


		ManualResetEvent connectDone = new ManualResetEvent(false);

		client.BeginConnect(ip, Define.port, (asyncResult)=>{

			connectDone.Set();

		}, null);

		if(connectDone.WaitOne(30000))
		{// Connect Success.
			print( "Server Connect" );
		}
		else
		{
			print( "Don't Connect Server" );
			throw new System.Exception("Connect EXception");
		}
	}
	
	/// <summary>
	/// Sends one packet on the Connect socket, Base64-encoding it first in KT mode; throws if the
	/// stream cannot write.
	/// </summary>
	public void Write(byte[] message)
	{
		NetworkStream stream = client.GetStream();
		
		if(stream.CanWrite)
		{
			if(isKT){
				message = Base64.Encode(message);
			}
			stream.Write(message, 0, message.Length);
			stream.Flush();
		}
		else
			throw new System.Exception();
		
	}
	
	/// <summary>
	/// In plain mode, reads a 2-byte length and then up to that many bytes; the returned array is
	/// always that long, even when Read delivers fewer bytes.
	/// </summary>
	public byte[] Read()
	{
		
		NetworkStream stream = client.GetStream();
		    
		if(stream.CanRead)
		{
			
			byte[] lengthbyte = new byte[2];
			stream.Read(lengthbyte , (isKT? 1 : 0), 2);
			Int16 length = BitConverter.ToInt16(lengthbyte, 0);
			
			byte[] data = new byte[length];
			stream.Read(data, 0, (isKT? (length+3): length));//length 
			if(isKT){
				byte[] data1 = new byte[(int)length];
				Array.Copy(data, data1, (int)length);
				return data1;
			}

			return data;

		}
		else
			throw new System.Exception();
	}
	
	/// <summary>
	/// Closes the Connect socket if one exists and ignores any error; the field keeps its
	/// reference.
	/// </summary>
	public void Close()
	{
		try
		{
			if(client != null)
				client.Close ();
		}
		catch{}
	}
	
	/// <summary>
	/// Writes the message on the given client through BeginWrite and returns once the write
	/// completes within 30 seconds; a non-writable stream or a timeout throws. No Base64 encoding
	/// is applied here in any mode.
	/// </summary>
	public void Write( TcpClient client, byte[] message)
	{
		NetworkStream stream = client.GetStream();
		
		if(stream.CanWrite)
		{
			IAsyncResult result =
				stream.BeginWrite(message, 0, message.Length, null,  null);
			
			
			if(result.AsyncWaitHandle.WaitOne(30000))
			{//Timeout Wait 30s
				return;
			}
			
			
		}
		throw new System.Exception();
		
	}
	
	/// <summary>
	/// Starts one read of up to Length bytes and returns the buffer once it completes within 30
	/// seconds. The array is always Length long and the count actually read is not reported, so
	/// trailing bytes may still be zero. A timeout or a non-readable stream throws.
	/// </summary>
	public byte[] Recieve( TcpClient client , int Length )
	{
		
		NetworkStream stream = client.GetStream();
		
		byte[] data = new byte[Length];
		if(stream.CanRead)
		{
			IAsyncResult result =
				stream.BeginRead(data, 0, data.Length, null, null);
				
				if(result.AsyncWaitHandle.WaitOne(30000))
				{//Timeout Wait 30s
					return data;
				}
		}
		
		throw new System.Exception();
		
	}
}
