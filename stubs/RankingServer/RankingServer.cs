// Stand-in for the game's online ranking server (not the real one): plain, on a loopback address,
// scores kept in memory. It answers the comma-separated forms the game parses:
//   POST status    -> version ("maintenance" while in maintenance)
//   POST postscore -> version,rank,previous best     (name, difficult, stage, score, uniqueKey, hash, hash2, version)
//   POST highscore -> version,name,score,key,...,rank of the first row   (difficult, stage, limitUp, limitDown, uniqueKey, version)
//   POST allrank   -> version,rank of stage 1,...,rank of stage 50       (difficult, uniqueKey, version)
// A lower time ranks higher; equal times share a rank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

public static class RankingServer
{
	/// <summary>The key the game hashes its scores with (its GameData.SecretKey).</summary>
	const string SecretKey = "fairyGameRanking";

	public static void Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: RankingServer ADDRESS PORT [VERSION|maintenance]");
			return;
		}
		HttpListener listener = Start(args[0], int.Parse(args[1]), args.Length > 2 ? args[2] : "1.00");
		Console.WriteLine("ranking server on http://" + args[0] + ":" + args[1] + "/");
		while (listener.IsListening) System.Threading.Thread.Sleep(1000);
	}

	/// <summary>Listens on the address and port, answering as the version given.</summary>
	public static HttpListener Start(string address, int port, string version)
	{
		Dictionary<(int difficult, int stage), Dictionary<string, (string name, int score)>> scores = new();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://" + address + ":" + port + "/");
		listener.Start();
		Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				string body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
				Dictionary<string, string> form = body.Split('&', StringSplitOptions.RemoveEmptyEntries)
					.Select(p => p.Split('=', 2)).ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
				string answer;
				lock (scores) answer = Answer(scores, context.Request.Url.AbsolutePath.Trim('/'), form, version);
				byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "");
				context.Response.StatusCode = answer == null ? 404 : 200;
				context.Response.OutputStream.Write(bytes);
				context.Response.Close();
			}
		});
		return listener;
	}

	static string Answer(Dictionary<(int difficult, int stage), Dictionary<string, (string name, int score)>> scores,
		string page, Dictionary<string, string> form, string version)
	{
		Dictionary<string, (string name, int score)> Table(int difficult, int stage)
		{
			if (!scores.TryGetValue((difficult, stage), out var table)) scores[(difficult, stage)] = table = new Dictionary<string, (string, int)>();
			return table;
		}

		if (page == "status") return version;
		if (version == "maintenance") return version;
		int Int(string key) => form.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
		string key = form.GetValueOrDefault("uniqueKey", "");
		int difficult = Int("difficult");
		switch (page)
		{
		case "postscore":
			int stage = Int("stage"), score = Int("score");
			if (form.GetValueOrDefault("hash") != Md5(score + key + SecretKey) || form.GetValueOrDefault("hash2") != Md5(difficult.ToString() + stage)) return "";
			Dictionary<string, (string name, int score)> table = Table(difficult, stage);
			int previous = table.TryGetValue(key, out var old) ? old.score : 3600;
			table[key] = (form.GetValueOrDefault("name", ""), Math.Min(score, previous));
			return version + "," + Rank(table, table[key].score) + "," + previous;
		case "highscore":
			List<KeyValuePair<string, (string name, int score)>> rows = Table(difficult, Int("stage")).OrderBy(r => r.Value.score).ToList();
			int at = rows.FindIndex(r => r.Key == key);
			int from = Math.Max(0, at - Int("limitUp"));
			int to = Math.Min(rows.Count, (at < 0 ? 0 : at) + Int("limitDown") + 1 + (at < 0 ? Int("limitUp") : 0));
			IEnumerable<string> slice = rows.Skip(from).Take(to - from).Select(r => r.Value.name + "," + r.Value.score + "," + r.Key);
			return string.Join(",", new[] { version }.Concat(slice).Append(rows.Count == 0 ? "" : (from + 1).ToString()));
		case "allrank":
			IEnumerable<string> ranks = Enumerable.Range(1, 50).Select(s =>
				Table(difficult, s).TryGetValue(key, out var mine) ? Rank(Table(difficult, s), mine.score).ToString() : "");
			return version + "," + string.Join(",", ranks);
		}
		return null;
	}

	/// <summary>1 + the number of lower times: equal times share a rank.</summary>
	static int Rank(Dictionary<string, (string name, int score)> table, int score) => 1 + table.Values.Count(v => v.score < score);

	static string Md5(string text) => Convert.ToHexString(MD5.HashData(Encoding.ASCII.GetBytes(text))).ToLower();
}
