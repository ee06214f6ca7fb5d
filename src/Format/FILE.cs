using System;
using System.Linq;
using EcrDataCtrl.Format.FileData;

namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat FILE
    /// @{

    /// <summary>
    /// Represent FILE defined in ECR File and Handle Field.
    /// </summary>
    public class FILE : IFILE
    {
        /// <summary>
        /// Internal so the format managers can fill these directly; callers only see the read-only
        /// properties and the settable MaxRecordNum.
        /// </summary>
        internal byte _FileNo;
        internal string _FileName;
        internal byte _MaxBlockNum;
        internal ushort _MaxRecordNum;
        /// <summary>
        /// Every block is expected to hold the same record layout, so block 0 stands in for all of
        /// them in RecordLen and ContainsFieldNo.
        /// </summary>
        internal BLOCK[] _Block;

        /// <summary>
        /// FILE number.
        /// </summary>
        public byte FileNo
        {
            get { return this._FileNo; }
        }

        /// <summary>
        /// FILE name.
        /// </summary>
        public string FileName
        {
            get { return this._FileName; }
        }

        /// <summary>
        /// Max number of Block in this File.
        /// </summary>
        public byte MaxBlockNum
        {
            get { return this._MaxBlockNum; }
        }

        /// <summary>
        /// Max Record Number that is available in Block.<para/>
        /// This property allows user to limit number of RECORD availble in Block.
        /// </summary>
        public ushort MaxRecordNum
        {
            get { return this._MaxRecordNum; }
            set { this._MaxRecordNum = value; }
        }

        /// <summary>
        /// Get array Field number that Block have.<para/>
        /// Return empty array, if there is no Field.
        /// </summary>
        public byte[] ContainsFieldNo
        {
            // Reads the field numbers from the first record of the first block; when there are no
            // blocks or no records it returns an empty array instead of indexing.
            get
            {
                if (this.RecordLen == 0) return new byte[0];
                return this._Block[0]._Record[0].GetContainFieldNo();
            }
        }


        /// <summary>
        /// Block data in this File.
        /// </summary>
        public IBLOCK[] Block
        {
            // Returns a shallow copy of the array, so replacing an element in the result does not
            // change this file, while the BLOCK objects themselves are shared.
            get { return (IBLOCK[])this._Block.Clone(); }
        }


        /// <summary>
        /// Zero when the block array has not been created yet, so callers need no null check. The
        /// cast to byte is only correct while there are at most 255 blocks.
        /// </summary>
        internal byte BlockLen
        {
            get
            {
                if (this._Block == null) return 0;
                return (byte)(this._Block.Length);
            }
        }

        /// <summary>
        /// Zero when there are no blocks or block 0 has no record array. Only block 0 is counted,
        /// following the rule that all blocks have equal length.
        /// </summary>
        internal ushort RecordLen
        {
            get
            {
                if (this.BlockLen == 0) return 0;
                if (this._Block[0]._Record == null) return 0;
                return (ushort)(this._Block[0]._Record.Length);
            }
        }


        /// <summary>
        /// Internal so that instances come only from this library's loaders.
        /// </summary>
        internal FILE() { }


        /// <summary>
        /// Add a record.
        /// A record is added to Block that have no Record.
        /// </summary>
        /// <exception cref="EcrFormatException">
        /// Add attempt failed. Record is full (Over MAX_RECORD_NUM).
        /// </exception>
        public void AddRecord() { FileDataMgr.AddRecord(this); }

        /// <summary>
        /// Insert a record.
        /// This is a two step process involving first inserting a new Record into each Block, 
        /// and setting the MaxRecordNum to the new MaxRecordNum.
        /// </summary>
        /// <param name="index">Index of the newly added Record will occupy.</param>
        /// <exception cref="EcrFormatException">
        /// Add attempt failed. Record is full (Over MAX_RECORD_NUM).
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// index is not valid.
        /// </exception>
        public void InsertRecord(ushort index) { FileDataMgr.InsertRecord(index, this); }

        /// <summary>
        /// Insert a record at the specified index.
        /// This is a two step process involving first inserting a new Record into each Block, 
        /// and setting the MaxRecordNum to the new MaxRecordNum.
        /// </summary>
        /// <exception cref="EcrFormatException">
        /// Add attempt failed. Record is full (Over MAX_RECORD_NUM).
        /// </exception>
        public void InsertRecord2(ushort index) { FileDataMgr.InsertRecord2(index, this); }

        /// <summary>
        /// Remove a record.
        /// A Record is removed from the specified index.
        /// </summary>
        /// <param name="index">Index of the Record that want to remove.</param>
        /// <exception cref="EcrFormatException">
        /// Remove attempt failed. Record is empty (MaxRecordNum = 0).
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// index is not valid.
        /// </exception>
        public void RemoveRecord(ushort index) { FileDataMgr.RemoveRecord(index, this); }

        /// <summary>
        /// Remove the record corresponding to the index.
        /// Used for equivalent simulation of override sequence.
        /// Records are moved backwards starting corresponding to the index.
        /// Record MaxRecordNum is decrement by 1.
        /// Cleared setting value (value written 0x00 bytes) of the last record.
        /// </summary>
        /// <exception cref="EcrFormatException">
        /// Remove attempt failed. Record is empty (MaxRecordNum = 0).
        /// </exception>
        public void RemoveRecord2(ushort index) { FileDataMgr.RemoveRecord2(index, this); }

        /// <summary>
        /// Clear the setting value of the Record.
        /// MaxRecordNum is set to 0.
        /// </summary>
        public void ClearRecord() { FileDataMgr.ClearRecord(this); }

        /// <summary>
        /// Add a field.
        /// The setting value of this file is initialized to the default value defined in ECR File(XML).
        /// </summary>
        /// <param name="fieldNo">A Field number of FILE want to add.</param>
        public void AddField(byte fieldNo) { FileDataMgr.AddField(fieldNo, this); }

        /// <summary>
        /// Remove the field.
        /// </summary>
        /// <param name="fieldNo">A Field number of FILE want to delete.</param>
        public void RemoveField(byte fieldNo) { FileDataMgr.RemoveField(fieldNo, this); }

    }

    /// @}
    /// @}

}
