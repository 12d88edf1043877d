using System;
using System.Globalization;
using System.IO;
using Milerix.Location.Utils;

namespace Milerix.Location.Helper
{
	/// <summary>
	/// Writes the positions for the Harmonie sync.
	/// Positions are appended to a file in the temporary folder; after <c>nBPosToCache</c> positions, or when
	/// <see cref="PrepareFileToBeSent"/> is called, the file is moved to the Harmonie GPS folder, where the next sync sends it:
	/// <list type="bullet">
	/// <item>a .gps file, one position a line: <c>date;latitude;longitude;timeS;accuracy;satellites;speed;nav;provider</c>
	/// (date UTC yyyy-MM-ddTHH:mm:ss, timeS the fix time in seconds since 1970, nav 1 for a fix);</item>
	/// <item>a .gps2 file when a comment is set: the comment on the first line, then the same position lines.</item>
	/// </list>
	/// </summary>
	public class HarmonieFileHelper
	{
		/// <summary>
		/// Comment meaning "no comment".
		/// </summary>
		private const string NoComment = "empty";

		private readonly object _lock = new object();
		private readonly string _path;
		private readonly string _tmpFile;
		private readonly int _nBPosToCache;
		private string _comment;
		private int _nBPos;

		/// <param name="path">Harmonie GPS folder (absolute).</param>
		/// <param name="tmpPath">Folder where positions are cached until the file is ready.</param>
		/// <param name="comment">Comment (first line of a .gps2 file); "empty": none.</param>
		/// <param name="nBPosToCache">Number of positions in a file.</param>
		public HarmonieFileHelper(string path, string tmpPath, string comment, int nBPosToCache)
		{
			_path = path;
			_tmpFile = Path.Combine(tmpPath, "positions.tmp");
			_comment = comment;
			_nBPosToCache = nBPosToCache;
			Directory.CreateDirectory(path);
			Directory.CreateDirectory(tmpPath);
		}

		public void SetComment(string comment)
		{
			lock (_lock)
			{
				_comment = comment;
			}
		}

		public void WriteLocationToFile(IRTPosition position)
		{
			var inv = CultureInfo.InvariantCulture;
			// The location feed gives neither accuracy nor satellite count: 0.
			string line = string.Join(";",
				GPSHelpers.ParseEpoch(position.Time).ToString("yyyy-MM-ddTHH:mm:ss", inv),
				position.Latitude.ToString(inv),
				position.Longitude.ToString(inv),
				(position.Time / 1000).ToString(inv),
				"0",
				"0",
				position.Speed.ToString(inv),
				"1",
				position.Provider);
			lock (_lock)
			{
				File.AppendAllText(_tmpFile, line + "\n");
				if (++_nBPos >= _nBPosToCache)
				{
					PrepareFileToBeSent();
				}
			}
		}

		/// <summary>
		/// Moves the cached positions to the Harmonie GPS folder.
		/// </summary>
		public void PrepareFileToBeSent()
		{
			lock (_lock)
			{
				_nBPos = 0;
				if (!File.Exists(_tmpFile))
				{
					return;
				}
				string name = Path.Combine(_path, DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture));
				if (string.IsNullOrEmpty(_comment) || _comment == NoComment)
				{
					File.Move(_tmpFile, name + ".gps");
					return;
				}
				string withComment = _tmpFile + "2";
				File.WriteAllText(withComment, _comment + "\n" + File.ReadAllText(_tmpFile));
				File.Move(withComment, name + ".gps2");
				File.Delete(_tmpFile);
			}
		}
	}
}
