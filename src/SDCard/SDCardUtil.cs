/*
 * Manages user folders on a removable card and moves application data to and from it. Drives are
 * found by probing each letter's expected root folder. User folders under that root are listed,
 * checked against a length limit and an uppercase-ASCII whitelist, and created with a fixed set of
 * subfolders; isCreateUserFolder is meant to run before createUserFolder. The export methods
 * convert a FILE or TABLE into CommData, write its Dat blocks (.sda, .002, ...) and then an .fds
 * file, and the import methods read that set back from a base path; conversion failures are
 * reported through the caller's EcrError. The remaining methods merge department and transaction
 * CSV files into one list and pick folders that hold both CSV files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using EcrDataCtrl.Format;

namespace EcrDataCtrl.SDCard
{
    /// <summary>
    /// Only static helpers with no fields, so every method works from its arguments, the paths and
    /// constants in SDCardConstants, and the file system.
    /// </summary>
    internal class SDCardUtil
    {
        /// <summary>
        /// Returns drive letters such as "E", not paths, in alphabetical order. A letter is kept
        /// only when the root folder that SDCardConstants.getRootPath gives for it exists, so a
        /// mounted drive without that folder layout is not listed.
        /// </summary>
        internal static List<string> getDriveList()
        {
            List<string> ret = new List<string>();
            try
            {
                // A～Zまでチェック
                for (char chk = 'A'; chk <= 'Z'; ++chk)
                {
                    // ドライブが引数の情報になるよう
                    string rootPath = SDCardConstants.getRootPath(chk.ToString());
                    bool exist = Directory.Exists(rootPath);
                    if (exist)
                    {
                        ret.Add(chk.ToString());
                        Logger.WriteDebug("getDriveList() 有効ドライブ : " + chk);
                    }
                }
            }
            catch
            {
                // Any exception drops every letter already found and yields an empty list, so a
                // caller can't tell a failure from no drives except through the debug log.
                Logger.WriteDebug("getDriveList() Exception");
                return new List<string>();
            }
            return ret;
        }

        /// <summary>
        /// Returns full paths, not bare names, of subfolders under the drive's root whose names
        /// pass the same length limit and character whitelist that checkUserFolderNameStr applies.
        /// Rejected folders are skipped with a debug log rather than failing the call.
        /// </summary>
        internal static List<string> getUserFolderList(string drive)
        {
            List<string> ret = new List<string>();
            try
            {
                // 出力パス
                string rootPath = SDCardConstants.getRootPath(drive);
                
                // A missing root logs and returns the empty list before Directory.GetDirectories
                // runs, so GetDirectories never sees a path that doesn't exist.
                if (!Directory.Exists(rootPath))
                {
                    Logger.WriteDebug("getUserFolderList() 対象ドライブが不正です");
                    return ret;
                }

                // フォルダのみ取得
                string[] subUserFolderPath = Directory.GetDirectories(rootPath);

                // Directory.GetDirectories lists only directories, so the else branch below covers
                // an entry that can no longer be seen as a directory when it is rechecked.
                for (int i = 0; i < subUserFolderPath.Length; ++i)
                {
                    // フォルダかどうかチェック
                    if (Directory.Exists(subUserFolderPath[i]))
                    {
                        // Path.GetFileName on a directory path gives its last segment, for example
                        // root\SHOP01 gives SHOP01, and the name rules are applied to that segment
                        // only.
                        string path = Path.GetFileName(subUserFolderPath[i]);
                        // 文字数チェック (8文字を超えていたら駄目)
                        if (path.Length > SDCardConstants.MAX_FOLDER_NAME_LENGTH)
                        {
                            Logger.WriteDebug("getUserFolderList() 除外フォルダ(長さ)：" + path);
                            continue;
                        }
                        // ユーザフォルダ名チェック
                        if (!isCheckString(path))
                        {
                            Logger.WriteDebug("getUserFolderList() 除外フォルダ(文字)：" + path);
                            continue;
                        }
                        // データが有りだったら
                        ret.Add(subUserFolderPath[i]);
                    }
                    else
                    {
                        Logger.WriteDebug("getUserFolderList() 除外フォルダ(ファイル)：" + subUserFolderPath[i]);
                    }
                    
                }
            }
            catch
            {
                // As in getDriveList, an exception discards any folders already collected and
                // returns an empty list.
                Logger.WriteDebug("getUserFolderList() Exception");
                return new List<string>();
            }
            return ret;
        }

        /// <summary>
        /// ユーザフォルダを作成できるか確認
        /// 1. ユーザフォルダ作成は200件を超えている場合
        /// 2. 同じユーザフォルダが存在する場合
        /// で決まる
        /// </summary>
        internal static bool isCreateUserFolder(string drive, string user)
        {
            // The checks run in order: null drive, missing root, invalid name, too many folders,
            // existing folder. Each failure logs and returns false. This method only inspects the
            // card. createUserFolder does no checks of its own, so callers run this method first.
            try {
                if (drive == null)
                {
                    Logger.WriteDebug("isCreateUserFolder() ドライブ名がありません drive = " + drive);
                    return false;
                }

                string rootFolder = SDCardConstants.getRootPath(drive);
                if (!Directory.Exists(rootFolder))
                {
                    // ドライブの中身が一切がなし!?
                    Logger.WriteDebug("isCreateUserFolder() ルート構造がありません");
                    return false;
                }

                // An empty user name passes checkUserFolderNameStr. Path.Combine(root, "") is then
                // the root itself, which exists, so the duplicate check below returns false for
                // it.
                if (!checkUserFolderNameStr(user))
                {
                    Logger.WriteDebug("isCreateUserFolder() ユーザフォルダ名が不正です：user = " + user);
                    return false;
                }

                // フォルダのみ取得
                string[] subUserFolderPath = Directory.GetDirectories(rootFolder);
                // Every subdirectory of the root is counted, including those that
                // getUserFolderList skips for bad names. Creation is refused only when the count
                // is strictly greater than MAX_USER_FOLDER, so a root holding exactly
                // MAX_USER_FOLDER folders still passes this step.
                if (subUserFolderPath.Length > SDCardConstants.MAX_USER_FOLDER)
                {
                    Logger.WriteDebug("isCreateUserFolder() 既にユーザフォルダが200件作成されています");
                    // ユーザフォルダ数がどう見ても超えている
                    return false;
                }

                // 同じっぽいのを作らないようにチェック
                string chkFolder = Path.Combine(rootFolder, user);
                // An existing folder with the same name blocks creation. Because isCheckDigit
                // rejects lowercase letters, valid names differ only by uppercase, digits and the
                // allowed symbols.
                bool exist = Directory.Exists(chkFolder);
                if (exist)
                {
                    Logger.WriteDebug("isCreateUserFolder() 既に同じユーザフォルダが作成されています");
                    return false;
                }

            } catch {
                Logger.WriteDebug("isCreateUserFolder() Exception");
                return false;
            }
            return true;
        }

        /// <summary>
        /// ユーザフォルダ名チェック
        /// </summary>
        internal static bool checkUserFolderNameStr(string folderName)
        {
            // Returns false instead of throwing for a null, too-long or disallowed name. An empty
            // string has no characters to reject, so it returns true here.
            try {
                // そもそも文字があるかチェック
                if (folderName == null)
                {
                    Logger.WriteDebug("checkUserFolderNameStr() folderName = null");
                    return false;
                }

                // 0～8文字以内に収まっているかチェック
                // ※RDは010で"."もちゃんとカウントされている
                // ※QBは010で"."が次の階層になってるのでカウントされていない
                if (folderName.Length < 0 || folderName.Length > SDCardConstants.MAX_FOLDER_NAME_LENGTH)
                {
					Logger.WriteDebug("checkUserFolderNameStr() folderName.Length = " + folderName.Length);
                    return false;
                }

                // Length is counted in UTF-16 chars. isCheckString admits only ASCII, so for any
                // accepted name the char count equals the byte count.
                if (!isCheckString(folderName))
                {
					Logger.WriteDebug("checkUserFolderNameStr() folderName = " + folderName);
                    return false;
                }
            }
            catch {
                Logger.WriteDebug("checkUserFolderNameStr() Exception");
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// PCFADで使用する文字列かどうかチェック
        /// </summary>
        internal static bool isCheckString(string target)
        {
            // The target must not be null, because foreach over a null string throws. That is why
            // checkUserFolderNameStr tests for null first; the other callers pass names taken from
            // Path.GetFileName. The loop stops at the first disallowed character and logs it.
            foreach (char chk in target)
            {
                if (!isCheckDigit(chk))
                {
                    Logger.WriteDebug("isCheckString() 使用不可能文字あり " + target + " ( "+ chk + " )");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whitelist of ASCII characters by code point. The '#' to ')' range admits #, $, %, &amp;,
        /// the apostrophe and both parentheses. The '^' to '`' range admits ^, _ and the backquote.
        /// Only uppercase letters pass, so 'Shop1' fails on 'h' while 'SHOP_1' passes. Space, '.',
        /// '+', ',', '*', '/', '\', ':', '"' and the square brackets all fail.
        /// </summary>
        internal static bool isCheckDigit(char target)
        {
            // !゛＃＄％＆（）－
            if (target == '!' ||
                (target >= '#' && target <= ')') ||
                target == '-')
            {
                return true;
            }

            // 0～9
            if (target >= '0' && target <= '9')
            {
                return true;
            }

            // ＠
            if (target == '@')
            {
                return true;
            }

            // A～Z
            if (target >= 'A' && target <= 'Z')
            {
                return true;
            }

            // ＾＿｀
            if (target >= '^' && target <= '`')
            {
                return true;
            }

            // ｛｝～
            if (target == '{' ||
                target == '}' ||
                target == '~')
            {
                return true;
            }

            return false;
        }

        internal static bool createUserFolder(string drive, string userFolderName)
        {
            try {
                string rootFolder = SDCardConstants.getRootPath(drive);

                // フォルダ作成
                string createFolder = Path.Combine(rootFolder, userFolderName);
                Directory.CreateDirectory(createFolder);
                Logger.WriteDebug("createUserFolder() create :" + createFolder);

                // The subfolder list comes entirely from SDCardConstants. The loop creates the
                // subfolders in that list's order, each directly under the new user folder.
                List<string> createSubFolders = SDCardConstants.getNewCreateUserFolder();
                foreach (string data in createSubFolders)
                {
                    // 作成フォルダ
                    string storeFolder = Path.Combine(createFolder, data);
                    // フォルダ作成
                    Directory.CreateDirectory(storeFolder);
                    Logger.WriteDebug("createUserFolder() createSub :" + storeFolder);
                }
            } catch {
                // Any exception returns false. Folders created before the failure stay on disk.
                Logger.WriteDebug("createUserFolder() Exception drive = "
                                    + drive + ", userFolderName = " + userFolderName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// アプリケーション単独ファイルをdatファイル(※)へ変換してローカルに保存する
        /// (※)datファイルにはDat+Fdsの場合がある
        /// </summary>
        /// <param name="datFilePath">保存するdatファイルのパス</param>
        internal static void exportFile(FILE file, string datFilePath, ref EcrError result)
        {
            // Three stages, each stopping at its first error and recording it in result: convert
            // the FILE to CommData, write one file per Dat block, then write the FDS.
            // result.setSuccess is called only after the FDS write succeeds.
            String logStr;

            // Output names come from datFilePath without its extension. For D:\A\SHOP.dat the
            // blocks go to D:\A\SHOP.sda, D:\A\SHOP.002 and so on, and the FDS goes to
            // D:\A\SHOP.fds.
            String fdsDir = Path.GetDirectoryName(datFilePath);
            String fdsFileName = Path.GetFileNameWithoutExtension(datFilePath);

            try
            {

                // 集中型データに変換
                CommData commData = null;
                try
                {
                    // Only EcrFormatException is caught here. Any other exception from the
                    // conversion reaches the outermost catch and is recorded as
                    // ERR_CONVERT_COMMDATA_TO_DAT_SAVE.
                    commData = FileDataMgr.AppFileToComm(file);
                }
                catch (Format.EcrFormatException exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                          "FileDataMgr.AppFileToComm()/EcrFormatException ", "datFilePath=",
                          datFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FILE_TO_COMMDATA, logStr);
                    return;
                }
                // A null result without an exception is also recorded as a conversion failure.
                if (commData == null)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                      "FileDataMgr.AppFileToComm()/commData == null ", "datFilePath=",
                      datFilePath, Environment.NewLine);
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FILE_TO_COMMDATA, logStr);
                    return;
                }
                int datCt = commData.DAT.Count<Dat>();
                byte blockNo;

                // datファイルを出力する
                String datWriteFilePath = "";
                try
                {
                    for (int i = 0; i < datCt; ++i)
                    {
                        // The extension comes from each Dat's own BlockNo, not from its array
                        // index. Block 1 becomes 'sda' and any other block is its number in three
                        // digits, so block 2 gives '.002' and block 12 gives '.012'. Files are
                        // written in array order.
                        blockNo = commData.DAT[i].BlockNo;

                        String extension;
                        if (blockNo == 1)
                        {
                            extension = "sda";
                        }
                        else
                        {
                            extension = string.Format("{0:D3}", blockNo);
                        }

                        datWriteFilePath = Path.Combine(fdsDir, fdsFileName);
                        datWriteFilePath += "." + extension;
                        // バイトに変換
                        byte[] byteDat = commData.DAT[i].ToBinary();

                        try
                        {
                            // A false return and an exception both record
                            // ERR_CONVERT_COMMDATA_TO_DAT_SAVE and stop. Block files written
                            // before this one stay on disk, and no FDS is written.
                            bool bSts = FileUtil.writeByteToSDFileFormat(datWriteFilePath, byteDat);
                            if (bSts == false)
                            {
                                logStr = String.Format("{0}{1}{2}{3}",
                                            "FileUtil.writeByteToFile()/bSts==false ",
                                            "tempDatFile=", datWriteFilePath, Environment.NewLine);
                                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
                                return;
                            }
                        }
                        catch (Exception exc)
                        {
                            logStr = String.Format("{0}{1}{2}{3}",
                                        "FileUtil.writeByteToFile()/Exception ",
                                        "tempDatFile=", datWriteFilePath, Environment.NewLine);
                            logStr += exc.ToString();
                            result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
                            return;
                        }
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                                "Dat/Exception()/Exception ",
                                "tempDatFile=", datWriteFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    // A failure in this outer dat loop records error 401 and returns, so the FDS
                    // is not written and its success cannot overwrite the error.
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
                    return;
                }

                // fdsファイルを出力する
                String fdsWriteFilePath = Path.Combine(fdsDir, fdsFileName);
                fdsWriteFilePath += ".fds";
                // The FDS is written last, after every Dat file. The shared base name is what lets
                // importFile find the whole set again.
                try
                {
                    // バイトに変換
                    byte[] byteFds = commData.FDS.ToBinary();
                    bool bSts = FileUtil.writeByteToSDFileFormat(fdsWriteFilePath, byteFds);
                    if (bSts)
                    {
                        result.setSuccess();
                    }
                    else
                    {
                        logStr = String.Format("{0}{1}{2}{3}",
                                    "FileUtil.writeByteToFile()/bSts==false ",
                                    "tempFdsFile=", fdsWriteFilePath, Environment.NewLine);
                        result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_FDS_SAVE, logStr);
                        return;
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                                "FileUtil.writeByteToFile()/Exception ",
                                "tempFdsFile=", fdsWriteFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_FDS_SAVE, logStr);
                    return;
                }
            }
            catch (Exception exc)
            {
                // Reached by exceptions that no inner handler catches, such as a non-format
                // exception from AppFileToComm. This log text carries no path.
                logStr = String.Format("{0}{1}",
                      "Dat/Exception()/Exception ",
                      Environment.NewLine);
                logStr += exc.ToString();
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
            }
        }

        /// <summary>
        /// アプリケーション単独データをdatファイル(※)へ変換してローカルに保存する
        /// (※)datファイルにはDat+Fdsの場合がある
        /// </summary>
        /// <param name="datFilePath">保存するdatファイルのパス</param>
        internal static void exportTable(TABLE table, string datFilePath, ref EcrError result)
        {
            // Same pipeline as exportFile, but the TABLE is converted with
            // TableDataMgr.ConvAppToComm. A table is written as a single .sda file plus the FDS:
            // only DAT[0] is saved, whatever the length of the array.
            String logStr;

            String fdsDir = Path.GetDirectoryName(datFilePath);
            String fdsFileName = Path.GetFileNameWithoutExtension(datFilePath);
            try
            {
                // 集中型データに変換
                CommData commData = null;
                try
                {
                    commData = TableDataMgr.ConvAppToComm(table);
                }
                catch (Format.EcrFormatException exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                          "TableDataMgr.ConvAppToComm()/EcrFormatException ", "datFilePath=",
                          datFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_TABLE_TO_COMMDATA, logStr);
                    return;
                }
                if (commData == null)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                      "TableDataMgr.ConvAppToComm()/commData == null ", "datFilePath=",
                      datFilePath, Environment.NewLine);
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_TABLE_TO_COMMDATA, logStr);
                    return;
                }
                int datCt = commData.DAT.Count<Dat>();

                // datファイルを出力する
                String datWriteFilePath = "";
                try
                {
                    // An empty DAT array makes the DAT[0] access below throw
                    // IndexOutOfRangeException. The catch below records that as
                    // ERR_CONVERT_COMMDATA_TO_DAT_SAVE.
                    String extension = "sda";
                    datWriteFilePath = Path.Combine(fdsDir, fdsFileName);
                    datWriteFilePath += "." + extension;
                    // バイトに変換
                    byte[] byteDat = commData.DAT[0].ToBinary();
                    bool bSts = FileUtil.writeByteToSDFileFormat(datWriteFilePath, byteDat);
                    if (bSts == false)
                    {
                        logStr = String.Format("{0}{1}{2}{3}",
                                    "FileUtil.writeByteToFile()/bSts==false ",
                                    "tempDatFile=", datWriteFilePath, Environment.NewLine);
                        result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
                        return;
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                                "FileUtil.writeByteToFile()/Exception ",
                                "tempDatFile=", datWriteFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
                    return;
                }

                // fdsファイルを出力する
                String fdsWriteFilePath = Path.Combine(fdsDir, fdsFileName);
                fdsWriteFilePath += ".fds";
                try
                {
                    // バイトに変換
                    byte[] byteFds = commData.FDS.ToBinary();
                    bool bSts = FileUtil.writeByteToSDFileFormat(fdsWriteFilePath, byteFds);
                    // Unlike exportFile, the false branch does not return. The method still ends
                    // there, because no statement follows the outer try.
                    if (bSts)
                    {
                        result.setSuccess();
                    }
                    else
                    {
                        logStr = String.Format("{0}{1}{2}{3}",
                                    "FileUtil.writeByteToFile()/bSts==false ",
                                    "tempFdsFile=", fdsWriteFilePath, Environment.NewLine);
                        result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_FDS_SAVE, logStr);
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                                "FileUtil.writeByteToFile()/Exception ",
                                "tempFdsFile=", fdsWriteFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_FDS_SAVE, logStr);
                    return;
                }
            }
            catch (Exception exc)
            {
                logStr = String.Format("{0}{1}",
                      "Dat/Exception()/Exception ",
                      Environment.NewLine);
                logStr += exc.ToString();
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_DAT_SAVE, logStr);
            }
        }

        /// <summary>
        /// datファイル(※)をアプリケーション単独ファイルへ変換してローカルに保存する
        /// (※)datファイルにはDat+Fdsの場合がある
        /// </summary>
        /// <param name="datFilePath">datファイル(Dat+fdsファイル)パス</param>
        internal static FILE importFile(string datFilePath, ref EcrError result)
        {
            // Reads back a set written by exportFile. datFilePath must be the base path without an
            // extension, because '.fds', '.sda' and '.NNN' are appended to it directly. D:\A\SHOP
            // finds D:\A\SHOP.fds, while D:\A\SHOP.dat would look for D:\A\SHOP.dat.fds. Error
            // paths return file while it is still null.
            FILE file = null;
            String logStr;

            String fdsDir = Path.GetDirectoryName(datFilePath);
            String fdsFileName = Path.GetFileNameWithoutExtension(datFilePath);
            // Both the FDS and the block-1 .sda file must exist before anything is read. A missing
            // file of either kind is recorded as ERR_CONVERT_FDS_TO_BINARY and returns null.
            String fdsFilePath = datFilePath + ".fds";

            // fdsファイルが存在しなければエラー
            if (!File.Exists(fdsFilePath))
            {
                logStr = String.Format("{0}{1}{2}",
                    "Not found FDS file  ",
                    "fdsFilePath=", fdsFilePath);
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                return null;
            }
            String datFilePathSda = datFilePath + ".sda";
            if (!File.Exists(datFilePathSda))
            {
                logStr = String.Format("{0}{1}{2}",
                    "Not found FDS file  ",
                    "fdsFilePath=", fdsFilePath);
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                return null;
            }

            try
            {

                // fds読み出す
                byte[] byteFds;
                Fds fds;
                try
                {
                    byteFds = FileUtil.readSDFileFormatToByte(fdsFilePath);
                    if (byteFds == null)
                    {
                        logStr = String.Format("{0}{1}{2}{3}",
                            "FileUtil.readFileToByte()/byteFds = null ",
                            "fdsFilePath=", fdsFilePath, Environment.NewLine);
                        result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                        Logger.WriteDebug(logStr);
                        return file;
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                        "FileUtil.readFileToByte()/Exception ",
                        "fdsFilePath=", fdsFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                    Logger.WriteDebug(logStr);
                    return file;
                }
                // The FDS is parsed before any Dat file, because its MaxBlockNo and record size
                // decide how the Dat files are read.
                try
                {
                    fds = Fds.Create(byteFds);
                }
                catch (Format.EcrFormatException exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                      "Fds.Create()/EcrFormatException ", "fdsFilePath=",
                      fdsFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDSBINARY_TO_COMMDATA_CREATE, logStr);
                    return file;
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                      "Fds.Create()/EcrFormatException ", "fdsFilePath=",
                      fdsFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDSBINARY_TO_COMMDATA_CREATE, logStr);
                    return file;
                }

                // datファイルを読み出す
                Dat dat;
                byte[] byteDat;
                String datReadFilePath = "";
                // One record size from the FDS is passed to Dat.Create for every block.
                int recordSize = fds.GetFileRecordSize();
                byte datCt = 0;
                Dat[] datArr;
                try
                {
                    // datArr is sized for the largest possible block count. Blocks that are found
                    // are packed from index 0, and datCt counts them. For example, MaxBlockNo 3
                    // with SHOP.sda and SHOP.003 present fills the array with block 1 and block 3,
                    // leaves the last slot null and ends with datCt at 2.
                    datArr = new Dat[fds.MaxBlockNo];
                    for (int i = 0; i < fds.MaxBlockNo; ++i)
                    {
                        datArr[i] = null;
                    }

                    // Block numbers run from 1 to MaxBlockNo inclusive and map to extensions the
                    // same way exportFile builds them: 1 is '.sda' and 5 is '.005'.
                    for (int blockNo = 1; blockNo <= fds.MaxBlockNo; ++blockNo)
                    {
                        datReadFilePath = datFilePath;
                        if (blockNo == 1)
                        {
                            datReadFilePath += ".sda";
                        }
                        else
                        {
                            datReadFilePath += "." + string.Format("{0:D3}", blockNo);
                        }

                        // A missing block file is skipped without an error. The .sda file was
                        // already checked above, so only block 2 and later can be missing here.
                        if (File.Exists(datReadFilePath))
                        {
                            byteDat = FileUtil.readSDFileFormatToByte(datReadFilePath);
                            if (byteDat == null)
                            {
                                logStr = String.Format("{0}{1}{2}{3}",
                                      "FileUtil.readFileToByte()/byteDat == null ", "datReadFilePath=",
                                      datReadFilePath, Environment.NewLine);
                                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DAT_TO_BINARY, logStr);
                                return file;
                            }
                            try
                            {
                                // The block number passed in is the same one the file extension
                                // was built from, so each Dat keeps its real number even when
                                // earlier blocks were missing.
                                dat = Dat.Create(byteDat, recordSize, (byte)blockNo);
                            }
                            catch (Format.EcrFormatException exc)
                            {
                                logStr = String.Format("{0}{1}{2}{3}",
                                    "Dat.Create()/EcrFormatException ", "datReadFilePath=",
                                    datReadFilePath, Environment.NewLine);
                                logStr += string.Format("record_size={0:D}, blockNo={1:D}{2}",
                                    recordSize, blockNo, Environment.NewLine);
                                logStr += exc.ToString();
                                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE, logStr);
                                return file;
                            }
                            catch (Exception exc)
                            {
                                logStr = String.Format("{0}{1}{2}{3}",
                                    "Dat.Create()/Exception ", "datReadFilePath=",
                                    datReadFilePath, Environment.NewLine);
                                logStr += string.Format("record_size={0:D}, blockNo={1:D}{2}",
                                    recordSize, blockNo, Environment.NewLine);
                                logStr += exc.ToString();
                                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE, logStr);
                                return file;
                            }

                            // datCt increases only for blocks actually read, which keeps datArr
                            // packed with no gaps before index datCt.
                            datArr[datCt++] = dat;
                        }
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                            "Dat/Exception ", "datReadFilePath=",
                            datReadFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE, logStr);
                    return file;
                }

                CommData commData;
                try
                {
                    // Only the datCt filled entries are copied, so CommData.DAT has no null slots.
                    // In the example above it holds two Dats.
                    commData = new CommData();
                    commData.FDS = fds;
                    commData.DAT = new Dat[datCt];
                    for (int i = 0; i < datCt; ++i)
                    {
                        commData.DAT[i] = datArr[i];
                    }
                    file = FileDataMgr.CommToAppFile(commData);
                    // If CommToAppFile returns null without throwing, result is left as it was and
                    // null is returned. Callers should therefore test the return value as well as
                    // result.
                    if (file != null)
                    {
                        result.setSuccess();
                    }
                }
                catch (Format.EcrFormatException exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                        "FileDataMgr.CommToAppFile()/EcrFormatException ",
                        "datReadFilePath=", datReadFilePath,
                        Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_FILE, logStr);
                    return file;
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                        "FileDataMgr.CommToAppFile()/Exception ",
                        "datReadFilePath=", datReadFilePath,
                        Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_FILE, logStr);
                    return file;
                }
            }
            catch (Exception exc)
            {
                // Catches anything the stage handlers do not, and records it as
                // ERR_CONVERT_DAT_TO_FILE_UNKNOWN.
                logStr = String.Format("{0}{1}{2}{3}",
                      "datfileToApplicationFile()/Exception ", "datFilePath=", datFilePath,
                      Environment.NewLine);
                logStr += exc.ToString();
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DAT_TO_FILE_UNKNOWN, logStr);
            }
            return file;
        }

        /// <summary>
        /// datファイル(※)をアプリケーション単独ファイルへ変換してローカルに保存する
        /// (※)datファイルにはDat+Fdsの場合がある
        /// </summary>
        /// <param name="datFilePath">datファイル(Dat+fdsファイル)パス</param>
        internal static TABLE importTable(string datFilePath, ref EcrError result)
        {
            // Table counterpart of importFile. It uses the same base-path rule, but reads only the
            // FDS and a single .sda file, then converts them with TableDataMgr.ConvCommToApp.
            TABLE table = null;
            String logStr;

            String fdsDir = Path.GetDirectoryName(datFilePath);
            String fdsFileName = Path.GetFileNameWithoutExtension(datFilePath);
            // Only the FDS is checked up front. Unlike importFile, a missing .sda file is not
            // reported as an error at this point.
            String fdsFilePath = datFilePath + ".fds";

            // fdsファイルが存在しなければエラー
            if (!File.Exists(fdsFilePath))
            {
                logStr = String.Format("{0}{1}{2}",
                    "Not found FDS file  ",
                    "fdsFilePath=", fdsFilePath);
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                return null;
            }

            try
            {
                // fds読み出す
                byte[] byteFds;
                Fds fds;
                try
                {
                    byteFds = FileUtil.readSDFileFormatToByte(fdsFilePath);
                    if (byteFds == null)
                    {
                        logStr = String.Format("{0}{1}{2}{3}",
                            "FileUtil.readFileToByte()/byteFds = null ",
                            "fdsFilePath=", fdsFilePath, Environment.NewLine);
                        result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                        Logger.WriteDebug(logStr);
                        return table;
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                        "FileUtil.readFileToByte()/Exception ",
                        "fdsFilePath=", fdsFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDS_TO_BINARY, logStr);
                    Logger.WriteDebug(logStr);
                    return table;
                }
                try
                {
                    fds = Fds.Create(byteFds);
                }
                catch (Format.EcrFormatException exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                      "Fds.Create()/EcrFormatException ", "fdsFilePath=",
                      fdsFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDSBINARY_TO_COMMDATA_CREATE, logStr);
                    return table;
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                      "Fds.Create()/EcrFormatException ", "fdsFilePath=",
                      fdsFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_FDSBINARY_TO_COMMDATA_CREATE, logStr);
                    return table;
                }

                // datファイルを読み出す
                Dat dat = null;
                byte[] byteDat;
                String datReadFilePath = "";
                // The record size passed to Dat.Create is the full length of the .sda data, not a
                // value taken from the FDS, and the block number is fixed at 1.
                int recordSize = -1;
                byte blockNo = 1;
                try
                {
                    datReadFilePath = datFilePath;
                    datReadFilePath += ".sda";

                    // When the .sda file is absent this block is skipped and dat stays null.
                    if (File.Exists(datReadFilePath))
                    {
                        byteDat = FileUtil.readSDFileFormatToByte(datReadFilePath);
                        if (byteDat == null)
                        {
                            logStr = String.Format("{0}{1}{2}{3}",
                                  "FileUtil.readFileToByte()/byteDat == null ", "datReadFilePath=",
                                  datReadFilePath, Environment.NewLine);
                            result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DAT_TO_BINARY, logStr);
                            return table;
                        }
                        try
                        {
                            recordSize = byteDat.Length;
                            dat = Dat.Create(byteDat, recordSize, blockNo);
                        }
                        catch (Format.EcrFormatException exc)
                        {
                            logStr = String.Format("{0}{1}{2}{3}",
                                "Dat.Create()/EcrFormatException ", "datReadFilePath=",
                                datReadFilePath, Environment.NewLine);
                            logStr += string.Format("record_size={0:D}, blockNo={1:D}{2}",
                                recordSize, blockNo, Environment.NewLine);
                            logStr += exc.ToString();
                            result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE, logStr);
                            return table;
                        }
                        catch (Exception exc)
                        {
                            logStr = String.Format("{0}{1}{2}{3}",
                                "Dat.Create()/Exception ", "datReadFilePath=",
                                datReadFilePath, Environment.NewLine);
                            logStr += string.Format("record_size={0:D}, blockNo={1:D}{2}",
                                recordSize, blockNo, Environment.NewLine);
                            logStr += exc.ToString();
                            result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE, logStr);
                            return table;
                        }
                    }
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                            "Dat/Exception ", "datReadFilePath=",
                            datReadFilePath, Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE, logStr);
                    return table;
                }

                // DAT always has exactly one slot here, holding the Dat that was read, or null
                // when the .sda file was absent.
                CommData commData = new CommData();
                commData.FDS = fds;
                commData.DAT = new Dat[1];
                commData.DAT[0] = dat;
                try
                {
                    table = TableDataMgr.ConvCommToApp(commData);
                    // As in importFile, a null table without an exception leaves result unchanged
                    // and returns null.
                    if (table != null)
                    {
                        result.setSuccess();
                    }
                }
                catch (Format.EcrFormatException exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                        "TableDataMgr.ConvCommToApp()/EcrFormatException ",
                        "datReadFilePath=", datReadFilePath,
                        Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_TABLE, logStr);
                    return table;
                }
                catch (Exception exc)
                {
                    logStr = String.Format("{0}{1}{2}{3}",
                        "TableDataMgr.ConvCommToApp()/EcrFormatException ",
                        "datReadFilePath=", datReadFilePath,
                        Environment.NewLine);
                    logStr += exc.ToString();
                    result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_COMMDATA_TO_TABLE, logStr);
                    return table;
                }
            }
            catch (Exception exc)
            {
                // Anything not caught by the stage handlers is recorded as
                // ERR_CONVERT_DAT_TO_TABLE_UNKNOWN.
                logStr = String.Format("{0}{1}{2}{3}",
                      "datfileToApplicationTable()/Exception ", "datFilePath=", datFilePath,
                      Environment.NewLine);
                logStr += exc.ToString();
                result.setError(EcrError.ErrorSource.convert, DEF_ECR_ERROR.ERR_CONVERT_DAT_TO_TABLE_UNKNOWN, logStr);
            }
            return table;
        }

        // 部門トランス変換
        internal static int DeptTransPut(string DeptFileName, string TranFileName, string DeptTranFileName, ref ArrayList DeptTransList)
        {
            // Builds DeptTransList from two CSV files: every department row, then the subtotal and
            // tax rows of the transaction file, each as an array of four strings. Returns 0 on
            // success, 1 when DeptTranFileName already exists, or CsvFileGet's -1 when a CSV can't
            // be read. DeptTranFileName is only tested here, not written. Application.DoEvents
            // between steps lets the UI process pending messages.
            ArrayList DeptList = new ArrayList();
            ArrayList TransList = new ArrayList();
            StringBuilder sb = new StringBuilder();
            string[] csvData = new string[10];
            string WKStr;
            int ptr = 0;
            int Sts = 0;
            Application.DoEvents();

            // The caller's DeptTransList is cleared before any early return, so it comes back
            // empty with every nonzero result.
            DeptList.Clear();
            TransList.Clear();
            DeptTransList.Clear();

            // 出力ファイルがすでに在ったら終了
            if (File.Exists(DeptTranFileName) == true)
            {
                // 終了
                return 1;
            }
            // 部門ファイルをリストに取り込む
            Sts = CsvFileGet(DeptFileName, ref DeptList);
            if (Sts != 0)
            {
                return Sts;
            }

            Application.DoEvents();
            // トランスファイルをリストに取り込む
            Sts = CsvFileGet(TranFileName, ref TransList);
            if (Sts != 0)
            {
                return Sts;
            }
            Application.DoEvents();
            //リスト作成
            DeptTransList.Clear();
            // 部門
            for (int i = 1; i < DeptList.Count; i++) // カラム名は不要なので[0]から開始しない
            {
                string[] csvMake = new string[4];
                // Each row is the string array that CsvFileGet produced. Indexes 0 to 4 are read,
                // so every department row needs at least five fields; a shorter row throws
                // IndexOutOfRangeException out of this method. The output row holds columns 0, 1,
                // 2 and 3 in their original order.
                csvData = (string[])DeptList[i];
                // 0 :部門番号
                // 1 :部門 
                // 2 :帳票出力文字
                // 3 :単価
                // 4 :帳票印字フラグ
                csvMake[0] = csvData[0];
                csvMake[1] = csvData[1];
                WKStr = csvData[4];
                if (WKStr == "+")
                {
                    WKStr = "";
                }
                csvMake[2] = csvData[2];
                csvMake[3] = csvData[3];
                DeptTransList.Add(csvMake);
            }
            Application.DoEvents();
            //トランス
            ptr = 1;
            // Transaction entries are numbered by ptr starting at 1, separately from the
            // department numbers. ptr increases only for rows that are kept, and row 0 is skipped
            // as the header.
            for (int i = 1; i < TransList.Count; i++)
            {
                csvData = (string[])TransList[i];
                string[] csvMake = new string[4];
                // Column 0 must match one of these names exactly, including case and spaces; any
                // other row is dropped. For example, rows 'SBTL (-)', 'CASH' and 'TAX1' give
                // ['1','SBTL (-)',col2,col3] and ['2','TAX1','1',col3].
                switch (csvData[0])
                {
                    case "SBTL (-)":
                    case "SBTL %1":
                    case "SBTL %2":
                        csvMake[0] = ptr.ToString();
                        csvMake[1] = csvData[0];
                        csvMake[2] = csvData[2];
                        csvMake[3] = csvData[3];
                        DeptTransList.Add(csvMake);
                        ptr++;
                        break;
                    case "TAX1":
                    case "TAX2":
                    case "TAX3":
                    case "TAX4":
                    case "M-TAX":
                    case "TAX MANUAL":
                        csvMake[0] = ptr.ToString();
                        csvMake[1] = csvData[0];
                        // Tax rows get the fixed value "1" in the third column instead of the
                        // CSV's column 2.
                        csvMake[2] = "1";
                        csvMake[3] = csvData[3];
                        DeptTransList.Add(csvMake);
                        ptr++;
                        break;
                    default:
                        break;
                }
            }
            Application.DoEvents();
            return 0;
        }

        // CSVファイルをリストに取り込む
        internal static int CsvFileGet(string FileName, ref ArrayList CsvList)
        {
            // Adds one string array per line to CsvList, header line included. The file is decoded
            // with Encoding.Default. Returns 0 on success or -1 on an IOException.
            string iBuffer = "";
            string[] strRet;
            string strSp = ",";
            char[] sp = strSp.ToCharArray();
            // CsvList is cleared first. After a failure partway through the file it holds the
            // lines read before the failure.
            CsvList.Clear();
            try
            {
                StreamReader cFile = new StreamReader(FileName, Encoding.Default);
                while (cFile.Peek() >= 0)
                {
                    iBuffer = cFile.ReadLine();
                    // Quotes are deleted, not parsed, and the line is then split on every comma. A
                    // quoted field that contains a comma therefore splits: '"A,B",1' becomes
                    // ['A','B','1'].
                    iBuffer = iBuffer.Replace("\"", "");
                    strRet = iBuffer.Split(sp);
                    CsvList.Add(strRet);
                }
                cFile.Close();
            }
            catch (IOException)
            {
                // Only IOException is caught. That includes FileNotFoundException and
                // DirectoryNotFoundException, so a missing file returns -1. Other exceptions, such
                // as UnauthorizedAccessException, reach the caller.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// QuickBooks対象ディレクトリのすべてのフォルダを取得
        /// </summary>
        internal static List<string> getQuickBooksFolderList(string QuickBooksPath)
        {
            // Returns full paths of subfolders of the given root that pass the user-folder name
            // rules, whose first six characters equal today's date as yyMMdd, and that contain
            // both IMPORT_FILE_DEPTCSV and IMPORT_FILE_TRANSCSV.
            List<string> ret = new List<string>();
            string strToday;
            // The date is read once, before the scan, so every folder is compared against the same
            // day even if the clock passes midnight during the loop.
            strToday = DateTime.Now.ToString("yyMMdd");
            try
            {
                bool isExistDept, isExistTran;
                string filePath;
                // フォルダのみ取得
                string[] subUserFolderPath = Directory.GetDirectories(QuickBooksPath);

                for (int i = 0; i < subUserFolderPath.Length; ++i)
                {
                    // フォルダかどうかチェック
                    if (Directory.Exists(subUserFolderPath[i]))
                    {
                        string path = Path.GetFileName(subUserFolderPath[i]);
                        // 文字数チェック (8文字を超えていたら駄目)
                        if (path.Length > SDCardConstants.MAX_FOLDER_NAME_LENGTH)
                        {
                            Logger.WriteDebug("getUserFolderList() 除外フォルダ(長さ)：" + path);
                            continue;
                        }
                        // ユーザフォルダ名チェック
                        if (!isCheckString(path))
                        {
                            Logger.WriteDebug("getUserFolderList() 除外フォルダ(文字)：" + path);
                            continue;
                        }
                        // 当日のフォルダのみ
                        if (path.Length >= 6 && strToday.CompareTo(path.Substring(0, 6)) == 0)
                        {
                            // Reached only for names of at least six characters whose first six
                            // match today. The length test comes first so that Substring cannot
                            // throw. Any suffix after those six characters is allowed within
                            // MAX_FOLDER_NAME_LENGTH. The folder is kept only if both CSV files
                            // are present.
                            filePath = subUserFolderPath[i] + Path.DirectorySeparatorChar;
                            isExistDept = File.Exists(filePath + SDCardConstants.IMPORT_FILE_DEPTCSV);
                            isExistTran = File.Exists(filePath + SDCardConstants.IMPORT_FILE_TRANSCSV);
                            if (isExistDept == true)
                            {
                                if (isExistTran == true)
                                {
                                    // データが有りだったら
                                    ret.Add(subUserFolderPath[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        Logger.WriteDebug("getUserFolderList() 除外フォルダ(ファイル)：" + subUserFolderPath[i]);
                    }

                }
            }
            catch
            {
                // An exception returns an empty list and drops any folders already found.
                Logger.WriteDebug("getUserFolderList() Exception");
                return new List<string>();
            }
            return ret;
        }

        /// <summary>
        /// QuickBooksルートフォルダーを取得する
        /// </summary>
        /// <param name="QuickBooksPath">QuickBooksルートフォルダー</param>
        /// <returns></returns>
        internal static string getQuickBooksFolder(string QuickBooksPath)
        {
            // Returns the folder to import from, with a trailing separator, or "" when none
            // qualifies. There are two tries, and both need both CSV files: first the folder named
            // in the IMPORT_FILE_SRECORD file, then the last qualifying subfolder in sorted order.
            List<string> ret = new List<string>();
            try
            {
                bool isExistDept, isExistTran;
                // Paths are built by plain string concatenation, so QuickBooksPath must already
                // end with a directory separator.
                string filePath = QuickBooksPath + SDCardConstants.IMPORT_FILE_SRECORD;
                StreamReader cFile;
                string strTmp;

                if (File.Exists(filePath) == true)
                {
                    // The whole file content, decoded as Shift_JIS, is used as the folder name. A
                    // trailing line break in the file becomes part of the path, and the CSV
                    // existence checks then fail.
                    cFile = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"));
                    strTmp = cFile.ReadToEnd();
                    cFile.Close();
                    filePath = QuickBooksPath + strTmp + Path.DirectorySeparatorChar;
                    isExistDept = File.Exists(filePath + SDCardConstants.IMPORT_FILE_DEPTCSV);
                    isExistTran = File.Exists(filePath + SDCardConstants.IMPORT_FILE_TRANSCSV);
                    if (isExistDept == true)
                    {
                        if (isExistTran == true)
                        {
                            // A recorded folder that has both CSV files is returned at once, and
                            // the directory scan below is skipped.
                            return filePath;
                        }
                    }
                }

                // フォルダのみ取得
                string[] subUserFolderPath = Directory.GetDirectories(QuickBooksPath);

                // Fallback scan using the same name filters as getUserFolderList. It also runs
                // when the recorded folder exists but lacks one of the CSV files.
                for (int i = 0; i < subUserFolderPath.Length; ++i)
                {
                    // フォルダかどうかチェック
                    if (Directory.Exists(subUserFolderPath[i]))
                    {
                        string path = Path.GetFileName(subUserFolderPath[i]);
                        // 文字数チェック (8文字を超えていたら駄目)
                        if (path.Length > SDCardConstants.MAX_FOLDER_NAME_LENGTH)
                        {
                            Logger.WriteDebug("getQuickBooksFolder() 除外フォルダ(長さ)：" + path);
                            continue;
                        }
                        // ユーザフォルダ名チェック
                        if (!isCheckString(path))
                        {
                            Logger.WriteDebug("getQuickBooksFolder() 除外フォルダ(文字)：" + path);
                            continue;
                        }
                        ret.Add(subUserFolderPath[i]);
                    }
                    else
                    {
                        Logger.WriteDebug("getQuickBooksFolder() 除外フォルダ(ファイル)：" + subUserFolderPath[i]);
                    }

                }
                // With no candidate folders the method returns "" before ret is indexed.
                if (ret.Count == 0) return "";

                // List.Sort uses the default string comparer. For folders named by a leading
                // yyMMdd, the later day sorts last. Only that last entry is checked, so if it
                // lacks a CSV file the result is "", even when an earlier folder would qualify.
                ret.Sort();
                filePath = ret[ret.Count - 1] + Path.DirectorySeparatorChar;
                isExistDept = File.Exists(filePath + SDCardConstants.IMPORT_FILE_DEPTCSV);
                isExistTran = File.Exists(filePath + SDCardConstants.IMPORT_FILE_TRANSCSV);
                if (isExistDept == true)
                {
                    if (isExistTran == true)
                    {
                        return filePath;
                    }
                }
            }
            catch
            {
                // An exception returns "", the same value used for "no folder found".
                Logger.WriteDebug("getUserFolderList() Exception");
                return "";
            }
            return "";
        }
    }
}
