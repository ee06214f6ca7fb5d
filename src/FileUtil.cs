/*
 * Moves byte arrays to and from files in two encodings. writeByteToFile and readFileToByte form a
 * pair that stores each byte as two uppercase hex characters. writeByteToSDFileFormat and
 * readSDFileFormatToByte write and read the bytes unchanged, and readTextFileToByte returns a
 * file's raw bytes without hex decoding. Write failures come back as false instead of an
 * exception. readFileToByte and readTextFileToByte return null for a missing file, while
 * readSDFileFormatToByte lets the stream's exception propagate.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;



namespace EcrDataCtrl {
	public class FileUtil
  {
    #region 定数
    /// <summary>
    /// 拡張子の定数値群
    /// </summary>
    public const string FILE_EXT_XML = "xml";
    public const string FILE_EXT_DAT = "dat";
    public const string FILE_EXT_FDS = "fds";
    public const string FILE_EXT_SDA = "sda";
    /// <summary>
    /// Extensions are kept without the dot and joined with this, e.g. FILE_DOT + FILE_EXT_DAT gives
    /// ".dat".
    /// </summary>
    public const string FILE_DOT = ".";
    #endregion

    #region 公開メソッド
    
    /// <summary>
    /// 指定されたバイナリ群をファイルに書き込む。
    /// </summary>
    /// <param name="filePath">書き込み先のパス</param>
    /// <param name="byteData">バイナリ</param>
    /// <returns>書込の結果　true:成功 false:失敗</returns>
    public static bool writeByteToFile(string filePath, byte[] byteData)
    {
      bool result = true;

      if (byteData.Count() > Int32.MaxValue)
      {
        return false;
      }


      try
      {

        // Each byte becomes two uppercase hex digits, so { 0x0A, 0xFF } is written as the text
        // "0AFF", twice the byte count in characters.
        StringBuilder hexBuilder = new StringBuilder();

        for (long i = 0; i < byteData.Count(); i++)
        {
          hexBuilder.Append
          (byteData[i].ToString("X2"));
        }
        File.WriteAllText(filePath, hexBuilder.ToString());
      }
      catch
      {
        // Any exception from building or writing the text, such as an invalid path or denied
        // access, is reported only as false.
        result = false;
      }
      return result;
    }

    /// <summary>
    /// 指定されたパスのファイルを読込んで、バイナリにする。
    /// </summary>
    /// <param name="filePath">読込対象ファイル</param>
    /// <returns></returns>
    public static byte[] readFileToByte(string filePath)
    {
      int readByteCount = 0;
      int readLength = 0;

      byte[] byteBuf = new byte[2048];
      byte[] hexPair = new byte[2];
      byte[] toBytes = null;

      FileInfo fi = new FileInfo(filePath);

      // When the file does not exist, toBytes stays null and null is returned.
      if (fi.Exists)
      {
        long fileLength = fi.Length;
        // Two characters of hex text encode one byte, so a 4-character file holding "0AFF" yields
        // a 2-byte array.
        toBytes = new byte[fileLength / 2];

        ASCIIEncoding ascii = new ASCIIEncoding();
        using (FileStream fs = fi.OpenRead())
        {
          long writeIndex = 0;
          while (readByteCount < fileLength)
          {
            readLength = fs.Read(byteBuf, 0, 2048);

            if (readLength <= 0)
            {
              break;
            }
            for (int j = 0; j < readLength; j += 2)
            {
              hexPair[0] = byteBuf[j];
              hexPair[1] = byteBuf[j + 1];


              // Each character pair is decoded as ASCII and parsed as hexadecimal, e.g. "FF" gives
              // 255; a pair that is not hex makes byte.Parse throw, and nothing here catches it.
              string str = ascii.GetString(hexPair);

              toBytes[writeIndex++] = byte.Parse
                  (str, System.Globalization.NumberStyles.HexNumber);
            }
            readByteCount += readLength;
          }
          fs.Close();
        }
      }
      return toBytes;
    }

    /// <summary>
    /// 指定されたパスファイルを読込んで、バイナリにする。
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    /// <returns>読み込んだバイト配列</returns>
    public static byte[] readTextFileToByte(string filePath)
    {
      int readByteCount = 0;
      int readLength = 0;

      byte[] byteBuf = new byte[2048];
      byte[] toBytes = null;

      FileInfo fi = new FileInfo(filePath);

      if (fi.Exists)
      {
        long fileLength = fi.Length;
        // The array is sized from the file length up front and filled in 2048-byte chunks in file
        // order.
        toBytes = new byte[fileLength];

        using (FileStream fs = fi.OpenRead())
        {
          long writeIndex = 0;
          while (readByteCount < fileLength)
          {
            readLength = fs.Read(byteBuf, 0, 2048);

            if (readLength <= 0)
            {
              break;
            }
            for (int j = 0; j < readLength; j++)
            {
              toBytes[writeIndex++] = byteBuf[j];
            }
            readByteCount += readLength;
          }
          fs.Close();
        }
      }
      return toBytes;
    }

    /// <summary>
    /// fds,sda 専用のファイル書出し処理
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="byteData"></param>
    /// <returns></returns>
    public static bool writeByteToSDFileFormat(string filePath, byte[] byteData)
    {
      bool result = true;

      if (byteData.Count() > Int32.MaxValue)
      {
        return false;
      }

      try
      {
        // FileMode.Create replaces any existing file, and the bytes are written as they are,
        // unlike the hex text of writeByteToFile.
        using (FileStream fs = new FileStream(filePath, FileMode.Create))
        {
          fs.Write(byteData, 0, byteData.Length);
        }

      }
      catch
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// 指定された fds, sda のパスのファイルを読込んで、バイナリにする。
    /// </summary>
    /// <param name="filePath">指定された fds, sda のパス</param>
    /// <returns></returns>
    public static byte[] readSDFileFormatToByte(string filePath)
    {
      byte[] data;
      // FileMode.Open throws if the file is missing; the whole file is read into an array sized to
      // the stream length.
      using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
      {
        data = new byte[fs.Length];
        fs.Read(data, 0, data.Length);
      }
      return data;
    }
    #endregion
  }
}
