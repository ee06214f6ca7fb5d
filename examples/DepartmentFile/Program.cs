/*
 * Builds a department file on the PC, sends it to the register over USB, reads it back, saves the
 * result as XML in a temp folder and prints each uploaded record. Every step returns an EcrError,
 * and the first one that is not a success is printed and ends the run with exit code 1, while 0
 * means all three steps passed.
 */
using System;
using System.IO;
using EcrDataCtrl;
using EcrDataCtrl.Communication;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using Ecr = EcrDataCtrl.EcrDataCtrl;

namespace DepartmentFile
{
    /// <summary>
    /// A calling program's part: two departments to the register and back, saved as XML.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            Ecr ecr = new Ecr();
            ecr.initCommunicationSetting(new CommunicationUsbSetting());
            string work = Path.Combine(Path.GetTempPath(), "ecr-example");
            // CreateDirectory does nothing when the folder already exists, so reruns reuse the
            // same working folder.
            Directory.CreateDirectory(work);

            // the department file: one block, two records, fields 1 (code), 3 (price) and 4 (text)
            FILE dept = Ecr.createEcrFile(0x01, 1, 2, new byte[] { 1, 3, 4 });
            string[] names = { "BREAD", "MILK" };
            // For i = 0 and 1 this sets codes 1 and 2, prices 125 and 250, and the names BREAD and
            // MILK.
            for (int i = 0; i < 2; i++)
            {
                R_Depatment rec = (R_Depatment)dept.Block[0].Record[i];
                rec.dept_code.Value = (byte)(i + 1);
                rec.price.price.Value = (uint)(125 * (i + 1));
                rec.text.name.Value = names[i];
            }

            EcrError err;
            ecr.ecrFileDownload(dept, work, out err);
            if (!err.isSuccess()) { Console.WriteLine(err); return 1; }

            // Asks for file 0x01, the same number passed to createEcrFile, through the same
            // working folder.
            FILE back = ecr.ecrFileUpload(0x01, null, work, out err);
            if (!err.isSuccess()) { Console.WriteLine(err); return 1; }

            err = Ecr.saveXmlFile(back, Path.Combine(work, "dept.xml"));
            if (!err.isSuccess()) { Console.WriteLine(err); return 1; }

            foreach (R_Depatment_2 rec in back.Block[0].Record)
            {
                Console.WriteLine("dept {0}: {1} {2}", rec.dept_code.Value, rec.text.name.Value.TrimEnd(), rec.price.price.Value);
            }
            Console.WriteLine("saved {0}", Path.Combine(work, "dept.xml"));
            return 0;
        }
    }
}
