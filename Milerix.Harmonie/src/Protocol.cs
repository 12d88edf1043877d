/*
 * Describes a synchronisation protocol loaded by XmlSerializer: a Protocol holds Tables, each
 * Table holds Columns, and their direction and type bit flags travel in the XML as hexadecimal
 * strings. Calls must come in order. Protocol.BuildRequests makes each Table build its SQL text,
 * its insert, key and update column lists and its ColumnMapping, and gives each Column its
 * TransformData delegate. TransformRequest then rewrites '?' placeholders for the target database.
 * The Tranform* methods turn incoming string values into typed parameters in the same order as
 * those placeholders. Alongside the dbFlavour argument, SyncHelper.Instance's configured flavour
 * and its EmptyStringIsNull setting also shape the output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Milerix.Harmonie
{
    [XmlRoot("HarmonieProtocol")]
	public class Protocol
    {
		[XmlAttribute(AttributeName = "project")]
		public string Project { get; set; }

		[XmlAttribute(AttributeName = "version")]
		public string Version { get; set; }

		[XmlAttribute(AttributeName = "timestamp")]
		public string Timestamp { get; set; }

		/// <summary>
		/// Read from the XML as given; nothing here compares it with Tables.Count.
		/// </summary>
		[XmlAttribute(AttributeName = "ntab")]
		public int Ntab { get; set; }

		/// <summary>
		/// Without an array wrapper, each Table element is a direct child of the root element.
		/// </summary>
		[XmlElement("Table")]
		public List<Table> Tables { get; set; }

		public override string ToString()
		{
			return string.Format("{0} version{1} timestamp={2} ntab={3}", Project, Version, Timestamp, Ntab);
		}

		/// <summary>
		/// Timestamp stays null and Tables is empty, so BuildRequests and TransformRequest have
		/// nothing to loop over.
		/// </summary>
		public static Protocol GetProtocol0(string project)
		{
			var prot = new Protocol();
			prot.Project = project;
			prot.Version = "0.0.0";
			prot.Ntab = 0;
			prot.Tables = new List<Table>();
			return prot;
		}

        /// <summary>
        /// A null Tables is replaced by an empty list, which lets the TransformRequest loop that
        /// follows run without a null check.
        /// </summary>
        internal virtual void BuildRequests(Interfaces.DbFlavour dbFlavour)
        {
			if (Tables != null)
			{
				foreach (var table in Tables)
				{
					table.BuildRequests(dbFlavour);
				}
			}
			else
				Tables = new List<Table>();
		}

		/// <summary>
		/// Iterates Tables unguarded and uses each table's Requests, so BuildRequests must have run
		/// first.
		/// </summary>
		internal void TransformRequest(Interfaces.DbFlavour dbFlavour)
		{
			foreach (var table in Tables)
			{
				table.TransformRequest(dbFlavour);
			}
		}

		[XmlTypeAttribute("Table")]
        public class Table
        {
			[XmlAttribute(AttributeName = "tidx")]
			public int Tidx { get; set; }

			[XmlAttribute(AttributeName = "name")]
			public string Name { get; set; }

			[XmlAttribute(AttributeName = "ucol")]
			public string Ucol { get; set; }

			[XmlAttribute(AttributeName = "scol")]
			public string Scol { get; set; }

			[XmlAttribute(AttributeName = "updateLimit")]
			public int UpdateLimit { get; set; }

			[XmlAttribute(AttributeName = "updateAsDeleteInsert")]
			public int UpdateAsDeleteInsert { get; set; }

			[XmlIgnore]
			public TableDir Sdir { get; set; }
            /// <summary>
            /// Writes the flags as uppercase hex, e.g. TP_SYNBYTM | TP_CL2SREA gives "10004000";
            /// the setter parses that text back as base 16.
            /// </summary>
            [XmlAttribute(AttributeName = "sdir")]
            public string Sdir_Serialized
            {
                get { return Sdir.ToString("X").PadLeft(8, '0'); }
                set { Sdir = (TableDir)Convert.ToInt32(value, 16); }
            }

			[XmlAttribute(AttributeName = "ncol")]
			public int Ncol { get; set; }

			[XmlElement("Column")]
			public List<Column> Columns { get; set; }

			/// <summary>
			/// ColumnsInsert, ColumnsWhere and ColumnsUpdate are filled by BuildRequests, and their
			/// order fixes the parameter order the Tranform* methods must produce.
			/// </summary>
			[XmlIgnore]
			public List<Column> ColumnsInsert { get; set; }
			[XmlIgnore]
			public List<Column> ColumnsWhere { get; set; }
			[XmlIgnore]
			public List<Column> ColumnsUpdate { get; set; }

			[XmlIgnore]
			public Request Requests { get; set; }

			/// <summary>
			/// One entry per Columns element, in the same order, built at the end of BuildRequests.
			/// </summary>
			[XmlIgnore]
			internal SimpleColumn[] ColumnMapping { get; set; }

			[XmlIgnore]
			public bool CanAcknowledge { get;  private set; }


			/// <summary>
			/// Builds every statement as text with positional '?' placeholders and stores them in
			/// Requests; the shared key condition whereSqlite is appended to several statements
			/// only after all the keys are known.
			/// </summary>
			internal virtual void BuildRequests(Interfaces.DbFlavour dbFlavour)
			{
				this.CanAcknowledge = Sdir.HasFlag(TableDir.TP_CL2SREA);

				StringBuilder selectInsert = new StringBuilder();
				StringBuilder selectUpdate = new StringBuilder();
				StringBuilder selectDelete = new StringBuilder();
				StringBuilder selectScalar = new StringBuilder();
                StringBuilder selectVerify = new StringBuilder();

				StringBuilder insert = new StringBuilder();
				StringBuilder insertOrReplace = new StringBuilder();
				StringBuilder upsert = new StringBuilder();
				StringBuilder update = new StringBuilder();
				StringBuilder updateAck = new StringBuilder();
				StringBuilder delete = new StringBuilder();
                StringBuilder whereSqlite = new StringBuilder();
                StringBuilder mergeSqlServer = new StringBuilder();


                Request req = new Request();


                // This branch reads the globally configured flavour, not the dbFlavour argument.
                if (SyncHelper.Instance.Conf.DbFlavour == Interfaces.DbFlavour.MySql ||
                    SyncHelper.Instance.Conf.DbFlavour == Interfaces.DbFlavour.SQLite)
                { insert.AppendFormat("INSERT OR IGNORE INTO {0}  ", Name); }
                else
				    insert.AppendFormat("INSERT INTO {0}  ", Name);

				insertOrReplace.AppendFormat("INSERT OR REPLACE INTO {0}  ", Name);
				upsert.AppendFormat("INSERT INTO {0}  ", Name);
				update.AppendFormat("UPDATE {0} SET ", Name);
				updateAck.AppendFormat("UPDATE {0} SET ETAT_SYNC = ?, DATE_SYNC = ? ", Name);
				delete.AppendFormat("DELETE FROM {0} ", Name);
				selectScalar.AppendFormat("SELECT 1 FROM {0} ", Name);
                selectVerify.AppendFormat("SELECT * FROM {0} WHERE DATE_SYNC > ?", Name);
                // Captured before any WHERE text is added, so ResetTable deletes every row of the
                // table.
                req.ResetTable = delete.ToString();

                // Outgoing inserts select columns flagged TP_CL2SRIN and rows in the SYNC_TOINSERT
                // state; if no column has the flag, SelectInsert stays an empty string.
                List<Column> lc = Columns.FindAll(p => p.Sdir.HasFlag(Column.DataDir.TP_CL2SRIN));
				if (lc.Count > 0)
				{
					selectInsert.Append("SELECT ");
					selectInsert.AppendFormat("{0} ", lc.ToDelimitedString(c => c.Name));
					selectInsert.AppendFormat("FROM {0} ", Name);
					selectInsert.AppendFormat("WHERE ETAT_SYNC = {0} ", Convert.ToInt32(EtatSync.SYNC_TOINSERT));

					// With TP_SYNBYTM and a Ucol, only rows whose Ucol is later than DATE_SYNC are
					// picked.
					if (Sdir.HasFlag(TableDir.TP_SYNBYTM) && !string.IsNullOrEmpty(Ucol))
						selectInsert.AppendFormat("AND {0} > DATE_SYNC ", Ucol);

					if (!string.IsNullOrEmpty(Scol))
						selectInsert.AppendFormat("ORDER BY {0} ", Scol);
				}

				// Same pattern for updates, using TP_CL2SRUP and SYNC_TOUPDATE.
				lc = Columns.FindAll(p => p.Sdir.HasFlag(Column.DataDir.TP_CL2SRUP));
				if (lc.Count > 0)
				{
					selectUpdate.Append("SELECT ");
					selectUpdate.AppendFormat("{0} ", lc.ToDelimitedString(c => c.Name));
					selectUpdate.AppendFormat("FROM {0} ", Name);
					selectUpdate.AppendFormat("WHERE ETAT_SYNC = {0} ", Convert.ToInt32(EtatSync.SYNC_TOUPDATE));

					if (Sdir.HasFlag(TableDir.TP_SYNBYTM) && !string.IsNullOrEmpty(Ucol))
						selectUpdate.AppendFormat("AND {0} > DATE_SYNC ", Ucol);

					if (!string.IsNullOrEmpty(Scol))
						selectUpdate.AppendFormat("ORDER BY {0} ", Scol);
				}

				// Same pattern for deletes, using TP_CL2SRDL and SYNC_TODELETE.
				lc = Columns.FindAll(p => p.Sdir.HasFlag(Column.DataDir.TP_CL2SRDL));
				if (lc.Count > 0)
				{
					selectDelete.Append("SELECT ");
					selectDelete.AppendFormat("{0} ", lc.ToDelimitedString(c => c.Name));
					selectDelete.AppendFormat("FROM {0} ", Name);
					selectDelete.AppendFormat("WHERE ETAT_SYNC = {0} ", Convert.ToInt32(EtatSync.SYNC_TODELETE));

					if (Sdir.HasFlag(TableDir.TP_SYNBYTM) && !string.IsNullOrEmpty(Ucol))
						selectDelete.AppendFormat("AND {0} > DATE_SYNC ", Ucol);

					if (!string.IsNullOrEmpty(Scol))
						selectDelete.AppendFormat("ORDER BY {0} ", Scol);
				}

				//Construction de la requette d'INSERT
				ColumnsInsert = Columns.FindAll(p => p.Sdir.HasFlag(Column.DataDir.TP_SR2CLIN));
				// Shared tail: for columns A and B it reads "(A, B, ETAT_SYNC, DATE_SYNC) VALUES
				// (?,?, n, ? )". That is ColumnsInsert.Count + 1 placeholders, and TranformInsert
				// fills the last one with DateTime.Now.
				StringBuilder tempInsert = new StringBuilder();
				tempInsert.AppendFormat("({0}, ETAT_SYNC, DATE_SYNC) VALUES ({1}, {2}, ? ) " , ColumnsInsert.ToDelimitedString(c => c.Name),
                                                                                              string.Join(",", ColumnsInsert.Select(c => "?").ToArray()),
                                                                                              Convert.ToInt32(EtatSync.SYNCPULLED | EtatSync.SYNCACCEPT));
				insert.Append(tempInsert);
				insertOrReplace.Append(tempInsert);
				upsert.Append(tempInsert);

                    //Construction de la requette d'UPDATE
                    ColumnsUpdate = Columns.FindAll(p => p.Sdir.HasFlag(Column.DataDir.TP_SR2CLUP) && !p.Type.HasFlag(Column.DataType.TP_SRKC));
				foreach (var prop in ColumnsUpdate)
				{
					update.AppendFormat("{0} = ?, ", prop.Name);
				}
				update.AppendFormat(" ETAT_SYNC = {0}, DATE_SYNC = ? ", Convert.ToInt32(EtatSync.SYNCPULLED | EtatSync.SYNCACCEPT));

                //Construction de la requette d'UPSERT avancée pour SQL Server : merge 
				mergeSqlServer.AppendFormat("merge {0} with(HOLDLOCK) as target ", Name);
                mergeSqlServer.AppendLine();
				mergeSqlServer.AppendFormat(" using (values ({0}, {1}, ? ) )", string.Join(",", ColumnsInsert.Select(c => "?").ToArray()),Convert.ToInt32(EtatSync.SYNCPULLED | EtatSync.SYNCACCEPT));
                mergeSqlServer.AppendLine();
				mergeSqlServer.AppendFormat(" as source ( {0}, ETAT_SYNC, DATE_SYNC )", ColumnsInsert.ToDelimitedString(c => c.Name));
                mergeSqlServer.AppendLine();


                //Construction de la requette d'UPSERT : insert or replace
                ColumnsWhere = Columns.FindAll(p => p.Type.HasFlag(Column.DataType.TP_SRKC));

				int cw = ColumnsWhere.Count;
                // With no key columns whereSqlite stays empty, so Update, UpdateAck, Delete and
                // SelectScalar get no WHERE clause.
                if (cw > 0)
				{
					whereSqlite.Append(" WHERE ");
                    mergeSqlServer.Append("on ");
                    upsert.Append(" ON CONFLICT (");

    				// All keys but the last get a trailing AND. For keys K1 and K2 this gives "
    				// WHERE  K1 = ? AND K2 = ?", " ON CONFLICT (K1, K2" and a matching merge "on"
    				// condition.
    				for (int i = 0; i < cw - 1; i++)
					{
						whereSqlite.AppendFormat(" {0} = ? AND", ColumnsWhere[i].Name);
                        mergeSqlServer.AppendFormat(" target.{0} = source.{0} AND ", ColumnsWhere[i].Name);
                        upsert.AppendFormat("{0}, ", ColumnsWhere[i].Name);
					}

					whereSqlite.AppendFormat(" {0} = ?", ColumnsWhere[cw - 1].Name);
                    mergeSqlServer.AppendFormat(" target.{0} = source.{0}  ", ColumnsWhere[cw - 1].Name);
                    mergeSqlServer.AppendLine();
                    upsert.AppendFormat("{0}", ColumnsWhere[cw - 1].Name);
                }

				// Update placeholders run as SET values, then DATE_SYNC, then keys. This matches
				// TranformUpdate's update list, which ends with the timestamp, followed by its
				// where list.
				update.Append(whereSqlite);
				updateAck.Append(whereSqlite);
				delete.Append(whereSqlite);
                selectScalar.Append(whereSqlite);

                // Upsert placeholders run as insert values, date, update values, date, then keys.
                upsert.Append(") DO UPDATE SET ");
				foreach (var prop in ColumnsUpdate)
				{
					upsert.AppendFormat("{0} = ?, ", prop.Name);
				}

				upsert.AppendFormat(" ETAT_SYNC = {0}, DATE_SYNC = ? ", Convert.ToInt32(EtatSync.SYNCPULLED | EtatSync.SYNCACCEPT));

                upsert.Append(whereSqlite);


                //Construction de la requette d'UPSERT avancée SQL Server : merge
                mergeSqlServer.Append("when matched then update set ");
                mergeSqlServer.AppendLine();
				foreach (var prop in ColumnsUpdate)
				{
					mergeSqlServer.AppendFormat("{0} = source.{0}, ", prop.Name);
				}

				mergeSqlServer.Append(" ETAT_SYNC = source.ETAT_SYNC, DATE_SYNC = source.DATE_SYNC ");
                mergeSqlServer.AppendLine();
                mergeSqlServer.AppendFormat("when not matched then insert");
                mergeSqlServer.AppendLine();
				// The ", source." delimiter prefixes every name after the first; the literal
				// "source.{1}" covers the first.
				mergeSqlServer.AppendFormat(" ({0}, ETAT_SYNC, DATE_SYNC ) values (source.{1}, source.ETAT_SYNC, source.DATE_SYNC)", ColumnsInsert.ToDelimitedString(c => c.Name), ColumnsInsert.ToDelimitedString(", source.", c => c.Name));
                mergeSqlServer.AppendLine();
                mergeSqlServer.Append(";");
                mergeSqlServer.AppendLine();


                req.SelectInsert = selectInsert.ToString();
				req.SelectUpdate = selectUpdate.ToString();
				req.SelectDelete = selectDelete.ToString();

				req.Insert = insert.ToString();

				// Only SQLServer gets the merge, and its Upsert stays null. SQLite, Oracle and
				// MySql get INSERT OR REPLACE and Upsert. Any other flavour leaves both null.
				switch (dbFlavour)
				{
					case Interfaces.DbFlavour.SQLServer:
						req.InsertOrReplace = mergeSqlServer.ToString();
						break;
					case Interfaces.DbFlavour.SQLite:
					case Interfaces.DbFlavour.Oracle:
					case Interfaces.DbFlavour.MySql:
						req.InsertOrReplace = insertOrReplace.ToString();
						req.Upsert = upsert.ToString();
						break;
				}

				req.Update = update.ToString();
				req.UpdateAck = updateAck.ToString();
				req.Delete = delete.ToString();

                req.SelectScalar = selectScalar.ToString();
                req.SelectVerify = selectVerify.ToString();

                Requests = req;

				// BuildMapping also sets each column's TransformData, IsSearchKey and IsDataCol,
				// so the Tranform* methods need this step to have run.
				ColumnMapping = new SimpleColumn[Columns.Count];
				for (int i = 0; i < Columns.Count; i++)
				{
					ColumnMapping[i] = Columns[i].BuildMapping();
				}
			}

			internal void TransformRequest(Interfaces.DbFlavour dbFlavour)
			{
				Requests.TransformRequest(dbFlavour);
			}

			/// <summary>
			/// Matches data to Columns by position and keeps the items whose column has the given
			/// flag. Columns flagged [TP_CL2SRIA, none, TP_CL2SRIA] with data a, b, c yield a and
			/// c. It is lazy, and it throws once data outruns Columns.
			/// </summary>
			protected IEnumerable<string> GetAck(IEnumerable<string> data, Column.DataDir datatdir)
			{
				int colPos = 0;
				foreach (var item in data)
				{
					if (Columns[colPos].Sdir.HasFlag(datatdir))
						yield return item;
					colPos++;
				}
			}

			public IEnumerable<string> GetInsertAck(IEnumerable<string> data)
			{
				return GetAck(data, Column.DataDir.TP_CL2SRIA);
			}

			public IEnumerable<string> GetUpdatetAck(IEnumerable<string> data)
			{
				return GetAck(data, Column.DataDir.TP_CL2SRUA);
			}

			public IEnumerable<string> GetDeletetAck(IEnumerable<string> data)
			{
				return GetAck(data, Column.DataDir.TP_CL2SRDA);
			}

			/// <summary>
			/// Converts each value with the ColumnsInsert delegate at the same position, then
			/// appends DateTime.Now for the DATE_SYNC placeholder.
			/// </summary>
			public List<object> TranformInsert(IEnumerable<string> data)
			{
				var res = new List<object>();
				int i = 0;
				foreach (var item in data)
				{
					res.Add(ColumnsInsert[i++].TransformData(item));
				}
				res.Add(DateTime.Now);
				return res;
			}

			/// <summary>
			/// Key values only, in ColumnsWhere order, with no timestamp.
			/// </summary>
			public List<object> TranformWhere(IEnumerable<string> data)
			{
				var res = new List<object>();
				int i = 0;
				foreach (var item in data)
				{
					res.Add(ColumnsWhere[i++].TransformData(item));
				}
				return res;
			}

			/// <summary>
			/// data holds one value per column that is a key or a data column; other columns
			/// consume nothing. A key column goes to where even if it is also a data column. Null
			/// data gives an empty where list and an update list holding only the timestamp.
			/// </summary>
			public void TranformUpdate(IEnumerable<string> data, out List<object> update, out List<object> where)
			{
				var ia = 0;
				where = new List<object>();
				update = new List<object>();

				if (data != null)
				{
					foreach (var col in Columns)
					{
						if (col.IsSearchKey)
						{
							where.Add(col.TransformData(data.ElementAt(ia)));
							ia++;
						}
						else if (col.IsDataCol)
						{
							update.Add(col.TransformData(data.ElementAt(ia)));
							ia++;
						}
					}
				}

				update.Add(DateTime.Now);
			}

            public override string ToString()
            {
                return string.Format("{0}-{1} ucol={2} sdir={3}-{4} ncol={5}", Tidx, Name, Ucol, Sdir_Serialized, Sdir, Ncol);
            }

            [XmlTypeAttribute("Column")]
            public class Column
            {
				/// <summary>
				/// Each operation uses a pair of adjacent bits, and the BIDIR value is their sum,
				/// e.g. TP_BIDIRUP = 16 + 32 = 48. 0x999 sets bits 1, 8, 16, 128, 256 and 2048;
				/// 0x666 sets bits 2, 4, 32, 64, 512 and 1024. TP_INVALID sets every bit, so
				/// HasFlag is true for any direction.
				/// </summary>
				[Flags]
				public enum DataDir : uint
				{
					TP_CL2SRIN = 1,
					TP_SR2CLIN = 2,
					TP_BIDIRIN = TP_CL2SRIN + TP_SR2CLIN,
					TP_CL2SRIA = 4,
					TP_SR2CLIA = 8,
					TP_BIDIRIA = TP_CL2SRIA + TP_SR2CLIA,
					TP_CL2SRUP = 16,
					TP_SR2CLUP = 32,
					TP_BIDIRUP = TP_CL2SRUP + TP_SR2CLUP,
					TP_CL2SRUA = 64,
					TP_SR2CLUA = 128,
					TP_BIDIRUA = TP_CL2SRUA + TP_SR2CLUA,
					TP_CL2SRDL = 256,
					TP_SR2CLDL = 512,
					TP_BIDIRDL = TP_CL2SRDL + TP_SR2CLDL,
					TP_CL2SRDA = 1024,
					TP_SR2CLDA = 2048,
					TP_BIDIRDA = TP_CL2SRDA + TP_SR2CLDA,

					TP_INVALID = 0xFFFFFFFF,

					TP_BIDIRINUP = TP_BIDIRIN + TP_BIDIRUP,
					TP_BIDIRINUPDL = 0xFFF,

					TP_SR2CLINUP = TP_SR2CLIN + TP_SR2CLUP,
					TP_SR2CLINUPDL = 0x666,
					TP_CL2SRINUP = TP_CL2SRIN + TP_CL2SRUP,
					TP_CL2SRINUPDL = 0x999,
				}

				/// <summary>
				/// The low byte holds key and id bits; the higher bits hold value kinds. Combined
				/// values such as TP_DOUBLETIME carry two kind bits, so the order of checks in
				/// BuildMapping decides the result.
				/// </summary>
				[Flags]
				public enum DataType : uint
				{
					TP_STRING = 0x100,
					TP_INTEGER = 0x200,
					TP_BOOLEAN = 0x400,
					TP_DATETIME = 0x800,
					TP_NUMERIC = 0x1000,
					TP_DATAFILE = 0x2000,
					TP_UNIQUEID = 0x4000,
					TP_MSTRING = 0x8000,
					TP_BLOB = 0x10000,
					TP_DOUBLE = 0x20000,
					TP_DOUBLETIME = TP_DATETIME + TP_DOUBLE,
					TP_DWORDTIME = TP_DATETIME + TP_INTEGER,
					TP_BIGINTEGER = 0x40000,

					TP_LCID = 128,
					TP_GLID = 64,
					TP_FRID = 32,
					TP_UNID = 16,
					TP_SRKS = 1,
					TP_SRKC = 2,
					TP_SRKA = 3,

					TP_GUID = TP_UNIQUEID + TP_SRKA,
					TP_GLKS = 65,
					TP_LCKC = 130,
					TP_UNKA = 19
				}

				/// <summary>
				/// Fixes '.' as the decimal separator for Decimal and Double parsing whatever the
				/// machine culture; the integer parsers use the current culture.
				/// </summary>
				public static readonly System.Globalization.CultureInfo CastCulture = new System.Globalization.CultureInfo("en-US");
                public delegate object TransformDataDelegate(string inp);

                [XmlAttribute(AttributeName = "name")]
				public string Name { get; set; }

				[XmlIgnore]
				public DataType Type { get; set; }
				/// <summary>
				/// Same hex round trip as Sdir_Serialized, e.g. TP_GUID is written as "00004003".
				/// </summary>
				[XmlAttribute(AttributeName = "type")]
				public string Type_Serialized
				{
					get { return Type.ToString("X").PadLeft(8, '0'); }
					set { Type = (DataType)Convert.ToInt32(value, 16); }
				}

				[XmlIgnore]
				public DataDir Sdir { get; set; }
				[XmlAttribute(AttributeName = "sdir")]
				public string Sdir_Serialized
				{
					get { return Sdir.ToString("X").PadLeft(8, '0'); }
					set { Sdir = (DataDir)Convert.ToInt32(value, 16); }
				}

				[XmlIgnore]
				public TransformDataDelegate TransformData { get; private set; }

				/// <summary>
				/// Turns empty into null; only text containing a backslash goes through
				/// Extension.UnProtect.
				/// </summary>
				private static object TranformStringEmptyStringIsNull(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					if (inp.Contains(@"\"))
						return Extension.UnProtect(inp);

					return inp;
				}

				/// <summary>
				/// Keeps an empty string as is; a null input throws at Contains.
				/// </summary>
				private static object TranformString(string inp)
				{
					if (inp.Contains(@"\"))
						return Extension.UnProtect(inp);

					return inp;
				}

				/// <summary>
				/// Unlike TranformDate, empty or null text is passed straight to
				/// Extension.FromHRString.
				/// </summary>
				private static object TranformDateSqlite(string inp)
				{
					return Extension.FromHRString(inp);
				}

				private static object TranformDate(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return Extension.FromHRString(inp);
				}

				/// <summary>
				/// Case-insensitive match on "TRUE"; any other non-empty text, "1" included, gives
				/// false.
				/// </summary>
				private static object TranformBool(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return inp.ToUpperInvariant().Equals("TRUE");

				}

				/// <summary>
				/// NumberStyles.Any accepts group separators and currency symbols, so "1,234.5"
				/// parses as 1234.5.
				/// </summary>
				private static object TranformNumeric(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return Decimal.Parse(inp, NumberStyles.Any, CastCulture);
				}

				private static object TranformDouble(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return Double.Parse(inp, NumberStyles.Any, CastCulture);
				}

				/// <summary>
				/// Default integer style with the current culture; values outside Int32 throw
				/// OverflowException.
				/// </summary>
				private static object TranformInt(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return Int32.Parse(inp);
				}

				private static object TranformLong(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return Int64.Parse(inp);
				}

				/// <summary>
				/// Default for kinds with no branch below, such as TP_UNIQUEID or TP_BLOB; empty
				/// becomes null.
				/// </summary>
				private static object NoTranform(string inp)
				{
					if (string.IsNullOrEmpty(inp))
						return null;

					return inp;
				}


				/// <summary>
				/// Checks run from the first branch down, and the first match wins. TP_DWORDTIME
				/// (0xA00) hits the integer branch. TP_DOUBLETIME (0x20800) hits the date branch,
				/// not the double branch. String kinds set a delegate but fall through to an
				/// untyped SimpleColumn.
				/// </summary>
				internal SimpleColumn BuildMapping()
				{
					// Uses the same bit-0x2 test as ColumnsWhere. A data column is one flagged
					// TP_SR2CLIN or TP_SR2CLUP, which TranformUpdate relies on to consume values.
					IsSearchKey = Type.HasFlag(DataType.TP_SRKC);
					IsDataCol = Sdir.HasFlag(DataDir.TP_SR2CLIN) || Sdir.HasFlag(DataDir.TP_SR2CLUP);

					TransformData = NoTranform;

					if (Type.HasFlag(DataType.TP_BIGINTEGER))
					{
						TransformData = TranformLong;
						return new SimpleColumn(Name, typeof(Int64));
					}
					else if (Type.HasFlag(DataType.TP_INTEGER))
					{
						TransformData = TranformInt;
						return new SimpleColumn(Name, typeof(Int32));
					}
					else if (Type.HasFlag(DataType.TP_BOOLEAN))
					{
						TransformData = TranformBool;
						return new SimpleColumn(Name, typeof(Boolean));
					}
					else if (Type.HasFlag(DataType.TP_DATETIME))
					{
						// The delegate is picked from the global configured flavour when mapping
						// runs, not from BuildRequests' argument.
						if (SyncHelper.Instance.Conf.DbFlavour == Interfaces.DbFlavour.SQLite)
						{
							TransformData = TranformDateSqlite;
						}
						else
						{
							TransformData = TranformDate;
						}
						return new SimpleColumn(Name, typeof(DateTime));
					}
					else if (Type.HasFlag(DataType.TP_DOUBLE))
					{
						TransformData = TranformDouble;
						return new SimpleColumn(Name, typeof(Double));
					}
					else if (Type.HasFlag(DataType.TP_NUMERIC))
					{
						TransformData = TranformNumeric;
						return new SimpleColumn(Name, typeof(decimal));
					}
					else if (Type.HasFlag(DataType.TP_STRING) ||
							 Type.HasFlag(DataType.TP_MSTRING))
					{
						// Read once at mapping time; changing the setting later needs
						// BuildRequests to run again.
						if (SyncHelper.Instance.Project.EmptyStringIsNull)
						{
							TransformData = TranformStringEmptyStringIsNull;
						}
						else
							TransformData = TranformString;
					}
					return new SimpleColumn(Name);
				}


				[XmlIgnore]
				public bool IsSearchKey { get; private set; }


				[XmlIgnore]
				public bool IsDataCol { get; private set; }

				public override string ToString()
				{
					return string.Format("{0} type={1}-{2} sdir={3}-{4}", Name, Type_Serialized, Type, Sdir_Serialized, Sdir);
				}
			}

			/// <summary>
			/// Holds one table's SQL text. The placeholders stay '?' until TransformRequest
			/// rewrites them for SQL Server.
			/// </summary>
			public class Request
			{
				public string SelectInsert { get; set; }
				public string SelectUpdate { get; set; }
				public string SelectDelete { get; set; }
				public string SelectScalar { get; set; }
                public string SelectVerify { get; set; }

                public string Insert { get; set; }
				public string Update { get; set; }
				public string UpdateAck { get; set; }

				public string InsertOrReplace { get; set; }
				public string Upsert { get; set; }

				public string Delete { get; set; }
				public string ResetTable { get; set; }

				/// <summary>
				/// Upsert is not passed through here; for SQL Server it is null anyway. A second
				/// call on SQL Server changes nothing, because no '?' is left.
				/// </summary>
				internal void TransformRequest(Interfaces.DbFlavour dbFlavour)
				{
					SelectInsert = TransformRequest(SelectInsert, dbFlavour);
					SelectUpdate = TransformRequest(SelectUpdate, dbFlavour);
					SelectDelete = TransformRequest(SelectDelete, dbFlavour);

					Insert = TransformRequest(Insert, dbFlavour);
					Update = TransformRequest(Update, dbFlavour);
					UpdateAck = TransformRequest(UpdateAck, dbFlavour);
					InsertOrReplace = TransformRequest(InsertOrReplace, dbFlavour);
					Delete = TransformRequest(Delete, dbFlavour);
					ResetTable = TransformRequest(ResetTable, dbFlavour);

					SelectScalar = TransformRequest(SelectScalar, dbFlavour);
                    SelectVerify = TransformRequest(SelectVerify, dbFlavour);
                }

				private string TransformRequest(string query, Interfaces.DbFlavour dbFlavour)
				{
					string result = query;
					switch (dbFlavour)
					{
						case Interfaces.DbFlavour.SQLServer:
							result = TransformRequestSQLServer(query);
							break;
						case Interfaces.DbFlavour.SQLite:
							break;
						case Interfaces.DbFlavour.Oracle:
							break;
						case Interfaces.DbFlavour.MySql:
							break;
					}

					return result;
				}

				private string TransformRequestSQLServer(string query)
				{
					var split = query.Split('?');
					var res = new StringBuilder();
					for (int i = 0; i < split.Length - 1; i++)
					{
						res.Append(split[i]);
						res.Append(FormatParam(i));
					}
					res.Append(split[split.Length - 1]);
					return res.ToString();
				}

				private string FormatParam(int n)
				{
					return string.Format("@param_{0}", n);
				}
			}

			/// <summary>
			/// Table flags use bits above the column-direction range. In this code TP_CL2SREA sets
			/// CanAcknowledge and TP_SYNBYTM adds the time filter; TP_EVSPEED is 0xC0000000.
			/// </summary>
			[Flags]
			public enum TableDir : uint
			{
				TP_CL2SREV = 0x1000,
				TP_SR2CLEV = 0x2000,
				TP_BIDIREV = TP_CL2SREV + TP_SR2CLEV,
				TP_CL2SREA = 0x4000,
				TP_SR2CLEA = 0x8000,
				TP_BIDIREA = TP_CL2SREA + TP_SR2CLEA,
				TP_ALLUSER = 0x1000000,
				TP_FULLSYN = 0x2000000,
				TP_SYNSUPD = 0x4000000,
				TP_SYNMRKD = 0x8000000,
				TP_SYNBYTM = 0x10000000,
				TP_SYNBYST = 0x20000000,
				TP_SYNBYSM = TP_SYNBYTM + TP_SYNBYST,
				TP_HISPEED = 0x40000000,
				TP_LOSPEED = 0x80000000,
				TP_EVSPEED = TP_HISPEED + TP_LOSPEED
			}
		}

	}
}
