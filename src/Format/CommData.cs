/*
 * Models gateway transfer data as an FDS header plus blocks of fixed-size records, and converts
 * each part to and from byte images. Fds packs into and reads from an 89-byte image that stores
 * the record count high byte first. GetFileRecordSize sums the label and field sizes into one
 * record length, which is the size Dat.Create takes to cut a DAT image into DatRecord buffers.
 * Dat.ToBinary joins those buffers back in order.
 */
namespace EcrDataCtrl.Format {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Gateway通信用内部データ構造
	/// </summary>
	class CommData {
		public Fds FDS;
		public Dat[] DAT;
	}

	/// <summary>
	/// GateWay通信用 Fileデータ構造
	/// </summary>
	class Fds {
		public byte FileNo;								//FILE_No
		public byte TableNo;							//TABLE_No
		public UInt16 MaxRecordNo;						//MAX_RECORD_No
		public byte MaxBlockNo;							//MAX_BLOCK_No
		public byte LabelSize;							//Label_size
		/// <summary>
		/// The 79 entries fill bytes 10 to 88 of the 89-byte image, so ToBinary and Create both
		/// depend on this exact length.
		/// </summary>
		public byte[] FieldSize = new byte[79];			//Field_size

		//バイナリイメージに変換するメソッド
		public byte[] ToBinary() {
			//FDSデータを作成
			byte[] ret = new byte[89];
			ret[0] = FileNo;
			ret[1] = TableNo;
			// On a little-endian host number[1] is the high byte, so the count is written
			// big-endian: 300 (0x012C) becomes 0x01 then 0x2C.
			byte[] number = BitConverter.GetBytes(MaxRecordNo);
			ret[2] = number[1];
			ret[3] = number[0];
			// Byte 7 is 0 when MaxBlockNo is 0 and 1 otherwise; bytes 4 to 6 stay zero, and Create
			// reads none of them back.
			ret[7] = Math.Min((byte)1, MaxBlockNo);
			ret[8] = MaxBlockNo;
			ret[9] = LabelSize;
			for (int i = 0; i < FieldSize.Length; i++) {
				ret[i + 10] = FieldSize[i];
			}

			return ret;
		}
		public int GetFileRecordSize() {
			// The sum is an int, so a label of 4 plus 79 fields of 255 gives 20149 without
			// wrapping at a byte.
			int ret = 0;
			ret += LabelSize;
			for (int i = 0; i < FieldSize.Length; i++) {
				ret += FieldSize[i];
			}
			return ret;
		}

		//バイナリイメージから値を生成するメソッド
		public static Fds Create(byte[] binary) {
			if (binary.Length != 89) {
				throw new EcrFormatException(EcrFormatExceptionType.binary, "FDS Binary Image Size is wrong");
			}

			Fds ret = new Fds();
			ret.FileNo = binary[0];							//FILE_No
			ret.TableNo = binary[1];						//TABLE_No
			// Swaps the big-endian pair back into host order, which undoes ToBinary's swap on a
			// little-endian host.
			byte[] number = new byte[] { binary[3], binary[2] };
			ret.MaxRecordNo = BitConverter.ToUInt16(number, 0);
			ret.MaxBlockNo = binary[8];						//MAX_BLOCK_No
			ret.LabelSize = binary[9];						//Label_size
			for (int i = 0; i < ret.FieldSize.Length; i++) {
				ret.FieldSize[i] = binary[i + 10];
			}

			return ret;
		}
	}

	/// <summary>
	///  GateWay通信用 Datデータ
	/// </summary>
	class Dat {
		public byte BlockNo;            // ブロックNo.
		public DatRecord[] Record;      // レコードデータ ※Record.lengthがMAX_RECORD_No

		public byte[] ToBinary() {
			// Records are joined in array order with no separators, so a reader needs the record
			// size to split them again.
			List<byte> ret = new List<byte>();
			foreach (DatRecord rec in Record) {
				ret.AddRange(rec.Binary);
			}
			return ret.ToArray();
		}
		public static Dat Create(byte[] binary, int record_size, byte block_no) {
			if (binary.Length == 0) {
				// An empty image gives a block with zero records instead of an error.
				return new Dat { BlockNo = block_no, Record = new DatRecord[0] };
			}
			// The image must be a whole number of records: 96 bytes at size 24 gives 4 records,
			// and 100 bytes throws.
			if (binary.Length % record_size != 0 || binary.Length / record_size == 0) {
				throw new EcrFormatException(EcrFormatExceptionType.binary, "DAT Binary Image Size is wrong");
			}

			Dat ret = new Dat();
			ret.BlockNo = block_no;

			List<DatRecord> rec_list = new List<DatRecord>();
			for (int i = 0; i < binary.Length; i += record_size) {
				DatRecord record = new DatRecord(record_size);
				// Each record gets its own copy of its slice, so later changes to the source image
				// don't reach it.
				Array.Copy(binary, i, record.Binary, 0, record_size);
				rec_list.Add(record);
			}
			ret.Record = rec_list.ToArray();

			return ret;
		}
	}

	/// <summary>
	/// GateWay通信用 DatのRecordデータ
	/// </summary>
	class DatRecord {
		public byte[] Binary;

		public DatRecord() { }
		public DatRecord(int size) {
			this.Binary = new byte[size];
		}
	}

}
