/*
 * Converts file data between an in-memory FILE made of numbered blocks of records and three
 * outside forms: a versioned XML with BLOCK elements, a flat single-block XML whose RECORD
 * elements hold FIELDn tags (the methods ending in "2"), and binary communication data made of an
 * FDS header plus DAT blocks. Readers run structural checks on the raw input first, then build one
 * record object per record through FILE_InfoTable or FILE_InfoTable2, then validate the assembled
 * FILE. Writers validate the FILE first. Each EcrFormatException raised by a record is filled with
 * the record index, block number and file number, then rethrown. The template, record and field
 * editors change every block together, because the format checks expect the blocks to stay alike.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using EcrDataCtrl.Format.FileData;

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// ファイル形式データの管理クラス
    /// </summary>
    internal  class FileDataMgr
    {
        /// <summary>
        /// ファイル形式データのXmlであるかの判定処理
        /// </summary>
        /// <param name="xdoc">Xml</param>
        /// <returns>[true]Xmlである、[false]Xmlでない</returns>
        internal static bool IsFileDataXml(XDocument xdoc)
        {
            // Only the root element name is compared, so a FILE root from either XML dialect gives
            // true, whatever its attributes or version.
            return (xdoc.Root.Name == "FILE");
        }
        /// <summary>
        /// ファイル形式データのXmlを、アプリケーション内ファイルデータに変換
        /// </summary>
        /// <param name="xdoc">File_Ver_A207U形式に従ったXml</param>
        /// <returns>ファイルデータ</returns>
        internal static FILE XmlToAppFile(XDocument xdoc)
        {
            // The basic check runs first and covers the root attributes, the version, the BLOCK
            // and RECORD tags and the field numbers. The unguarded byte.Parse and ushort.Parse
            // calls below therefore get values that already passed TryParse.
            byte file_no = CheckXmlBasicFormat(xdoc);
            FILE file = new FILE();
            file._FileNo = file_no;
            file._FileName = FILE_InfoTable.GetFileName(file_no);
            // The maximum block and record numbers are copied from the attributes as declared.
            // They are not counted from the elements.
            file._MaxBlockNum = byte.Parse(xdoc.Root.Attribute("MAX_BLOCK_NUM").Value);
            file._MaxRecordNum = ushort.Parse(xdoc.Root.Attribute("MAX_RECORD_NUM").Value);
            List<BLOCK> blockLst = new List<BLOCK>();
            foreach (XElement blockNode in xdoc.Root.Elements())
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>();
                // The index restarts at zero for each block and is used only to label a failing
                // record.
                ushort recIdx = 0;
                foreach (XElement recordNode in blockNode.Elements())
                {
                    // A fresh record object of the type the table gives for this file number.
                    // Deserializing fills it.
                    RECORD_BASE record = FILE_InfoTable.CreateRecord(file._FileNo);

                    try
                    {
                        record.DeserializeXml(recordNode);
                    }
                    catch (EcrFormatException e)
                    {
                        // The record's own exception has no position. The loop counter, the
                        // block's BLOCK_NO and the file number are added before rethrowing, so the
                        // caller can say which record failed.
                        e._RecordIndex = recIdx;
                        e._BlockNo = byte.Parse(blockNode.Attribute("BLOCK_NO").Value);
                        e._FileNo = file_no;
                        throw e;
                    }

                    recordLst.Add(record);
                    recIdx++;
                }

                BLOCK block = new BLOCK();
                // BLOCK_NO is read as a decimal byte, unlike FILE_NO, which is hex with a prefix.
                block._BlockNo = byte.Parse(blockNode.Attribute("BLOCK_NO").Value);
                block._Record = recordLst.ToArray();
                blockLst.Add(block);
            }
            file._Block = blockLst.ToArray();

            // Runs after deserializing, so the checks see the finished records. Each record's
            // Validate runs, and blocks with unequal record counts are rejected.
            CheckFileFormat(file);

            return file;
        }

        /// <summary>
        /// Reads the flat dialect. The XML has no FILE_NO, block or version attributes, so the
        /// caller supplies file_no. Each root child is a RECORD, and all of them go into one block
        /// numbered 1. The record maximum is the number of RECORD elements counted by
        /// CheckXmlBasicFormat2, and the records come from FILE_InfoTable2.
        /// </summary>
        internal static FILE XmlToAppFile2(byte file_no, XDocument xdoc)
        {
            ushort max_rec_num = CheckXmlBasicFormat2(file_no, xdoc);
            FILE file = new FILE();
            file._FileNo = file_no;
            file._FileName = FILE_InfoTable2.GetFileName(file_no);
            // This dialect always yields exactly one block.
            file._MaxBlockNum = 1;
            file._MaxRecordNum = max_rec_num;
            List<BLOCK> blockLst = new List<BLOCK>();
            BLOCK block = new BLOCK();
            List<RECORD_BASE> recordLst = new List<RECORD_BASE>();
            ushort recIdx = 0;
            foreach (XElement recordNode in xdoc.Root.Elements())
            {
                RECORD_BASE record = FILE_InfoTable2.CreateRecord(file._FileNo);

                try
                {
                    record.DeserializeXml2(recordNode);
                }
                catch (EcrFormatException e)
                {
                    e._RecordIndex = recIdx;
                    // There is only one block, so errors always report block 1.
                    e._BlockNo = 1;
                    e._FileNo = file_no;
                    throw e;
                }

                recordLst.Add(record);
                recIdx++;
            }

            block._BlockNo = 1;
            block._Record = recordLst.ToArray();
            blockLst.Add(block);
            file._Block = blockLst.ToArray();

            // With a single block, the equal-count test inside has no pair to compare. Here it
            // acts only as per-record validation.
            CheckFileFormat(file);

            return file;
        }

        /// <summary>
        /// アプリケーション内ファイルデータを、ファイル形式データのXmlに変換
        /// </summary>
        /// <param name="file">ファイルデータ</param>
        /// <returns>File_Ver_A207U形式に従ったXml</returns>
        internal static XDocument AppFileToXml(FILE file)
        {
            // Validates before building anything, so an invalid file produces no XML at all.
            CheckFileFormat(file);

            XDocument xdoc = new XDocument(
                new XElement("FILE",
                    new XAttribute("FILE_NO", "0x" + file._FileNo.ToString("X2")),
                    new XAttribute("FILE_NAME", file._FileName),
                    new XAttribute("MAX_BLOCK_NUM", file._MaxBlockNum),
                    new XAttribute("MAX_RECORD_NUM", file._MaxRecordNum),
                    new XAttribute("VERSION", "A207U")));
            foreach (BLOCK block in file.Block)
            {
                XElement blockNode = new XElement("BLOCK", new XAttribute("BLOCK_NO", block.BlockNo));
                foreach (RECORD_BASE record in block._Record)
                {
                    XElement recordNode;
                    try
                    {
                        recordNode = record.SerializeXml();
                    }
                    catch (EcrFormatException e)
                    {
                        // The position is recovered with Array.IndexOf on the record reference,
                        // which gives the first slot holding that object.
                        e._RecordIndex = (ushort)Array.IndexOf(block._Record, record);
                        e._BlockNo = block._BlockNo;
                        e._FileNo = file._FileNo;
                        throw e;
                    }
                    blockNode.Add(recordNode);
                }
                xdoc.Root.Add(blockNode);
            }
            return xdoc;
        }

        /// <summary>
        /// Writes the flat dialect. The root is FILE, declaring the standard XML Schema instance
        /// prefix, under a declaration marked standalone. The records from SerializeXml2 are placed
        /// directly under it, with no file number, counts or version. Reading the result back
        /// through XmlToAppFile2 therefore needs the file number from elsewhere.
        /// </summary>
        internal static XDocument AppFileToXml2(FILE file)
        {
            CheckFileFormat2(file);

            XDocument xdoc = new XDocument(new XElement("FILE", new XAttribute(XNamespace.Xmlns + "xsi",
                     "http://www.w3.org/2001/XMLSchema-instance")));

            // Version and encoding are passed as null, so only the standalone flag is set
            // explicitly.
            xdoc.Declaration = new XDeclaration(null, null, "yes");

            // Only the first block is written. Any further blocks are not emitted.
            BLOCK block = (BLOCK) file.Block[0];
            foreach (RECORD_BASE record in block._Record)
            {
                try
                {
                    XElement recordNode = record.SerializeXml2();
                    xdoc.Root.Add(recordNode);
                }
                catch (EcrFormatException e)
                {
                    e._RecordIndex = (ushort)Array.IndexOf(block._Record, record);
                    e._BlockNo = block._BlockNo;
                    e._FileNo = file._FileNo;
                    throw e;
                }
            }

            return xdoc;
        }

        /// <summary>
        /// ファイル形式データの通信データを、アプリケーション内ファイルデータに変換
        /// </summary>
        /// <param name="comm_data">アプリケーション内通信データ</param>
        /// <returns>アプリケーション内ファイルデータ</returns>
        internal static FILE CommToAppFile(CommData comm_data)
        {
            // Before any conversion, the header's file number must be valid in FILE_InfoTable.
            // Every DAT must hold the same number of records, and every record's byte length must
            // equal the record size the FDS describes.
            byte file_no = CheckCommBasicFormat(comm_data);

            FILE file = new FILE();
            bool useTable2 = false;
            // The running process name selects which record table builds the records below.
            string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

            // For the department, PLU/EAN and clerk preset file numbers, FILE_InfoTable2 is used
            // unless the uppercased process name starts with COMMTEST. For example, "CommTest"
            // becomes "COMMTEST" and keeps FILE_InfoTable. All other file numbers always use
            // FILE_InfoTable.
            switch (file_no)
            {
                case DEF_FILE_NO.DEPARTMENT:
                case DEF_FILE_NO.PLU_EAN:
                case DEF_FILE_NO.CLERK_PRESET:
                    if (!processName.ToUpper().StartsWith("COMMTEST"))
                    {
                        useTable2 = true;
                    }
                    break;
            }

            // The name and the records both come from the same chosen table, so the naming and
            // record creation below must stay on the same branch.
            file._FileNo = file_no;

            if (useTable2)
            {
                file._FileName = FILE_InfoTable2.GetFileName(file_no);
            }
            else
            {
                file._FileName = FILE_InfoTable.GetFileName(file_no);
            }

            // The maximum block and record numbers come from the FDS header unchanged.
            file._MaxBlockNum = comm_data.FDS.MaxBlockNo;
            file._MaxRecordNum = comm_data.FDS.MaxRecordNo;
            List<BLOCK> blockLst = new List<BLOCK>();
            foreach (Dat dat in comm_data.DAT)
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>();
                foreach (DatRecord datRecord in dat.Record)
                {
                    // The record's raw bytes are split into fields according to the layout held in
                    // the FDS.
                    DatField[] fields = DatField.DivideRecordBinary(datRecord, comm_data.FDS);

                    RECORD_BASE record;

                    if (useTable2)
                    {
                        record = FILE_InfoTable2.CreateRecord(file_no);
                    }
                    else
                    {
                        record = FILE_InfoTable.CreateRecord(file_no);
                    }

                    try
                    {
                        record.DeserializeBinary(fields);
                    }
                    catch (EcrFormatException e)
                    {
                        // The failing record's position is found with Array.IndexOf on the DAT's
                        // record array, and the block number comes from the DAT.
                        e._RecordIndex = (ushort)Array.IndexOf(dat.Record, datRecord);
                        e._BlockNo = dat.BlockNo;
                        e._FileNo = file_no;
                        throw e;
                    }

                    recordLst.Add(record);
                }
                BLOCK block = new BLOCK();
                block._BlockNo = dat.BlockNo;
                block._Record = recordLst.ToArray();
                blockLst.Add(block);
            }
            file._Block = blockLst.ToArray();

            // The file is validated after building, the same way as the XML reader does it.
            CheckFileFormat(file);

            return file;
        }

        /// <summary>
        /// アプリケーション内ファイルデータを、ファイル形式の通信データに変換
        /// </summary>
        /// <param name="file">ファイルデータ</param>
        /// <returns>アプリケーション内通信データ</returns>
        internal static CommData AppFileToComm(FILE file)
        {
            // Validation comes first, so the binary is built only from a file whose records pass
            // Validate and whose blocks hold equal counts.
            CheckFileFormat(file);

            CommData commData = new CommData();

            commData.FDS = new Fds();
            commData.FDS.FileNo = file._FileNo;
            // The table number is always written as zero.
            commData.FDS.TableNo = 0x00;
            commData.FDS.MaxBlockNo = file._MaxBlockNum;
            commData.FDS.MaxRecordNo = file._MaxRecordNum;

            // The flag starts false and turns true after the first record, so the FDS field layout
            // is taken from the first record serialized. The lengths of later records are not
            // compared with it.
            bool isFirst = false;

            List<Dat> datLst = new List<Dat>();
            foreach (BLOCK block in file.Block)
            {
                List<DatRecord> recordLst = new List<DatRecord>();
                foreach (RECORD_BASE record in block.Record)
                {
                    DatField[] datFields;
                    try
                    {
                        datFields = record.SerializeBinary();
                    }
                    catch (EcrFormatException e)
                    {
                        e._RecordIndex = (ushort)Array.IndexOf(block.Record, record);
                        e._BlockNo = block._BlockNo;
                        e._FileNo = file._FileNo;
                        throw e;
                    }

                    // A record's binary is its field binaries joined in the order SerializeBinary
                    // returns them.
                    List<byte> bin = new List<byte>();
                    foreach (DatField datField in datFields)
                    {
                        bin.AddRange(datField.binary);
                    }

                    if (!isFirst)
                    {
                        foreach (DatField datField in datFields)
                        {
                            // Field number 0 is the label, and its length goes to LabelSize. Field
                            // n ≥ 1 goes to FieldSize[n-1]; for example, field 3 with 5 bytes sets
                            // FieldSize[2] to 5. Each length is cast to byte.
                            if (datField.no == 0)
                            {
                                commData.FDS.LabelSize = (byte)datField.binary.Length;
                            }
                            else
                            {
                                commData.FDS.FieldSize[datField.no - 1] = (byte)datField.binary.Length;
                            }
                        }
                        isFirst = true;
                    }

                    DatRecord datRecord = new DatRecord();
                    datRecord.Binary = bin.ToArray();
                    recordLst.Add(datRecord);
                }
                Dat dat = new Dat();
                // Each DAT keeps its block's number, so block numbering carries over into the
                // binary.
                dat.BlockNo = block.BlockNo;
                dat.Record = recordLst.ToArray();
                datLst.Add(dat);
            }
            commData.DAT = datLst.ToArray();

            return commData;
        }
        /// <summary>
        /// テンプレートのファイルを作成
        /// </summary>
        /// <param name="file_no">ファイルNO</param>
        /// <param name="block_len">ブロック数</param>
        /// <param name="record_len">レコード数(１ブロックあたり)</param>
        /// <param name="field_no_ary">フィールドNO配列</param>
        /// <returns>アプリケーション内ファイルデータ</returns>
        internal static FILE CreateFileTemplate(byte file_no, byte block_len, ushort record_len, byte[] field_no_ary)
        {
            // The checks run in a fixed order: the file number, then each field number's validity,
            // then duplicates. An invalid field number is therefore reported before a repeated
            // one.
            if (!FILE_InfoTable.IsValidFileNo(file_no))
            {
                throw new System.ArgumentException("FILE NO is Invalid");
            }

            foreach (byte field_no in field_no_ary)
            {
                if (!FILE_InfoTable.IsValidFieldNo(file_no, field_no))
                {
                    throw new System.ArgumentException("FIELD NO is Invalid");
                }
            }
            List<byte> field_no_list = new List<byte>();
            foreach (byte field_no in field_no_ary)
            {
                // Any field number appearing twice in the array is rejected, because each record
                // can hold a field only once.
                if (field_no_list.Contains(field_no))
                {
                    throw new System.ArgumentException("FIELD NO is Repetition");
                }
                field_no_list.Add(field_no);
            }

            FILE file = new FILE();
            file._FileNo = file_no;
            file._FileName = FILE_InfoTable.GetFileName(file_no);
            file._MaxBlockNum = block_len;
            file._MaxRecordNum = record_len;
            // Blocks are numbered from 1. For example, block_len 3 gives BlockNo 1, 2 and 3, and
            // block_len 0 leaves the file with no blocks.
            file._Block = new BLOCK[block_len];
            for (int block_idx = 0; block_idx < file._Block.Length; block_idx++)
            {
                file._Block[block_idx] = new BLOCK();
                file._Block[block_idx]._BlockNo = (byte)(block_idx + 1);
                file._Block[block_idx]._Record = new RECORD_BASE[record_len];
                for (int record_idx = 0; record_idx < file._Block[block_idx]._Record.Length; record_idx++)
                {
                    file._Block[block_idx]._Record[record_idx] = FILE_InfoTable.CreateRecord(file_no);
                    // Every record in every block starts with the same field numbers. This keeps
                    // the later per-file format checks satisfied.
                    file._Block[block_idx]._Record[record_idx].InitRecord(field_no_ary);
                }
            }

            return file;
        }

        /// <summary>
        /// Single-block version of the template builder for FILE_InfoTable2 files. It makes one
        /// block numbered 1 with record_len records and sets the block maximum to 1, after the same
        /// file-number, field-number and duplicate checks.
        /// </summary>
        internal static FILE CreateFileTemplate2(byte file_no, ushort record_len, byte[] field_no_ary)
        {
            if (!FILE_InfoTable2.IsValidFileNo(file_no))
            {
                throw new System.ArgumentException("FILE NO is Invalid");
            }

            foreach (byte field_no in field_no_ary)
            {
                if (!FILE_InfoTable2.IsValidFieldNo(file_no, field_no))
                {
                    throw new System.ArgumentException("FIELD NO is Invalid");
                }
            }
            List<byte> field_no_list = new List<byte>();
            foreach (byte field_no in field_no_ary)
            {
                if (field_no_list.Contains(field_no))
                {
                    throw new System.ArgumentException("FIELD NO is Repetition");
                }
                field_no_list.Add(field_no);
            }

            FILE file = new FILE();
            file._FileNo = file_no;
            file._FileName = FILE_InfoTable2.GetFileName(file_no);
            file._MaxBlockNum = 1;
            file._MaxRecordNum = record_len;
            file._Block = new BLOCK[1];
            file._Block[0] = new BLOCK();
            file._Block[0]._BlockNo = 1;
            file._Block[0]._Record = new RECORD_BASE[record_len];

            for (int record_idx = 0; record_idx < file._Block[0]._Record.Length; record_idx++)
            {
                file._Block[0]._Record[record_idx] = FILE_InfoTable2.CreateRecord(file_no);
                file._Block[0]._Record[record_idx].InitRecord(field_no_ary);
            }

            return file;
        }
        /// <summary>
        /// レコードを末尾に追加
        /// </summary>
        /// <param name="file">対象のファイルデータ</param>
        internal static void AddRecord(FILE file)
        {
            CheckFileFormat(file);

            // A file with no blocks is refused, because record changes apply to every block at
            // once.
            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            // Each new record gets the field numbers the file already contains, so it matches the
            // records beside it.
            byte[] containsFieldNo = file.ContainsFieldNo;

            // One record is appended to every block, so the equal-count rule that CheckFileFormat
            // enforces still holds.
            foreach (BLOCK block in file._Block)
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>(block._Record);
                RECORD_BASE newRecord = FILE_InfoTable.CreateRecord(file._FileNo);
                newRecord.InitRecord(containsFieldNo);
                recordLst.Add(newRecord);
                block._Record = recordLst.ToArray();
            }

            // The record maximum grows by one per call, not once per block.
            file._MaxRecordNum++;
        }

        /// <summary>
        /// レコードを末尾以外に追加
        /// </summary>
        /// <param name="index">追加先のレコードIndex</param>
        /// <param name="file">対象のファイルデータ、NEWファイルで指定</param>
        internal static void InsertRecord(ushort index, FILE file)
        {
            CheckFileFormat(file);

            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            // An index equal to RecordLen is allowed and appends at the end. For example, with
            // RecordLen 4, index 4 is accepted and 5 throws.
            if (index > file.RecordLen)
            {
                throw new System.ArgumentException("index is out of range");
            }

            byte[] containsFieldNo = file.ContainsFieldNo;

            foreach (BLOCK block in file._Block)
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>(block._Record);
                RECORD_BASE newRecord = FILE_InfoTable.CreateRecord(file._FileNo);
                newRecord.InitRecord(containsFieldNo);
                // Each block gets a new record at the same index, which shifts the later records
                // up by one in every block.
                recordLst.Insert(index, newRecord);
                block._Record = recordLst.ToArray();
            }

            file._MaxRecordNum++;
        }

        /// <summary>
        /// Same as InsertRecord, but for FILE_InfoTable2 files: CheckFileFormat2 validates the file
        /// and FILE_InfoTable2 creates the new records.
        /// </summary>
        internal static void InsertRecord2(ushort index, FILE file)
        {
            CheckFileFormat2(file);

            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            if (index > file.RecordLen)
            {
                throw new System.ArgumentException("index is out of range");
            }

            byte[] containsFieldNo = file.ContainsFieldNo;

            foreach (BLOCK block in file._Block)
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>(block._Record);
                RECORD_BASE newRecord = FILE_InfoTable2.CreateRecord(file._FileNo);
                newRecord.InitRecord(containsFieldNo);
                recordLst.Insert(index, newRecord);
                block._Record = recordLst.ToArray();
            }

            file._MaxRecordNum++;
        }

        /// <summary>
        /// レコードを削除
        /// </summary>
        /// <param name="index">削除対象のレコードIndex</param>
        /// <param name="file">対象のファイルデータ、NEWファイルで指定</param>
        internal static void RemoveRecord(ushort index, FILE file)
        {
            CheckFileFormat(file);

            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            // Unlike insertion, the index must be strictly below RecordLen. For example, with
            // RecordLen 4, index 3 is the last one accepted.
            if (index >= file.RecordLen)
            {
                throw new System.ArgumentException("index is out of range");
            }

            // The record at the same index is removed from every block, keeping the counts equal.
            foreach (BLOCK block in file._Block)
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>(block._Record);
                recordLst.RemoveAt(index);
                block._Record = recordLst.ToArray();
            }
            file._MaxRecordNum--;
        }

        /// <summary>
        /// Same as RemoveRecord, but the file is checked with CheckFileFormat2.
        /// </summary>
        internal static void RemoveRecord2(ushort index, FILE file)
        {
            CheckFileFormat2(file);

            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            if (index >= file.RecordLen)
            {
                throw new System.ArgumentException("index is out of range");
            }

            foreach (BLOCK block in file._Block)
            {
                List<RECORD_BASE> recordLst = new List<RECORD_BASE>(block._Record);
                recordLst.RemoveAt(index);
                block._Record = recordLst.ToArray();
            }
            file._MaxRecordNum--;
        }

        /// <summary>
        /// 全レコードを削除
        /// </summary>
        /// <param name="file">対象のファイルデータ</param>
        internal static void ClearRecord(FILE file)
        {
            CheckFileFormat(file);

            // Empty-block files are refused here as in the other editors, even though there would
            // be nothing to clear.
            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            foreach (BLOCK block in file._Block)
            {
                // Every block is left with zero records, and the record maximum follows.
                block._Record = new RECORD_BASE[0];
            }
            file._MaxRecordNum = 0;
        }
        /// <summary>
        /// フィールドを追加
        /// </summary>
        /// <param name="field_no">フィールドNO</param>
        /// <param name="file">対象のファイルデータ</param>
        internal static void AddField(byte field_no, FILE file)
        {
            CheckFileFormat(file);

            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            // A file with no records is refused, because fields exist only inside records and
            // there would be nothing to add the field to.
            if (file.RecordLen == 0)
            {
                throw new System.Exception("RECORD is Nothing");
            }

            // The field number must be one that FILE_InfoTable allows for this file number.
            if (!FILE_InfoTable.IsValidFieldNo(file._FileNo, field_no))
            {
                throw new System.ArgumentException("FIELD NO is Invalid");
            }

            byte[] containsFieldNo = file.ContainsFieldNo;

            // The file's current field numbers are checked, so adding one that is already present
            // throws instead of creating a duplicate.
            if (containsFieldNo.Contains(field_no))
            {
                throw new System.ArgumentException("FIELD NO is Already Exist");
            }

            // The field is added to every record of every block, so all records gain the same
            // field together.
            foreach (BLOCK block in file._Block)
            {
                foreach (RECORD_BASE record in block._Record)
                {
                    record.AddField(field_no);
                }
            }
        }
        /// <summary>
        /// フィールドを削除
        /// </summary>
        /// <param name="field_no">フィールドNO</param>
        /// <param name="file">対象のファイルデータ</param>
        internal static void RemoveField(byte field_no, FILE file)
        {
            CheckFileFormat(file);

            if (file.BlockLen == 0)
            {
                throw new System.Exception("BLOCK is Nothing");
            }

            // With no records, the file holds no fields to remove.
            if (file.RecordLen == 0)
            {
                throw new System.Exception("RECORD is Nothing");
            }

            if (!FILE_InfoTable.IsValidFieldNo(file._FileNo, field_no))
            {
                throw new System.ArgumentException("FIELD NO is Invalid");
            }

            byte[] containsFieldNo = file.ContainsFieldNo;

            // Removing a field the file does not contain is refused.
            if (!containsFieldNo.Contains(field_no))
            {
                throw new System.ArgumentException("FIELD is not Exist");
            }

            // The field is removed from every record in every block.
            foreach (BLOCK block in file._Block)
            {
                foreach (RECORD_BASE record in block._Record)
                {
                    record.RemoveField(field_no);
                }
            }
        }
        /// <summary>
        /// ファイルのフォーマットチェック
        /// </summary>
        /// <param name="file">対象のファイルデータ</param>
        private static void CheckFileFormat(FILE file)
        {
            // First pass: each record's Validate runs. On failure, the loop index, the block
            // number and the file number are added to the exception.
            foreach (BLOCK block in file._Block)
            {
                for (int rec_idx = 0; rec_idx < block._Record.Length; rec_idx++)
                {
                    try
                    {
                        block._Record[rec_idx].Validate();
                    }
                    catch (EcrFormatException e)
                    {
                        e._RecordIndex = (ushort)rec_idx;
                        e._BlockNo = block._BlockNo;
                        e._FileNo = file._FileNo;
                        throw e;
                    }
                }
            }

            // Second pass: the record count of each block and the field numbers of each record are
            // collected.
            List<byte[]> fieldsInRecord = new List<byte[]>();
            List<int> recordCnt = new List<int>();
            foreach (BLOCK block in file._Block)
            {
                recordCnt.Add(block.Record.Length);
                foreach (RECORD_BASE record in block.Record)
                {
                    fieldsInRecord.Add(record.GetContainFieldNo());
                }
            }

            // Adjacent counts are compared, which is enough to prove all counts are equal. For
            // example, counts 5, 5, 4 throw when the second pair is compared.
            for (int rc = 1; rc < recordCnt.Count; rc++)
            {
                if (recordCnt[rc - 1] != recordCnt[rc])
                {
                    throw new EcrFormatException(EcrFormatExceptionType.data_adjustment, "RECORD COUNT is different in each BLOCK");
                }
            }

            CheckFieldNo(fieldsInRecord);
        }

        /// <summary>
        /// Variant used for single-block files. Records in every block are validated, but field
        /// numbers are collected only from the first block, and block record counts are not
        /// compared.
        /// </summary>
        private static void CheckFileFormat2(FILE file)
        {
            foreach (BLOCK block in file._Block)
            {
                for (int rec_idx = 0; rec_idx < block._Record.Length; rec_idx++)
                {
                    try
                    {
                        block._Record[rec_idx].Validate();
                    }
                    catch (EcrFormatException e)
                    {
                        e._RecordIndex = (ushort)rec_idx;
                        e._BlockNo = block._BlockNo;
                        e._FileNo = file._FileNo;
                        throw e;
                    }
                }
            }

            List<byte[]> fieldsInRecord = new List<byte[]>();
            List<int> recordCnt = new List<int>();

            recordCnt.Add(file.Block[0].Record.Length);
            foreach (RECORD_BASE record in file.Block[0].Record)
            {
                fieldsInRecord.Add(record.GetContainFieldNo());
            }

            CheckFieldNo(fieldsInRecord);
        }

        /// <summary>
        /// Xmlの基本形式チェック
        /// </summary>
        /// <param name="xdoc">チェック対象のXdoc</param>
        /// <returns>[0-255]ファイルNO</returns>
        private static byte CheckXmlBasicFormat(XDocument xdoc)
        {
            XElement fileNode = xdoc.Root;
            // Both a missing root and a root with another name are reported as the same error.
            if (fileNode == null || fileNode.Name != "FILE")
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML root node is Nothing");
            }

            XAttribute attr;

            // The attributes are checked in a fixed order: FILE_NO, MAX_BLOCK_NUM, MAX_RECORD_NUM,
            // VERSION. The first one missing is the one reported.
            attr = fileNode.Attribute("FILE_NO");
            if (attr == null)
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML FILE NO attribute is Nothing");
            }

            attr = fileNode.Attribute("MAX_BLOCK_NUM");
            if (attr == null)
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML MAX BLOCK NUMBER attribute is Nothing");
            }

            attr = fileNode.Attribute("MAX_RECORD_NUM");
            if (attr == null)
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML MAX RECORD NUMBER attribute is Nothing");
            }

            attr = fileNode.Attribute("VERSION");
            if (attr == null)
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML VERSION attribute is Nothing");
            }
            // The version must match A207U exactly, the value AppFileToXml writes.
            if (attr.Value != "A207U")
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML version disagreement");
            }

            string file_no_str = xdoc.Root.Attribute("FILE_NO").Value;
            if (!TextAnalyzer.IsHexStringWithPrefix(file_no_str, 2))
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "FILE NO Format is Invalid");
            }

            // The first two characters, the prefix, are stripped and the rest is parsed as hex,
            // e.g. "0x0A" becomes "0A", which is 10.
            byte file_no = byte.Parse(file_no_str.Remove(0, 2), System.Globalization.NumberStyles.HexNumber);
            if (!FILE_InfoTable.IsValidFileNo(file_no))
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "FILE NO is Invalid");
            }

            // The block and record structure is checked only after the file number is known to be
            // valid.
            CheckXmlBasicFormatBlockRecord(file_no, xdoc.Root);

            List<byte[]> containsFieldNoLst = new List<byte[]>();
            // The fields of every record in every block are checked, and the sorted field-number
            // set of each record is collected.
            foreach (XElement blockNode in xdoc.Root.Elements())
            {
                foreach (XElement recordNode in blockNode.Elements())
                {
                    containsFieldNoLst.Add(CheckXmlBasicFormatField(file_no, recordNode));
                }
            }

            CheckFieldNo(containsFieldNoLst);

            return file_no;
        }

        private static ushort CheckXmlBasicFormat2(byte file_no, XDocument xdoc)
        {
            // Unlike the versioned check, only the root name is verified here, because this
            // dialect carries no root attributes.
            XElement fileNode = xdoc.Root;
            if (fileNode == null || fileNode.Name != "FILE")
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "XML root node is Nothing");
            }

            List<byte[]> containsFieldNoLst = new List<byte[]>();
            ushort max_rec_num = 0;

            // Each direct child of the root must be a RECORD. The number of them becomes the
            // record maximum returned to XmlToAppFile2.
            foreach (XElement recordNode in xdoc.Root.Elements())
            {
                if (recordNode.Name != "RECORD")
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "Found Unknown Tag [" + recordNode.Name + "] at RECORD tag position");
                }

                containsFieldNoLst.Add(CheckXmlBasicFormatField2(file_no, recordNode));

                max_rec_num++;
            }

            CheckFieldNo(containsFieldNoLst);

            return max_rec_num;
        }

        /// <summary>
        /// ブロック、レコードのXml形式チェック
        /// </summary>
        /// <param name="file_no">ファイルナンバー</param>
        /// <param name="file_node">ファイルのXml要素</param>
        private static void CheckXmlBasicFormatBlockRecord(byte file_no, XElement file_node)
        {
            byte maxBlockNum;
            // These attributes are known to be present from the caller's checks. TryParse rejects
            // non-numbers and out-of-range values, e.g. MAX_BLOCK_NUM "256" fails for a byte. The
            // parsed values are only range-checked here.
            if (!byte.TryParse(file_node.Attribute("MAX_BLOCK_NUM").Value, out maxBlockNum))
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "MAX BLOCK NUMBER is Invalid");
            }

            ushort maxRecordNum;
            if (!ushort.TryParse(file_node.Attribute("MAX_RECORD_NUM").Value, out maxRecordNum))
            {
                throw new EcrFormatException(EcrFormatExceptionType.xml, "MAX RECORD NUMBER is Invalid");
            }

            // The value -1 means no block has been seen yet. The first block sets the reference
            // record count, and every later block must match it.
            int recordCnt = -1;
            List<byte> blockNoChecker = new List<byte>();
            foreach (XElement blockNode in file_node.Elements())
            {
                if (blockNode.Name != "BLOCK")
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "Found Unknown Tag [" + blockNode.Name + "] at BLOCK tag position");
                }

                XAttribute blockAttr = blockNode.Attribute("BLOCK_NO");
                if (blockAttr == null)
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "XML BLOCK NO attribute is Nothing");
                }

                byte blockNo;
                // BLOCK_NO must be a decimal byte.
                if (!byte.TryParse(blockAttr.Value, out blockNo))
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "XML BLOCK NO is Invalid");
                }

                // Repeated block numbers are rejected. Their order and gaps are not checked.
                if (blockNoChecker.Contains(blockNo))
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "XML BLOCK NO Repetition");
                }
                blockNoChecker.Add(blockNo);

                if (recordCnt == -1)
                {
                    recordCnt = blockNode.Elements().Count();
                }
                if (recordCnt != blockNode.Elements().Count())
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "RECORD node COUNT is different in each BLOCK");
                }

                // Every child of a BLOCK must be a RECORD element.
                IEnumerable<XElement> recordNodeEnum = blockNode.Elements();
                foreach (XElement recordNode in recordNodeEnum)
                {
                    if (recordNode.Name != "RECORD")
                    {
                        throw new EcrFormatException(EcrFormatExceptionType.xml, "Found Unknown Tag [" + recordNode.Name + "] at RECORD tag position");
                    }
                }
            }
        }
        /// <summary>
        /// フィールドのXml形式チェック
        /// </summary>
        /// <param name="file_no">ファイルナンバー</param>
        /// <param name="record_node">レコードのXml要素</param>
        /// <returns>含んでいるフィールドナンバー</returns>
        private static byte[] CheckXmlBasicFormatField(byte file_no, XElement record_node)
        {
            List<byte> containsFieldNo = new List<byte>();
            // Every child of a RECORD must be a FIELD whose FIELD_NO is a decimal byte, allowed by
            // FILE_InfoTable for this file number, and not repeated within the record.
            foreach (XElement fieldNode in record_node.Elements())
            {
                if (fieldNode.Name != "FIELD")
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "Found Unknown Tag [" + fieldNode.Name + "] at FIELD tag position");
                }

                XAttribute fieldAttr = fieldNode.Attribute("FIELD_NO");
                if (fieldAttr == null)
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD NO attribute is Nothing");
                }

                byte fieldNo;
                if (!byte.TryParse(fieldAttr.Value, out fieldNo))
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD NO format is Invalid");
                }

                if (!FILE_InfoTable.IsValidFieldNo(file_no, fieldNo))
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD NO is Invalid");
                }

                if (containsFieldNo.Contains(fieldNo))
                {
                    throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD NO Repetition");
                }

                containsFieldNo.Add(fieldNo);
            }
            // Sorting makes each record's field set independent of the element order in the
            // document.
            containsFieldNo.Sort();

            return containsFieldNo.ToArray();
        }

        private static byte[] CheckXmlBasicFormatField2(byte file_no, XElement record_node)
        {
            List<byte> containsFieldNo = new List<byte>();
            string fieldNodeName;
            byte fieldNo;
            string fieldStr;

            foreach (XElement fieldNode in record_node.Elements())
            {
                fieldNodeName = fieldNode.Name.ToString();
                // Field tags are recognised by a name starting with FIELD followed by a number,
                // e.g. "FIELD12" gives field 12 while "FIELDX" throws. Children whose names do not
                // start with FIELD are skipped.
                if (fieldNodeName.IndexOf("FIELD") == 0)
                {
                    fieldStr = fieldNodeName.Substring(("FIELD".Length));
                    if (!byte.TryParse(fieldStr, out fieldNo))
                    {
                        throw new EcrFormatException(EcrFormatExceptionType.xml, "Found Unknown Tag [" + fieldNode.Name + "] at FIELD tag position");
                    }

                    // The field number is checked against FILE_InfoTable2, the table this dialect
                    // uses.
                    if (!FILE_InfoTable2.IsValidFieldNo(file_no, fieldNo))
                    {
                        throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD NO is Invalid");
                    }

                    if (containsFieldNo.Contains(fieldNo))
                    {
                        throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD NO Repetition");
                    }

                    containsFieldNo.Add(fieldNo);
                }
            }
            
            // Sorted so that field sets compare the same whatever the tag order.
            containsFieldNo.Sort();

            return containsFieldNo.ToArray();
        }


        /// <summary>
        /// 通信データの基本構成チェック
        /// </summary>
        /// <param name="comm_data">チェック対象の通信データ</param>
        /// <returns>[0-255]ファイルNO</returns>
        private static byte CheckCommBasicFormat(CommData comm_data)
        {
            // The file number is checked against FILE_InfoTable only, even when CommToAppFile
            // later builds records from FILE_InfoTable2.
            if (!FILE_InfoTable.IsValidFileNo(comm_data.FDS.FileNo))
            {
                throw new EcrFormatException(EcrFormatExceptionType.binary, "FILE NO is Invalid");
            }

            // The value -1 means no DAT has been seen yet. The first DAT's record count is the
            // reference for the rest.
            int recordCnt = -1;
            // The expected byte length of one record, as described by the FDS.
            int recordSize = comm_data.FDS.GetFileRecordSize();

            foreach (Dat dat in comm_data.DAT)
            {
                if (recordCnt == -1)
                {
                    recordCnt = dat.Record.Length;
                }
                if (recordCnt != dat.Record.Length)
                {
                    throw new EcrFormatException(EcrFormatExceptionType.binary, "RECORD COUNT is different in each DAT");
                }
                foreach (DatRecord record in dat.Record)
                {
                    // A record whose byte length differs from the FDS record size is rejected
                    // here. This happens before DivideRecordBinary ever splits it into fields.
                    if (recordSize != record.Binary.Length)
                    {
                        throw new EcrFormatException(EcrFormatExceptionType.binary, "RECORD SIZE is different FDS");
                    }
                }
            }

            return comm_data.FDS.FileNo;
        }
        private static void CheckFieldNo(List<byte[]> fields_in_records)
        {
        }
    }
}
