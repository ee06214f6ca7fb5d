/*
 * Converts TABLE objects between XML documents rooted at TABLE, gateway CommData, and in-memory
 * data objects that TABLE_InfoTable chooses by table number. Before deserializing XML input, the
 * code checks the root name, TABLE_NO, VERSION, at least one child node and a valid hex table
 * number. Each of the four conversions checks IsValid, either before or after the data moves.
 * Communication data carries the table as the first record of the first DAT block. An
 * EcrFormatException from inside a conversion is tagged with the table number and rethrown; other
 * exceptions become unknown errors.
 */
namespace EcrDataCtrl.Format {
	using System;
	using System.Collections.Generic;
	using System.Dynamic;
	using System.Linq;
	using System.Xml.Linq;
	using global::EcrDataCtrl.Format.TableData;

	/// <summary>
	/// TABLEデータのファイル表現クラス
	/// </summary>
	class TableDataMgr {
		/// <summary>
		/// 指定されたXMLドキュメントがTABLE形式かどうか判定する。
		/// </summary>
		/// <param name="xdoc">XMLドキュメント</param>
		/// <returns>判定結果(true:TABLE形式/false:違う形式)</returns>
		internal static bool IsTableDataXml(XDocument xdoc) {
			//ルートノードの要素名をチェック
			return xdoc.Root.Name == "TABLE";
		}

		/// <summary>
		/// TABLE XML 形式を App 形式に変換する。
		/// </summary>
		/// <param name="xdoc">変換するXML―Document</param>
		/// <returns>変換結果TABLEデータ</returns>
		internal static TABLE ConvXmlToApp(XDocument xdoc) {
			//XML の簡易チェック
			byte table_no = XmlBasicFormatCheck(xdoc);

			TABLE ret = new TABLE();
			ret._TableNo = table_no;
			ret._TableName = TABLE_InfoTable.GetTableName(ret._TableNo);
			// The table number picks the data object's type, so the XML is read against that
			// table's members.
			ret._Data = TABLE_InfoTable.CreateDataObj(ret._TableNo);

			try {
				//記録構造を元にXML→メモリ構造へ変換
				ret._Data.DeserializeXml(xdoc.Root);

			} catch (EcrFormatException ex) {
				// The table number is added here, because the data object reports only field-level
				// details.
				ex._TableNo = table_no;
				throw ex;
			} catch (Exception ex) {
				throw new EcrFormatException(EcrFormatExceptionType.unknown, "Unknown", ex);
			}

			//データの妥当性チェック
			if (!ret._Data.IsValid()) {
				// Validity is checked only after the whole document has been read into the object.
				throw new EcrFormatException(EcrFormatExceptionType.data_validate, "TABLE Data is Invalid") { _TableNo = table_no };
			}

			return ret;
		}

		/// <summary>
		/// TABLE App 形式を XML 形式に変換する。
		/// </summary>
		/// <param name="table">変換するTABLEデータ</param>
		/// <returns>変換結果のXMLドキュメント</returns>
		internal static XDocument ConvAppToXml(TABLE table) {
			//データの妥当性チェック
			if (!table._Data.IsValid()) {
				// This throw carries no table number, unlike the validation failure in
				// ConvXmlToApp.
				throw new EcrFormatException(EcrFormatExceptionType.data_validate, "TABLE Data is Invalid");
			}

			//XMLドキュメント作成
			XElement root_node;
			try {
				root_node = table._Data.SerializeXml();
			} catch (EcrFormatException ex) {
				ex._TableNo = table._TableNo;
				throw ex;
			} catch (Exception ex) {
				throw new EcrFormatException(EcrFormatExceptionType.unknown, "Unknown", ex);
			}
			// The table number is written as "0x" and two hex digits, so 7 becomes "0x07", the
			// form XmlBasicFormatCheck accepts; VERSION is the same constant that the check
			// requires.
			root_node.Add(
				//テーブル番号
				new XAttribute("TABLE_NO", "0x" + table._TableNo.ToString("X2")),
				//テーブル名
				new XAttribute("TABLE_NAME", table._TableName),
				//バージョン
				new XAttribute("VERSION", "A207U"));

			XDocument ret = new XDocument(root_node);

			return ret;
		}

		/// <summary>
		/// Ｇ通信形式を App 形式に変換する。
		/// </summary>
		/// <param name="commData">変換する通信データ</param>
		/// <returns></returns>
		internal static TABLE ConvCommToApp(CommData commData) {
			//TABLE No チェック
			if (!TABLE_InfoTable.IsValidTableNo(commData.FDS.TableNo)) {
				throw new EcrFormatException(EcrFormatExceptionType.binary, "TABLE No is Invalid");
			}

			//TABLEにコンバート可能かチェック
			if (commData.DAT == null || commData.DAT.Length == 0 || commData.DAT[0].Record == null || commData.DAT[0].Record.Length == 0 || commData.DAT[0].Record[0].Binary == null) {
				// Checks every level down to the first record's bytes; only DAT[0].Record[0] is
				// read, and any further records or blocks are ignored.
				throw new EcrFormatException(EcrFormatExceptionType.binary, "DAT of TABLE is Nothing");
			}

			TABLE ret = new TABLE();
			ret._TableNo = commData.FDS.TableNo;
			ret._TableName = TABLE_InfoTable.GetTableName(ret._TableNo);
			ret._Data = TABLE_InfoTable.CreateDataObj(ret._TableNo);

			try {
				//バイナリをメモリ構造へ変換
				ret._Data.DeserializeBinary(commData.DAT[0].Record[0].Binary);

			} catch (EcrFormatException ex) {
				ex._TableNo = commData.FDS.TableNo;
				throw ex;
			} catch (Exception ex) {
				throw new EcrFormatException(EcrFormatExceptionType.unknown, "Unknown", ex);
			}

			//データの妥当性チェック
			if (!ret._Data.IsValid()) {
				throw new EcrFormatException(EcrFormatExceptionType.data_validate, "TABLE Data is Invalid") { _TableNo = commData.FDS.TableNo };
			}

			return ret;
		}

		/// <summary>
		/// App 形式を Ｇ通信形式に変換する。
		/// </summary>
		/// <param name="table">変換するTABLE形式のファイル</param>
		/// <returns>変換結果</returns>
		internal static CommData ConvAppToComm(TABLE table) {
			//データの妥当性チェック
			if (!table._Data.IsValid()) {
				// A failed check here is reported as a binary error, while the XML path reports
				// data_validate.
				throw new EcrFormatException(EcrFormatExceptionType.binary, "TABLE Data is Invalid");
			}

			CommData ret = new CommData();
			ret.FDS = new Fds();
			ret.DAT = new Dat[1];
			// Only TableNo is set in the header; every other FDS value keeps its default, such as
			// MaxRecordNo 0.
			ret.FDS.TableNo = table._TableNo;

			ret.DAT[0] = new Dat();
			// The result is always a single block, number 0, holding a single record.
			ret.DAT[0].BlockNo = 0;
			ret.DAT[0].Record = new DatRecord[1];
			ret.DAT[0].Record[0] = new DatRecord();
			try {
				ret.DAT[0].Record[0].Binary = table._Data.SerializeBinary();
			} catch (EcrFormatException ex) {
				ex._TableNo = table._TableNo;
				throw ex;
			} catch (Exception ex) {
				throw new EcrFormatException(EcrFormatExceptionType.unknown, "Unknown", ex);
			}

			return ret;
		}

		/// <summary>
		/// 指定されたTABLE_No用のデータオブジェクトを作成する
		/// </summary>
		/// <param name="tableNo">TABLE_No</param>
		/// <returns></returns>
		internal static TABLE CreateTableTemplate(byte tableNo) {
			if (!TABLE_InfoTable.IsValidTableNo(tableNo)) {
				// A bad number throws ArgumentException here, not EcrFormatException as in the
				// conversions.
				throw new ArgumentException("TABLE No is Invalid");
			}

			TABLE ret = new TABLE();
			ret._TableNo = tableNo;
			ret._TableName = TABLE_InfoTable.GetTableName(ret._TableNo);
			ret._Data = TABLE_InfoTable.CreateDataObj(ret._TableNo);
			// Every value member is created, so the template can be serialized without null
			// members.
			ret._Data.InitMember();

			return ret;
		}

		/// <summary>
		/// XMLドキュメントの構造を解析する（必須チェック）
		/// </summary>
		/// <param name="xdoc">XMLドキュメント</param>
		/// <returns>TABLE_No</returns>
		private static byte XmlBasicFormatCheck(XDocument xdoc) {
			//ルートノードの存在と要素名をチェック
			XElement root_node = xdoc.Root;
			// A missing root or a root not named TABLE both fail here.
			if (root_node == null || root_node.Name != "TABLE") {
				throw new EcrFormatException(EcrFormatExceptionType.xml, "XML root node is Nothing");
			}

			//TABLE_NOの存在チェック
			XAttribute attr = root_node.Attribute("TABLE_NO");
			if (attr == null) {
				throw new EcrFormatException(EcrFormatExceptionType.xml, "XML TABLE NO attribute is Nothing");
			}

			//バージョンの存在と値をチェック
			attr = root_node.Attribute("VERSION");
			if (attr == null) {
				throw new EcrFormatException(EcrFormatExceptionType.xml, "XML VERSION attribute is Nothing");
			}
			if (attr.Value != "A207U") {
				throw new EcrFormatException(EcrFormatExceptionType.xml, "XML version disagreement");
			}

			//データノードの存在をチェック
			if (root_node.Elements().Count() == 0) {
				// A TABLE element with no children is rejected before any table-specific parsing.
				throw new EcrFormatException(EcrFormatExceptionType.xml, "XML TABLE data node is Nothing");
			}

			//TABLE_NO 形式チェック
			string table_val = xdoc.Root.Attribute("TABLE_NO").Value;
			// Accepts the prefix plus two hex digits, for example "0x1A".
			if (!TextAnalyzer.IsHexStringWithPrefix(table_val, 2)) {
				throw new EcrFormatException(EcrFormatExceptionType.xml, "TABLE NO Format Invalid");
			}

			//TABLE_NO範囲チェック
			byte ret = Byte.Parse(table_val.Remove(0, 2), System.Globalization.NumberStyles.HexNumber);
			// Remove(0, 2) drops the prefix, so "0x1A" becomes "1A" and parses to 26.
			if (!TABLE_InfoTable.IsValidTableNo(ret)) {
				throw new EcrFormatException(EcrFormatExceptionType.xml, "TABLE NO Invalid");
			}

			return ret;
		}

	}
}
