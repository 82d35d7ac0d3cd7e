// Stand-in of the game's gold/gift server: a plain working replacement on 127.0.0.1, not the real server.
// It speaks the plain binary framing of GoldSync.cs and GiftModule.cs (GoldSync.isKT == false; KT Base64 framing is not served).
// Every packet, both ways: Int16 LE total length at [0], Int16 LE code at [2]. Every reply: status byte at [4] (1 = ok),
// Int32 LE at [5]. Reply codes are request code + 1; no client reads them (a guess, the real codes are unknown).
// As a server does, it keeps its state (balances, queued gifts, the last purchase seq) across runs: in a file, when given one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GoldServerStandIn
{
	public class GoldServer : IDisposable
	{
		const short Login = 0x0A00, BuyRequest = 0x0A02, BuyResult = 0x0A04, Plus = 0x0A06, GiftList = 0x0A08, Cash = 0x0A0A;

		class Session
		{
			public string Uuid;	// from this connection's login packet
			public int Seq, Amount;	// the purchase this connection asked for, 0 = none
		}

		readonly int port;
		readonly object sync = new object();
		readonly Dictionary<string, int> gold = new Dictionary<string, int>();
		readonly Dictionary<string, Queue<int>> gifts = new Dictionary<string, Queue<int>>();
		readonly List<string> requests = new List<string>();
		readonly List<TcpClient> open = new List<TcpClient>();
		TcpListener listener;
		int lastSeq;

		readonly IPAddress address;
		readonly string file;

		// address: a loopback address (127.x.x.x); file: where the state is kept (read here, written on each change), or null
		public GoldServer(string address, int port, string file = null)
		{
			this.address = IPAddress.Parse(address);
			this.port = port;
			if (file != null && File.Exists(file))
				foreach (string line in File.ReadAllLines(file))	// "seq N", "gold N UUID", "gift N UUID"
				{
					string[] f = line.Split(' ', 3);
					if (f[0] == "seq")
						lastSeq = int.Parse(f[1]);
					else if (f[0] == "gold")
						gold[f[2]] = int.Parse(f[1]);
					else if (f[0] == "gift")
						AddGift(f[2], int.Parse(f[1]));
				}
			this.file = file;
		}

		// the state to the file, after a change (under sync)
		void Save()
		{
			if (file == null)
				return;
			List<string> lines = new List<string> { "seq " + lastSeq };
			foreach (KeyValuePair<string, int> g in gold)
				lines.Add("gold " + g.Value + " " + g.Key);
			foreach (KeyValuePair<string, Queue<int>> q in gifts)
				foreach (int a in q.Value)
					lines.Add("gift " + a + " " + q.Key);
			File.WriteAllLines(file, lines);
		}

		public void Start()
		{
			lock (sync)
			{
				if (listener != null)
					return;
				listener = new TcpListener(address, port);
				// SO_REUSEADDR alone (.NET's ReuseAddress also shares the port with another listener on Linux)
				listener.Server.SetRawSocketOption(1, 2, BitConverter.GetBytes(1));
				listener.Start();
				new Thread(AcceptLoop) { IsBackground = true, Name = "GoldServer accept" }.Start(listener);
			}
		}

		public void Stop()
		{
			lock (sync)
			{
				if (listener != null)
					listener.Stop();
				listener = null;
				foreach (TcpClient c in open)
					Drop(c);
				open.Clear();
			}
		}

		public void Dispose()
		{
			Stop();
		}

		// GiftModule strips '-' from the UUID, GoldSync does not: both map to one device.
		static string Key(string uuid)
		{
			return (uuid ?? string.Empty).Replace("-", string.Empty);
		}

		public int GetGold(string uuid)
		{
			lock (sync)
			{
				int g;
				return gold.TryGetValue(Key(uuid), out g) ? g : 0;
			}
		}

		public void SetGold(string uuid, int value)
		{
			lock (sync)
			{
				gold[Key(uuid)] = value;
				Save();
			}
		}

		public void AddGift(string uuid, int amount)
		{
			lock (sync)
			{
				Queue<int> q;
				if (!gifts.TryGetValue(Key(uuid), out q))
					gifts[Key(uuid)] = q = new Queue<int>();
				q.Enqueue(amount);
				Save();
			}
		}

		public List<string> Requests
		{
			get { lock (sync) return new List<string>(requests); }
		}

		void Log(string line)
		{
			lock (sync)
				requests.Add(line);
		}

		static void Drop(TcpClient c)
		{
			try
			{
				c.Client.Shutdown(SocketShutdown.Both);
			}
			catch (Exception)
			{
			}
			c.Close();
		}

		void AcceptLoop(object state)
		{
			TcpListener l = (TcpListener)state;
			while (true)
			{
				TcpClient c;
				try
				{
					c = l.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				lock (sync)
				{
					if (listener != l)
					{
						c.Close();
						return;
					}
					open.Add(c);
				}
				new Thread(Serve) { IsBackground = true, Name = "GoldServer connection" }.Start(c);
			}
		}

		// One connection: packets in sequence (login, then cash / buy request + buy result / plus / gift list).
		// No read timeout: the buy result comes on the purchase connection after the store dialog, however long that takes.
		void Serve(object state)
		{
			TcpClient c = (TcpClient)state;
			Session s = new Session();
			try
			{
				c.NoDelay = true;
				NetworkStream stream = c.GetStream();
				byte[] head = new byte[4];
				while (true)
				{
					stream.ReadExactly(head, 0, 2);
					int length = BitConverter.ToUInt16(head, 0);
					if (length < 4 || length > 1024)
						break;
					byte[] p = new byte[length];
					Array.Copy(head, p, 2);
					stream.ReadExactly(p, 2, length - 2);
					byte[] reply = Handle(BitConverter.ToInt16(p, 2), p, s);
					if (reply == null)
						break;
					stream.Write(reply, 0, reply.Length);	// one write: the clients expect each reply whole in one Read
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				lock (sync)
					open.Remove(c);
				Drop(c);
			}
		}

		byte[] Handle(short code, byte[] p, Session s)
		{
			int expected = code switch { Login => 246, Cash => 314, BuyRequest => 89, BuyResult => 17, Plus => 9, GiftList => 4, _ => -1 };
			if (p.Length != expected)
			{
				Log("unknown 0x" + ((ushort)code).ToString("X4") + " length " + p.Length);
				return null;
			}
			switch (code)
			{
				case Login:	// GoldSync SendGetGold / SendGetMaxGold / SendPlusMessage / SendBuyItemAndroidRequest, GiftModule
				{
					s.Uuid = Key(Text(p, 4, 64));
					int g = GetGold(s.Uuid);
					Log("login " + s.Uuid + " " + g);
					return Reply(code, 17, true, g);
				}
				case Cash:	// SendCashIncreaseDecrease, and SendGetMaxGold's "Max Process" when gold > 999999
				{
					string uuid = Key(Text(p, 4, 64));
					int delta = BitConverter.ToInt32(p, 212);
					bool ok;
					int g;
					lock (sync)
					{
						g = GetGold(uuid);
						long n = (long)g + delta;
						ok = n >= 0 && n <= int.MaxValue;
						if (ok)
						{
							gold[uuid] = g = (int)n;
							Save();
						}
					}
					Log("cash " + uuid + " " + delta.ToString("+0;-0;0") + " " + Text(p, 216, 98) + (ok ? "" : " refused"));
					return Reply(code, 17, ok, g);
				}
				case BuyRequest:	// acknowledge with a new purchase sequence; nothing is credited here
				{
					string item = Text(p, 5, 40);	// the name; the paycode slot [45] is 12 bytes and the Google ids overflow it
					int amount = BitConverter.ToInt32(p, 61);
					if (s.Uuid == null || s.Seq != 0 || amount <= 0)
					{
						Log("buyrequest " + s.Uuid + " " + item + " refused");
						return Reply(code, 9, false, 0);
					}
					lock (sync)
					{
						s.Seq = ++lastSeq;
						Save();
					}
					s.Amount = amount;
					Log("buyrequest " + s.Uuid + " seq " + s.Seq + " " + item + " for " + amount);
					return Reply(code, 9, true, s.Seq);
				}
				case BuyResult:	// [4] seq, [8] result (1 = payment completed), [9] err_code, [13] sub_err_code
				{
					int seq = BitConverter.ToInt32(p, 4);
					if (s.Uuid == null || s.Seq == 0 || seq != s.Seq)
					{
						Log("buyresult " + s.Uuid + " seq " + seq + " unknown");
						return Reply(code, 17, false, GetGold(s.Uuid));
					}
					bool paid = p[8] == 1;
					int g;
					lock (sync)
					{
						g = GetGold(s.Uuid);
						if (paid)
						{
							gold[Key(s.Uuid)] = g = (int)Math.Min(int.MaxValue, (long)g + s.Amount);
							Save();
						}
					}
					Log("buyresult " + s.Uuid + " seq " + seq + (paid ? " +" + s.Amount : " not paid, err " + BitConverter.ToInt32(p, 9)));
					s.Seq = 0;
					// A matched report, paid or not, is answered 1 + the balance: on any other answer the client
					// credits the purchase to itself (GoldSync isGoldRefreshPlanB, StoreView).
					return Reply(code, 17, true, g);
				}
				case Plus:	// the Plus-edition claim ([5] = 5500) is always refused: status 0 -> ConnectState.Error
				{
					Log("plus " + s.Uuid + " refused");
					return Reply(code, 17, false, GetGold(s.Uuid));
				}
				default:	// GiftList: [4] status, [5] count, count x (Int32 type 0 = gold, Int32 amount), 12 zero bytes
				{
					if (s.Uuid == null)
					{
						Log("gift none refused");
						return Reply(code, 18, false, 0);
					}
					List<int> list = new List<int>();
					lock (sync)
					{
						Queue<int> q;
						if (gifts.TryGetValue(Key(s.Uuid), out q))
							while (q.Count > 0 && list.Count < 255)
								list.Add(q.Dequeue());
						long sum = 0;
						foreach (int a in list)
							sum += a;
						if (sum != 0)	// the client's next gold sync overwrites its own addition with this balance
							gold[Key(s.Uuid)] = (int)Math.Clamp(GetGold(s.Uuid) + sum, 0, int.MaxValue);
						if (list.Count > 0)
							Save();
						Log("gift " + s.Uuid + " " + sum);
					}
					// no gift waiting: status 0, and the client goes on without a gift popup
					byte[] r = Reply(code, 18 + 8 * list.Count, list.Count > 0, 0);
					r[5] = (byte)list.Count;
					for (int i = 0; i < list.Count; i++)
						Array.Copy(BitConverter.GetBytes(list[i]), 0, r, 10 + 8 * i, 4);
					return r;
				}
			}
		}

		static string Text(byte[] p, int offset, int size)
		{
			int end = Array.IndexOf(p, (byte)0, offset, size);
			return Encoding.UTF8.GetString(p, offset, (end < 0 ? offset + size : end) - offset);
		}

		static byte[] Reply(short request, int size, bool ok, int value)
		{
			byte[] r = new byte[size];
			Array.Copy(BitConverter.GetBytes((short)size), 0, r, 0, 2);
			Array.Copy(BitConverter.GetBytes((short)(request + 1)), 0, r, 2, 2);
			r[4] = ok ? (byte)1 : (byte)0;
			Array.Copy(BitConverter.GetBytes(value), 0, r, 5, 4);
			return r;
		}
	}
}
