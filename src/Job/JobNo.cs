/*
 * Byte codes that name each job, covering download, upload, the RJE modes, whole-RAM transfers,
 * power-off, echo back and status inquiry.
 */
namespace EcrDataCtrl.Job
{
  // ジョブ名の指定番号
  internal static class JobNo{
    internal const byte DOWNLOAD = 0x10;
    internal const byte UPLOAD = 0x20;
    internal const byte RJE_SRVMODE = 0x30;
    internal const byte RJE_PGMMODE = 0x31;
    /// <summary>
    /// The X/Z reset job has an ordinary code, 0x32, and a compulsive code, 0x3F.
    /// </summary>
    internal const byte RJE_XZMODE = 0x32;
    internal const byte RJE_XZMODE_COMPULSIVE = 0x3F;
    internal const byte ALLRAM_DOWNLOAD = 0x40;
    internal const byte ALLRAM_UPLOAD = 0x50;
    internal const byte UPLOAD_OF_SDDATA = 0x70;
    internal const byte FDS_UPLOAD = 0x90;
    internal const byte ER_OFF = 0x91;
    internal const byte ECHO_BACK = 0x93;
    internal const byte STATUS_INQUIRY = 0x99;
  }

}
