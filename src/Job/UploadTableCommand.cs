/*
 * Describes an upload job for one table. It records the table number as a hex parameter, validates
 * that number together with the target file path, and supplies the file steps around translation.
 * Before translation it removes any .dat, .fds and .xml files that share the target's base name.
 * After translation it reads the data under that base name into a table and saves it as XML beside
 * it.
 */
#region using句

using System;
using System.IO;

#endregion

namespace EcrDataCtrl.Job
{
    /// <summary>
    /// テーブルアップロードコマンドクラス
    /// </summary>
    public class UploadTableCommand : JobCommand
    {
        #region private変数

        /// <summary>テーブル番号</summary>
        private byte _tableNo;

        #endregion

        #region constructor

        public UploadTableCommand()
        {
            jobNo = JobNo.UPLOAD;
        }

        #endregion

        #region publicプロパティ

        /// <summary>テーブル番号</summary>
        public byte tableNo { get { return _tableNo; } }

        /// <summary>テーブル番号設定</summary>
        public bool setTableNo(byte tableNo)
        {
            bool bRes = true;
            _tableNo = tableNo;

            // The number is written as two uppercase hex digits, so table 10 becomes "0A", and
            // stored as parameter 0; the method always returns true.
            string sTableNo = string.Format("{0:X2}", tableNo);
            setParam(0, sTableNo);

            return bRes;
        }

        /// <summary>
        /// コマンド妥当性確認
        /// </summary>
        public override bool isValid()
        {
            bool bRes = true;

            // A zero table number or an empty path each make the command invalid; a failed path
            // check overrides a true table result.
            bRes = isValidTableNo();

            if (string.IsNullOrEmpty(ioFileFullPath))
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// テーブル番号妥当性確認
        /// </summary>
        /// <returns>妥当性</returns>
        public bool isValidTableNo()
        {
            bool bRes = false;

            // Only 0 is rejected, since a byte cannot be negative; 1 to 255 pass.
            if (tableNo > 0)
            {
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// 既定フォルダ変更
        /// </summary>
        /// <param name="folder">フォルダ</param>
        public override void changedDefaultFolder(string folder)
        {
            // Keeps the file name and swaps the folder: a path ending in t5.xml moves to t5.xml
            // inside the new folder. An empty path is left as it is.
            if (!string.IsNullOrEmpty(_ioFileFullPath))
            {
                string fileName = Path.GetFileName(_ioFileFullPath);
                string newPath = Path.Combine(folder, fileName);
                _ioFileFullPath = newPath;
            }
        }

        /// <summary>
        /// 変換前処理
        /// </summary>
        /// <returns>エラー情報</returns>
        internal override EcrError prevTranslateProc()
        {
            EcrError err = new EcrError();
            err.setSuccess();

            // The extension is stripped so the three working files are found by base name. For
            // example, a path ending in T01.xml gives T01.dat, T01.fds and T01.xml in the same
            // folder.
            string path = Path.GetDirectoryName(ioFileFullPath);
            string filename = Path.GetFileNameWithoutExtension(ioFileFullPath);
            string temp = Path.Combine(path, filename);

            // 既存ファイル削除
            String dat = temp + ".dat";
            // Each deletion has its own try, so a failure on one file still lets the others be
            // removed. Every failure is swallowed, and the result is always success.
            try
            {
                if (File.Exists(dat))
                {
                    File.Delete(dat);
                }
            }
            catch
            { }

            String fds = temp + ".fds";
            try
            {
                if (File.Exists(fds))
                {
                    File.Delete(fds);
                }
            }
            catch
            { }

            String xml = temp + ".xml";
            try
            {
                if (File.Exists(xml))
                {
                    File.Delete(xml);
                }
            }
            catch
            { }

            return err;
        }

        /// <summary>
        /// 変換後処理
        /// </summary>
        /// <param name="ecrPostProcMsgString">後処理メッセージ</param>
        /// <param name="ecrPostProcPacketString">後処理パケット文字列</param>
        /// <returns>エラー情報</returns>
        internal override EcrError postTranslateProc(
            out string ecrPostProcMsgString, out string ecrPostProcPacketString)
        {
            ecrPostProcMsgString = "Upload Table Convert Proc Dat,Fds -> XML";
            ecrPostProcPacketString = "";

            string path = Path.GetDirectoryName(ioFileFullPath);
            string filename = Path.GetFileNameWithoutExtension(ioFileFullPath);
            string temp = Path.Combine(path, filename);
            String xml = temp + ".xml";

            Format.TABLE table;
            // err starts in the unknown state, so the XML save runs only if the DAT conversion
            // marks it success; any error it sets is returned unchanged.
            EcrError err = new EcrError();

            // テーブル変換（DAT）
            table = ConvFormatUtil.datfileToApplicationTable(temp, ref err);

            if (err.isSuccess())
            {
                // Writes the converted table to the .xml path built from the same base name, and
                // updates err again.
                ConvFormatUtil.applicationTableToXmlSave(table, xml, ref err);
            }

            return err;
        }
        #endregion
    }
}
