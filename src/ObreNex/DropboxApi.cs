// The Dropbox client that DravoTia.belsaRen.pbmServiceTokenRelated and cswStatsDropboxController call: Dropbox's
// REST API v1 (api.dropbox.com, api-content.dropbox.com) with OAuth 1.0 signed requests and JSON answers.
// The classes are internal: a public ObreNex.File would hide System.IO.File in the Windows program's namespace ObreNex.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace ObreNex
{
	internal class DropboxApi
	{
		const string apiUrl = "https://api.dropbox.com/1/";
		const string contentUrl = "https://api-content.dropbox.com/1/";

		readonly string consumerKey;
		readonly string consumerSecret;
		readonly OAuthProtocol.OAuthToken accessToken;

		public DropboxApi(string consumerKey, string consumerSecret, OAuthProtocol.OAuthToken accessToken)
		{
			this.consumerKey = consumerKey;
			this.consumerSecret = consumerSecret;
			this.accessToken = accessToken;
		}

		public Account GetAccountInfo()
		{
			JObject info = JObject.Parse(send("GET", apiUrl + "account/info", null, null));
			JToken quota = info["quota_info"];
			return new Account
			{
				Id = (long)info["uid"],
				DisplayName = (string)info["display_name"],
				Quota = new AccountQuota { Total = (long)quota["quota"], Normal = (long)quota["normal"], Shared = (long)quota["shared"] }
			};
		}

		// The metadata of path under root ("dropbox"), with the entries of a folder in Contents.
		public File GetFiles(string root, string path)
		{
			return new File(JObject.Parse(send("GET", apiUrl + "metadata/" + root + "/" + escapePath(path) + "?list=true", null, null)));
		}

		public FileSystemInfo CreateFolder(string root, string path)
		{
			return new File(JObject.Parse(send("POST", apiUrl + "fileops/create_folder?path=" + Uri.EscapeDataString(path) + "&root=" + root, null, null)));
		}

		// Puts the local file at path (which ends in fileName), reporting (length, bytes sent, start, true) to progress.
		public FileSystemInfo UploadFile(string root, string path, string file, Action<long, long, DateTime, bool> progress, string fileName)
		{
			return new File(JObject.Parse(send("PUT", contentUrl + "files_put/" + root + "/" + escapePath(path), file, progress)));
		}

		static string escapePath(string path)
		{
			return string.Join("/", path.Trim('/').Split('/').Select(Uri.EscapeDataString));
		}

		string send(string method, string url, string file, Action<long, long, DateTime, bool> progress)
		{
			Uri signedUri = new OAuthProtocol.OAuth().SignRequest(new Uri(url), consumerKey, consumerSecret, accessToken, method);
			var request = (HttpWebRequest)WebRequest.Create(signedUri);
			request.Method = method;
			if (file != null)
			{
				using (var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
				{
					request.ContentLength = fileStream.Length;
					request.AllowWriteStreamBuffering = false;
					DateTime uploadStart = DateTime.Now;
					using (Stream requestStream = request.GetRequestStream())
					{
						var buffer = new byte[4096];
						int read;
						while ((read = fileStream.Read(buffer, 0, buffer.Length)) > 0)
						{
							requestStream.Write(buffer, 0, read);
							if (progress != null)
							{
								progress(fileStream.Length, fileStream.Position, uploadStart, true);
							}
						}
					}
				}
			}
			else if (method != "GET")
			{
				request.ContentLength = 0;
			}

			using (WebResponse response = request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}
	}

	internal class Account
	{
		public long Id { get; set; }
		public string DisplayName { get; set; }
		public AccountQuota Quota { get; set; }
	}

	// Bytes: the allowance, those in the user's own files and those in folders shared with the user.
	internal class AccountQuota
	{
		public long Total { get; set; }
		public long Normal { get; set; }
		public long Shared { get; set; }
	}

	internal class FileSystemInfo
	{
		public string Path { get; set; }
		public string Revision { get; set; }
	}

	// A file's or folder's metadata; a folder listed with list=true has its entries in Contents.
	internal class File : FileSystemInfo
	{
		public File(JToken metadata)
		{
			Path = (string)metadata["path"];
			Revision = (string)metadata["rev"];
			IsDirectory = (bool)metadata["is_dir"];
			Contents = new List<File>();
			if (metadata["contents"] != null)
			{
				foreach (JToken entry in metadata["contents"])
				{
					Contents.Add(new File(entry));
				}
			}
		}

		public bool IsDirectory { get; set; }
		public List<File> Contents { get; set; }
	}
}
