/*
 * Converts ECR data between XML documents, in-memory FILE and TABLE objects, and binary sets of
 * one .fds file plus block files named .dat, .002, .003 and so on. XML goes through FileDataMgr or
 * TableDataMgr, while binary sets pass through a CommData holding one Fds and an array of Dat
 * blocks. Every method reports through an EcrError passed by ref: setSuccess once the whole step
 * completes, setError with a convert code and a message otherwise. Each failure records its
 * message and jumps to a single mod_end label, so object-returning methods then return null.
 * xmlfileToDatSave chains loading, kind detection, conversion and binary writing.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using EcrDataCtrl.Format;

namespace EcrDataCtrl
{
    /// <summary>
    /// Holds only static methods and no fields; calls share nothing but the files on disk and the
    /// EcrError each caller passes by ref.
    /// </summary>
    internal class ConvFormatUtil
    {
        /// <summary>
        /// Loads an XML file and writes it out as a binary set next to datFilePath. The document
        /// kind decides the path: a file-data document becomes a FILE written by
        /// applicationFileToDatSave, a table-data document becomes a TABLE written by
        /// applicationTableToDatSave, and anything else is recorded as convert_XDocument_Xml_ignore
        /// with nothing written. The state of result on return is whatever the last step that ran
        /// recorded.
        /// </summary>
        internal static void xmlfileToDatSave(string xmlFilePath, string datFilePath, ref EcrError result)
        {
            string errmsg;

            XDocument xdoc;
            try
            {
                // XDocument.Load throws for a missing or unreadable file and for malformed XML;
                // all such cases end here with convert_XDocument_Load_Exception.
                xdoc = System.Xml.Linq.XDocument.Load(xmlFilePath);
            }
            catch (Exception e)
            {
                // The message names the failing call and the path, then appends the exception's
                // ToString text, which carries the type, message and stack trace.
                errmsg = "XDocument.Load()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Load_Exception, errmsg);
                goto mod_end;
            }

            // File data is tested before table data, so a document that passed both tests would
            // take the FILE path.
            if (FileDataMgr.IsFileDataXml(xdoc))
            {
                try
                {
                    FILE appFile = null;

                    // This overload checks IsFileDataXml again and calls setSuccess itself when
                    // conversion yields an object, so result already reads as success before the
                    // binary write starts; the writer then sets success or error once more.
                    appFile = ConvFormatUtil.xmlfileToApplicationFile(xdoc, ref result);
                    if (appFile == null)
                    {
                        // A null FILE can come back with or without an error recorded. Only when
                        // result already holds an error is a second error added that names the XML
                        // path; when none is recorded, the method ends without writing anything
                        // and without changing result.
                        if (result.isError())
                        {
                            errmsg = "xmlfileToApplicationFile()/appFile==null " +
                                       "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                            result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_xmlfileToApplicationFile_appFile_null, errmsg);
                        }
                        goto mod_end;
                    }

                    // applicationFileToDatSave records its own write failures in result, so the
                    // handlers below mostly see exceptions thrown by the conversion step.
                    ConvFormatUtil.applicationFileToDatSave(appFile, datFilePath, ref result);
                }
                catch (EcrFormatException e)
                {
                    errmsg = "xmlfileToApplicationFile()/EcrFormatException " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_xmlfileToApplicationFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "xmlfileToApplicationFile()/Exception " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_xmlfileToApplicationFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            else if (TableDataMgr.IsTableDataXml(xdoc))
            {
                TABLE appTable = null;
                try
                {
                    // Unlike the FILE branch, a null TABLE always adds
                    // conv_xmlfileToApplicationTable_appTable_null here, whether or not the
                    // overload already recorded an error.
                    appTable = ConvFormatUtil.xmlfileToApplicationTable(xdoc, ref result);
                    if (appTable == null)
                    {
                        errmsg = "xmlfileToApplicationTable()/appTabel==null " +
                                               "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                        result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_xmlfileToApplicationTable_appTable_null, errmsg);
                        goto mod_end;
                    }

                    // Writes the table's single .dat file and then its .fds file; the result
                    // recorded there is the final state the caller sees.
                    ConvFormatUtil.applicationTableToDatSave(appTable, datFilePath, ref result);
                }
                catch (EcrFormatException e)
                {
                    errmsg = "xmlfileToApplicationTable()/EcrFormatException " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_xmlfileToApplicationTable_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "xmlfileToApplicationTable()/Exception " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_xmlfileToApplicationTable_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            else
            {
                // Neither file data nor table data: the document loaded but is skipped, and no
                // file is written.
                errmsg = "XDocument.Load()/Xml ignore " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Xml_ignore, errmsg);
            }

        // Single exit for every path; each goto above arrives here with whatever result the
        // failing step recorded.
        mod_end: ;
        }

         internal static void datfileToXmlSave(string datFilePath, string xmlFilePath, ref EcrError result)
        {
        }

        /// <summary>
        /// Loads the XML at xmlFilePath and converts it to a FILE through FileDataMgr.XmlToAppFile.
        /// Returns null when loading fails, when the root is not file data, or when conversion
        /// throws, each with its own error code and the path in the message. If XmlToAppFile
        /// returns null without throwing, null comes back and result is left untouched, so callers
        /// need to test both the return value and result.
        /// </summary>
        internal static FILE xmlfileToApplicationFile(string xmlFilePath, ref EcrError result)
        {
            FILE appFile = null;
            string errmsg;


            XDocument xdoc;
            try
            {
                xdoc = System.Xml.Linq.XDocument.Load(xmlFilePath);
            }
            catch (Exception e)
            {
                errmsg = "XDocument.Load()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Load_Exception, errmsg);
                goto mod_end;
            }

            // The kind check comes before conversion, so a document of another kind never reaches
            // XmlToAppFile and is reported as ignored instead.
            if (FileDataMgr.IsFileDataXml(xdoc))
            {
                try
                {
                    appFile = FileDataMgr.XmlToAppFile(xdoc);
                    if (appFile != null)
                    {
                        // Success is set only for a non-null object; nothing clears result on a
                        // null return, so its earlier state survives that case.
                        result.setSuccess();
                    }
                }
                catch (EcrFormatException e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile()/EcrFormatException " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_XmlToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile()/Exception " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_XmlToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            else
            {
                // Reached when the loaded document is not file data; returns null with
                // convert_XDocument_Xml_ignore.
                errmsg = "XDocument.Load()/Xml ignore " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Xml_ignore, errmsg);
                goto mod_end;
            }

        mod_end:
            return appFile;
        }


        /// <summary>
        /// Same steps as xmlfileToApplicationFile(string), but conversion goes through
        /// FileDataMgr.XmlToAppFile2 with file_no passed through unchanged. Errors reuse the
        /// XmlToAppFile codes, so only the message text tells the two variants apart.
        /// </summary>
        internal static FILE xmlfileToApplicationFile2( byte file_no, string xmlFilePath, ref EcrError result)
        {
            FILE appFile = null;
            string errmsg;


            XDocument xdoc;
            try
            {
                xdoc = System.Xml.Linq.XDocument.Load(xmlFilePath);
            }
            catch (Exception e)
            {
                errmsg = "XDocument.Load()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Load_Exception, errmsg);
                goto mod_end;
            }

            if (FileDataMgr.IsFileDataXml(xdoc))
            {
                try
                {
                    appFile = FileDataMgr.XmlToAppFile2( file_no, xdoc);
                    if (appFile != null)
                    {
                        result.setSuccess();
                    }
                }
                catch (EcrFormatException e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile2()/EcrFormatException " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_XmlToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile2()/Exception " +
                                           "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_XmlToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            else
            {
                errmsg = "XDocument.Load()/Xml ignore " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Xml_ignore, errmsg);
                goto mod_end;
            }

        mod_end:
            return appFile;
        }

        /// <summary>
        /// Converts a document that is already loaded; xmlfileToDatSave calls it with the document
        /// it loaded itself, so the file is read from disk once. Messages carry no path because
        /// none is known here, and the IsFileDataXml test is repeated even when the caller has
        /// already made it.
        /// </summary>
        internal static FILE xmlfileToApplicationFile(XDocument xdoc, ref EcrError result)
        {
            FILE appFile = null;
            string errmsg;

            if (FileDataMgr.IsFileDataXml(xdoc))
            {
                try
                {
                    appFile = FileDataMgr.XmlToAppFile(xdoc);
                    if (appFile != null)
                    {
                        result.setSuccess();
                    }
                }
                catch (EcrFormatException e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile()/EcrFormatException " +
                                           Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_XmlToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile()/Exception " +
                                           Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_XmlToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            else
            {
                // Reached when the document is not file data; returns null with
                // convert_XDocument_Xml_ignore.
                errmsg = "XDocument ignore " +
                                    Environment.NewLine;
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Xml_ignore, errmsg);
                goto mod_end;
            }

        mod_end:
            return appFile;
        }



        /// <summary>
        /// Loads the XML at xmlFilePath and converts it to a TABLE. No IsTableDataXml test is made
        /// here, unlike the XDocument overload: any document that loads goes to
        /// TableDataMgr.ConvXmlToApp, and what happens to a non-table document depends on that
        /// converter. Returns null after a load or conversion error, and also when the converter
        /// returns null, in which case result is left as it was.
        /// </summary>
        internal static TABLE xmlfileToApplicationTable(string xmlFilePath, ref EcrError result)
        {
            TABLE appTable = null;
            string errmsg;


            XDocument xdoc;
            try
            {
                xdoc = System.Xml.Linq.XDocument.Load(xmlFilePath);
            }
            catch (Exception e)
            {
                errmsg = "XDocument.Load()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Load_Exception, errmsg);
                goto mod_end;
            }

            try
            {
                appTable = TableDataMgr.ConvXmlToApp(xdoc);
                if (appTable != null)
                {
                    result.setSuccess();
                }
            }
            catch (EcrFormatException e)
            {
                errmsg = "TableDataMgr.ConvXmlToApp()/EcrFormatException " +
                                       "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_TableDataMgr_ConvXmlToApp_EcrFormatException, errmsg);
                goto mod_end;
            }
            catch (Exception e)
            {
                errmsg = "TableDataMgr.ConvXmlToApp()/Exception " +
                                       "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_TableDataMgr_ConvXmlToApp_EcrFormatException, errmsg);
                goto mod_end;
            }

        mod_end:
            return appTable;
        }


        /// <summary>
        /// Converts an already loaded document to a TABLE, first testing IsTableDataXml so other
        /// kinds return null with convert_XDocument_Xml_ignore. Conversion errors of any exception
        /// type are recorded under conv_TableDataMgr_ConvXmlToApp_EcrFormatException.
        /// </summary>
        internal static TABLE xmlfileToApplicationTable(XDocument xdoc ,ref EcrError result)
        {
            TABLE appTable = null;
            string errmsg;

            if (TableDataMgr.IsTableDataXml(xdoc))
            {
                try
                {
                    appTable = TableDataMgr.ConvXmlToApp(xdoc);
                    if (appTable != null)
                    {
                        result.setSuccess();
                    }
                }
                catch (EcrFormatException e)
                {
                    errmsg = "TableDataMgr.ConvXmlToApp()/EcrFormatException " +
                                           Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_TableDataMgr_ConvXmlToApp_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "FileDataMgr.XmlToAppFile()/Exception " +
                                           Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_TableDataMgr_ConvXmlToApp_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            else
            {
                errmsg = "XDocument ignore " +
                                    Environment.NewLine;
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_XDocument_Xml_ignore, errmsg);
                goto mod_end;
            }

        mod_end:
            return appTable;
        }



        /// <summary>
        /// Reads a binary FILE set from disk and builds a FILE through FileDataMgr.CommToAppFile.
        /// The .fds file is read first because its block count and record size drive how the block
        /// files are found and parsed. Block files that exist are parsed into Dat objects in block
        /// order, packed into a CommData with the Fds, and converted. Any failing step records an
        /// error and returns null; a null from CommToAppFile returns null with result unchanged.
        /// </summary>
        internal static FILE datfileToApplicationFile(string datFilePath, ref EcrError result)
        {
            FILE appFile = null;
            string errmsg;

            // Only the directory and base name of datFilePath are used: data/abc.dat and
            // data/abc.xyz both lead to data/abc.fds. A path with no directory part gives an empty
            // parent, and Path.Combine then yields a name relative to the current directory.
            string parentPath = Path.GetDirectoryName(datFilePath);
            string baseFileName = Path.GetFileNameWithoutExtension(datFilePath);
            string tempdatFile = Path.Combine(parentPath, baseFileName);

            string tempFdsFile = tempdatFile + ".fds";
            try
            {
                /////////////////////////////////
                // .fds
                /////////////////////////////////
                byte[] byteFds;
                try
                {
                    // A null return and an exception share one error code, and both .fds read
                    // failures are also written to Logger.WriteDebug, unlike the later failures in
                    // this method.
                    byteFds = FileUtil.readFileToByte(tempFdsFile);
                    if (byteFds == null)
                    {
                        errmsg = "FileUtil.readFileToByte()/byteFds = null " +
                                               "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                        result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_readFileToByte_byteFds_null, errmsg);
                        Logger.WriteDebug(errmsg);
                        goto mod_end;
                    }
                }
                catch (Exception e)
                {
                    errmsg = "FileUtil.readFileToByte()/Exception " +
                                           "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_readFileToByte_byteFds_null, errmsg);
                    Logger.WriteDebug(errmsg);
                    goto mod_end;
                }

                Fds fds;
                try
                {
                    // Parsing the .fds here stops the read on a malformed header before any block
                    // file is opened; its MaxBlockNo and GetFileRecordSize values then drive the
                    // block loop.
                    fds = Fds.Create(byteFds);
                }
                catch (EcrFormatException e)
                {
                    errmsg = "Fds.Create()/EcrFormatException " +
                                           "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_Create_Fds_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "Fds.Create()/EcrFormatException " +
                                           "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_Create_Fds_EcrFormatException, errmsg);
                    goto mod_end;
                }




                /////////////////////////////////
                // .dat
                /////////////////////////////////
                Dat dat = null;
                byte[] byteDat;
                string tempDatFile = "";
                // Computed outside the inner try, so an exception from GetFileRecordSize reaches
                // the outermost handler and is reported as
                // ConvFormatUtil_datfileToApplicationFile_Exception.
                int intRecordSize = fds.GetFileRecordSize();
                // datCnt counts the block files actually found and is also the next free slot in
                // arrDat.
                byte datCnt = 0;

                Dat[] arrDat;
                int i;
                int blockNo;
                try
                {
                    // Sized for the largest possible block count; slots past datCnt stay null and
                    // are never copied into CommData. A MaxBlockNo of zero gives an empty array,
                    // no block reads, and an empty DAT array passed to CommToAppFile.
                    arrDat = new Dat[fds.MaxBlockNo];
                    for (i = 0; i < fds.MaxBlockNo; i++)
                    {
                        arrDat[i] = null;
                    }

                    // Block numbers run from 1 to MaxBlockNo inclusive and are held in an int, so
                    // the comparison cannot wrap the way a byte counter would at the top of its
                    // range.
                    for (blockNo = 1; blockNo <= fds.MaxBlockNo; blockNo++)
                    {
                        tempDatFile = Path.Combine(parentPath, baseFileName);
                        // Block 1 lives in the .dat file and later blocks use a three-digit
                        // extension: with base data/abc, block 2 is data/abc.002 and block 12 is
                        // data/abc.012.
                        if (blockNo == 1)
                        {
                            tempDatFile = tempDatFile + ".dat";
                        }
                        else
                        {
                            tempDatFile = tempDatFile + "." + string.Format("{0:D3}", blockNo);
                        }

                        // A missing block file is skipped without error, so gaps are allowed; only
                        // a file that exists but reads back as null stops the conversion.
                        if (File.Exists(tempDatFile))
                        {
                            // This read has no handler of its own, so an exception from it is
                            // caught by the loop-level handler below and reported as
                            // conv_Dat_Exception.
                            byteDat = FileUtil.readFileToByte(tempDatFile);
                            if (byteDat == null)
                            {
                                errmsg = "FileUtil.readFileToByte()/byteDat == null " +
                                                   "datReadFilePath=" + tempDatFile + Environment.NewLine;
                                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_readFileToByte_byteDat_null, errmsg);
                                goto mod_end;
                            }
                            try
                            {
                                // Each block is parsed with the record size from the .fds and its
                                // own block number, so the Dat keeps its true position even after
                                // gaps compact the array.
                                dat = Dat.Create(byteDat, intRecordSize, (byte)blockNo);
                            }
                            catch (EcrFormatException e)
                            {
                                errmsg = "Dat.Create()/EcrFormatException " +
                                                       "datReadFilePath=" + tempDatFile + Environment.NewLine;
                                errmsg += "record_size=" + intRecordSize.ToString("D") + ", blockNo=" + blockNo.ToString("D") + Environment.NewLine;
                                errmsg += e.ToString();
                                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_Dat_Create_EcrFormatException, errmsg);
                                goto mod_end;
                            }
                            catch (Exception e)
                            {
                                errmsg = "Dat.Create()/Exception " +
                                                       "datReadFilePath=" + tempDatFile + Environment.NewLine;
                                errmsg += "record_size=" + intRecordSize.ToString("D") + ", blockNo=" + blockNo.ToString("D") + Environment.NewLine;
                                errmsg += e.ToString();
                                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_Dat_Create_EcrFormatException, errmsg);
                                goto mod_end;
                            }
                            // Found blocks are packed to the front in block order: with MaxBlockNo
                            // 3 and only abc.dat and abc.003 present, arrDat[0] holds block 1,
                            // arrDat[1] holds block 3, and datCnt ends at 2.
                            arrDat[datCnt++] = dat;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches what escapes the per-block handlers, such as an exception from
                    // FileUtil.readFileToByte, and names the last block path tried.
                    errmsg = "Dat/Exception " +
                                           "datReadFilePath=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_Dat_Exception, errmsg);
                    goto mod_end;
                }

                /////////////////////////////////
                // commData
                /////////////////////////////////
                CommData commData;
                int j;
                try
                {
                    commData = new CommData();
                    commData.FDS = fds;
                    // DAT receives exactly datCnt entries copied from arrDat, so the trailing null
                    // slots are left behind; in the example above it has length 2.
                    commData.DAT = new Dat[datCnt];
                    for (j = 0; j < datCnt; j++)
                    {
                        commData.DAT[j] = arrDat[j];
                    }
                    // A null FILE returns null with result unchanged; an exception is recorded
                    // with the last block path tried, not the .fds path.
                    appFile = FileDataMgr.CommToAppFile(commData);

                    if (appFile != null)
                    {
                        result.setSuccess();
                    }
                    else
                    {
                        goto mod_end;
                    }
                }
                catch (EcrFormatException e)
                {
                    errmsg = "FileDataMgr.CommToAppFile()/EcrFormatException " +
                                           "datReadFilePath=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_CommToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "FileDataMgr.CommToAppFile()/Exception " +
                                           "datReadFilePath=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_FileDataMgr_CommToAppFile_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            catch (Exception e)
            {
                // Outermost handler for anything the inner handlers do not cover, such as
                // GetFileRecordSize.
                errmsg = "datfileToApplicationFile()/Exception " +
                                       "datFilePath=" + datFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.ConvFormatUtil_datfileToApplicationFile_Exception, errmsg);
                goto mod_end;
            }

        mod_end:
            return appFile;
        }


        /// <summary>
        /// Reads a binary TABLE set: the .fds file plus a single .dat file, with no numbered block
        /// files. The whole .dat is parsed as one block numbered 1 whose record size is the file
        /// length, and the CommData handed to TableDataMgr.ConvCommToApp always holds exactly one
        /// DAT entry. Errors follow the same pattern as datfileToApplicationFile and reuse several
        /// of its codes, including the outermost one.
        /// </summary>
        internal static TABLE datfileToApplicationTable(string datFilePath, ref EcrError result)
        {
            TABLE appFile = null;
            string errmsg;

            string parentPath = Path.GetDirectoryName(datFilePath);
            string baseFileName = Path.GetFileNameWithoutExtension(datFilePath);
            string tempdatFile = Path.Combine(parentPath, baseFileName);

            string tempFdsFile = tempdatFile + ".fds";
            try
            {
                /////////////////////////////////
                // .fds
                /////////////////////////////////
                byte[] byteFds;
                try
                {
                    // Same .fds read as datfileToApplicationFile, including the Logger.WriteDebug
                    // call on both failure paths.
                    byteFds = FileUtil.readFileToByte(tempFdsFile);
                    if (byteFds == null)
                    {
                        errmsg = "FileUtil.readFileToByte()/byteFds = null " +
                                               "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                        result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_readFileToByte_byteFds_null, errmsg);
                        Logger.WriteDebug(errmsg);
                        goto mod_end;
                    }
                }
                catch (Exception e)
                {
                    errmsg = "FileUtil.readFileToByte()/Exception " +
                                           "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_readFileToByte_byteFds_null, errmsg);
                    Logger.WriteDebug(errmsg);
                    goto mod_end;
                }

                Fds fds;
                try
                {
                    // Parsed so a malformed .fds stops the read before the .dat is opened; the Fds
                    // is then carried into CommData as is.
                    fds = Fds.Create(byteFds);
                }
                catch (EcrFormatException e)
                {
                    errmsg = "Fds.Create()/EcrFormatException " +
                                           "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_Create_Fds_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "Fds.Create()/EcrFormatException " +
                                           "fdsFilePath=" + tempFdsFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_Create_Fds_EcrFormatException, errmsg);
                    goto mod_end;
                }




                /////////////////////////////////
                // .dat
                /////////////////////////////////
                Dat dat = null;
                byte[] byteDat;
                string tempDatFile = "";
                // The -1 is replaced by the file length before Dat.Create runs, so the error
                // messages below show the real length.
                int intRecordSize = -1;
                byte blockNo = 1;

                try
                {
                    tempDatFile = Path.Combine(parentPath, baseFileName);
                    tempDatFile = tempDatFile + ".dat";

                    // When abc.dat is absent nothing is read and dat stays null, so the CommData
                    // below carries a null DAT[0] and the outcome is left to ConvCommToApp.
                    if (File.Exists(tempDatFile))
                    {
                        byteDat = FileUtil.readFileToByte(tempDatFile);
                        if (byteDat == null)
                        {
                            errmsg = "FileUtil.readFileToByte()/byteDat == null " +
                                                   "datReadFilePath=" + tempDatFile + Environment.NewLine;
                            result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.FileIF_readFileToByte_byteDat_null, errmsg);
                            goto mod_end;
                        }
                        try
                        {
                            // Record size equals the whole file length: for a 512-byte .dat,
                            // Dat.Create receives 512 bytes with a record size of 512 and block
                            // number 1, whatever record size the .fds holds.
                            intRecordSize = byteDat.Length;
                            dat = Dat.Create(byteDat, intRecordSize, blockNo);
                        }
                        catch (EcrFormatException e)
                        {
                            errmsg = "Dat.Create()/EcrFormatException " +
                                                   "datReadFilePath=" + tempDatFile + Environment.NewLine;
                            errmsg += "record_size=" + intRecordSize.ToString("D") + ", blockNo=" + blockNo.ToString("D") + Environment.NewLine;
                            errmsg += e.ToString();
                            result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_Dat_Create_EcrFormatException, errmsg);
                            goto mod_end;
                        }
                        catch (Exception e)
                        {
                            errmsg = "Dat.Create()/Exception " +
                                                   "datReadFilePath=" + tempDatFile + Environment.NewLine;
                            errmsg += "record_size=" + intRecordSize.ToString("D") + ", blockNo=" + blockNo.ToString("D") + Environment.NewLine;
                            errmsg += e.ToString();
                            result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_Dat_Create_EcrFormatException, errmsg);
                            goto mod_end;
                        }
                    }
                }
                catch (Exception e)
                {
                    errmsg = "Dat/Exception " +
                                           "datReadFilePath=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_Dat_Exception, errmsg);
                    goto mod_end;
                }

                /////////////////////////////////
                // commData
                /////////////////////////////////
                CommData commData = new CommData();
                // Built outside the inner try, so an exception while filling CommData goes to the
                // outermost handler.
                commData.FDS = fds;
                commData.DAT = new Dat[1];
                commData.DAT[0] = dat;
                try
                {
                    // A null TABLE returns null with result unchanged; exceptions are recorded
                    // with the .dat path.
                    appFile = TableDataMgr.ConvCommToApp(commData);

                    if (appFile != null)
                    {
                        result.setSuccess();
                    }
                    else
                    {
                        goto mod_end;
                    }
                }
                catch (EcrFormatException e)
                {
                    errmsg = "TableDataMgr.ConvCommToApp()/EcrFormatException " +
                                           "datReadFilePath=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_TableDataMgr_ConvCommToApp_EcrFormatException, errmsg);
                    goto mod_end;
                }
                catch (Exception e)
                {
                    errmsg = "TableDataMgr.ConvCommToApp()/EcrFormatException " +
                                           "datReadFilePath=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.conv_TableDataMgr_ConvCommToApp_EcrFormatException, errmsg);
                    goto mod_end;
                }
            }
            catch (Exception e)
            {
                errmsg = "datfileToApplicationTable()/Exception " +
                                       "datFilePath=" + datFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.ConvFormatUtil_datfileToApplicationFile_Exception, errmsg);
                goto mod_end;
            }

        mod_end:
            return appFile;
        }


        /// <summary>
        /// Converts a FILE to XML through FileDataMgr.AppFileToXml and saves it to xmlFilePath.
        /// Conversion failures of any exception type share
        /// convert_FileDataMgr_AppFileToXml_EcrFormatException, and the save runs only after
        /// conversion succeeds, so nothing is written when it fails.
        /// </summary>
        internal static void applicationFileToXmlSave(FILE file, string xmlFilePath, ref EcrError result)
        {
            string errmsg;

            XDocument xdoc;
            try
            {
                xdoc = FileDataMgr.AppFileToXml(file);
            }
            catch (EcrFormatException e)
            {
                errmsg = "FileDataMgr.AppFileToXml()/EcrFormatException " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileDataMgr_AppFileToXml_EcrFormatException, errmsg);
                goto mod_end;
            }
            catch (Exception e)
            {
                errmsg = "FileDataMgr.AppFileToXml()/EcrFormatException " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileDataMgr_AppFileToXml_EcrFormatException, errmsg);
                goto mod_end;
            }

            try
            {
                // XDocument.Save creates or overwrites the file; success is set only after it
                // returns, and any failure is recorded as convert_xDoc_Save_Exception.
                xdoc.Save(xmlFilePath);
                result.setSuccess();
            }
            catch (Exception e)
            {
                errmsg = "xDoc.Save()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_xDoc_Save_Exception, errmsg);
                goto mod_end;
            }

        mod_end: ;
        }

        /// <summary>
        /// Same two steps as applicationFileToXmlSave, but the XML is built by
        /// FileDataMgr.AppFileToXml2; errors use the same codes, so only the message text names the
        /// variant.
        /// </summary>
        internal static void applicationFileToXmlSave2(FILE file, string xmlFilePath, ref EcrError result)
        {
            string errmsg;

            XDocument xdoc;
            try
            {
                xdoc = FileDataMgr.AppFileToXml2(file);
            }
            catch (EcrFormatException e)
            {
                errmsg = "FileDataMgr.AppFileToXml2()/EcrFormatException " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileDataMgr_AppFileToXml_EcrFormatException, errmsg);
                goto mod_end;
            }
            catch (Exception e)
            {
                errmsg = "FileDataMgr.AppFileToXml2()/EcrFormatException " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileDataMgr_AppFileToXml_EcrFormatException, errmsg);
                goto mod_end;
            }

            try
            {
                xdoc.Save(xmlFilePath);
                result.setSuccess();
            }
            catch (Exception e)
            {
                errmsg = "xDoc.Save()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_xDoc_Save_Exception, errmsg);
                goto mod_end;
            }

        mod_end:;
        }


        /// <summary>
        /// Converts a TABLE to XML through TableDataMgr.ConvAppToXml and saves it, with the same
        /// order and success rule as applicationFileToXmlSave and table-specific conversion codes.
        /// </summary>
        internal static void applicationTableToXmlSave(TABLE table, string xmlFilePath, ref EcrError result)
        {
            string errmsg;

            XDocument xdoc;
            try
            {
                xdoc = TableDataMgr.ConvAppToXml(table);
            }
            catch (EcrFormatException e)
            {
                errmsg = "TableDataMgr.ConvAppToXml()/EcrFormatException " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_TableDataMgr_ConvAppToXml_EcrFormatException, errmsg);
                goto mod_end;
            }
            catch (Exception e)
            {
                errmsg = "TableDataMgr.ConvAppToXml()/EcrFormatException " +
                                    "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_TableDataMgr_ConvAppToXml_EcrFormatException, errmsg);
                goto mod_end;
            }

            try
            {
                xdoc.Save(xmlFilePath);
                result.setSuccess();
            }
            catch (Exception e)
            {
                errmsg = "xDoc.Save()/Exception " +
                                        "xmlFilePath=" + xmlFilePath + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_xDoc_Save_Exception, errmsg);
                goto mod_end;
            }

        mod_end:
            return;
        }

        /// <summary>
        /// Writes a FILE as a binary set: FileDataMgr.AppFileToComm splits it into an Fds and Dat
        /// blocks, every block is written to its own file, and the .fds is written last. A failed
        /// block write returns with an error before the .fds is written, and success is set only
        /// after the .fds write succeeds.
        /// </summary>
        internal static void applicationFileToDatSave(FILE file, string datFilePath, ref EcrError result)
        {
            string errmsg;

            string parentPath = Path.GetDirectoryName(datFilePath);
            string baseFileName = Path.GetFileNameWithoutExtension(datFilePath);
            string tempdatFile = Path.Combine(parentPath, baseFileName);
            string tempFdsFile = tempdatFile + ".fds";

            try
            {
                CommData commData = null;

                /////////////////////
                // commData
                /////////////////////
                try
                {
                    // Only EcrFormatException is handled here; other exceptions from AppFileToComm
                    // reach the outermost handler and are recorded under
                    // convert_FileIF_writeTableByteToFile_IOException.
                    commData = FileDataMgr.AppFileToComm(file);
                }
                catch (EcrFormatException e)
                {
                    errmsg = "FileDataMgr.AppFileToComm()/EcrFormatException " +
                                        "datFilePath=" + datFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_tempFileIF_AppFileToComm_EcrFormatException, errmsg);
                    goto mod_end;
                }

                // A null CommData returned without an exception is recorded under the same code as
                // a format error, with a message saying commData == null.
                if (commData == null)
                {
                    errmsg = "FileDataMgr.AppFileToComm()/commData == null " +
                                        "datFilePath=" + datFilePath + Environment.NewLine;
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_tempFileIF_AppFileToComm_EcrFormatException, errmsg);
                    goto mod_end;
                }

                ////////////////////////////
                // .dat
                ////////////////////////////
                int maxDatCnt = commData.DAT.Count();
                byte maxBlockNo = commData.FDS.MaxBlockNo;
                byte blockNo;
                string strExt = "";
                string tempDatFile = "";
                byte[] byteDat;
                int i;
                bool bSts;
                try
                {
                    // One file per DAT entry in array order; the count comes from the array, not
                    // from MaxBlockNo.
                    for (i = 0; i < maxDatCnt; i++)
                    {
                        // The file name comes from each Dat's own BlockNo, not its array index,
                        // matching how datfileToApplicationFile names files: a CommData holding
                        // blocks 1 and 3 writes abc.dat and abc.003.
                        blockNo = commData.DAT[i].BlockNo;
                        if (blockNo == 1)
                        {
                            strExt = "dat";
                        }
                        else
                        {
                            strExt = string.Format("{0:D3}", blockNo);
                        }

                        tempDatFile = Path.Combine(parentPath, baseFileName);
                        tempDatFile = tempDatFile + "." + strExt;
                        // ToBinary runs outside the write's try, so its exceptions go to the
                        // loop-level handler below; both report
                        // convert_FileIF_writeTableByteToFile_IOException.
                        byteDat = commData.DAT[i].ToBinary();

                        try
                        {
                            // A false return and an exception are both treated as write failures
                            // and stop before the remaining blocks and the .fds.
                            bSts = FileUtil.writeByteToFile(tempDatFile, byteDat);
                            if (bSts == false)
                            {
                                errmsg = "FileUtil.writeByteToFile()/bSts==false " +
                                                       "tempDatFile=" + tempDatFile + Environment.NewLine;
                                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                                goto mod_end;
                            }
                        }
                        catch (Exception e)
                        {
                            errmsg = "FileUtil.writeByteToFile()/Exception " +
                                                   "tempDatFile=" + tempDatFile + Environment.NewLine;
                            errmsg += e.ToString();
                            result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                            goto mod_end;
                        }
                    }
                }
                catch (Exception e)
                {
                    errmsg = "Dat/Exception()/Exception " +
                                           "tempDatFile=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                    goto mod_end;
                }

                ////////////////////////////
                // .fds
                ////////////////////////////
                string tempFdsFilePath = Path.Combine(parentPath, baseFileName);
                // The .fds goes to the same directory and base name as the blocks.
                tempFdsFilePath = tempFdsFilePath + ".fds";
                try
                {
                    byte[] byteFds = commData.FDS.ToBinary();
                    bSts = FileUtil.writeByteToFile(tempFdsFilePath, byteFds);
                    // The only setSuccess in the method, so result reads as success only when
                    // every block and the .fds were written.
                    if (bSts)
                    {
                        result.setSuccess();
                    }
                    else
                    {
                        errmsg = "FileUtil.writeByteToFile()/bSts==false " +
                                               "tempFdsFile=" + tempFdsFilePath + Environment.NewLine;
                        result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeByteToFile_IOException, errmsg);
                        goto mod_end;
                    }
                }
                catch (Exception e)
                {
                    errmsg = "FileUtil.writeByteToFile()/Exception " +
                                           "tempFdsFile=" + tempFdsFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeByteToFile_IOException, errmsg);
                    goto mod_end;
                }
            }
            catch (Exception e)
            {
                // Catches what no inner handler covers, such as an exception while reading
                // commData.DAT or commData.FDS.
                errmsg = "Dat/Exception()/Exception " + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                goto mod_end;
            }

        mod_end:
            return;
        }


        /// <summary>
        /// Writes a TABLE as a binary set: TableDataMgr.ConvAppToComm yields a CommData whose first
        /// DAT entry is written to abc.dat, then the .fds goes to abc.fds. Further DAT entries are
        /// not written and no numbered block files are produced, matching
        /// datfileToApplicationTable, which reads only the .dat. Success is set only after the .fds
        /// write.
        /// </summary>
        internal static void applicationTableToDatSave(TABLE table, string datFilePath, ref EcrError result)
        {
            string errmsg;

            string parentPath = Path.GetDirectoryName(datFilePath);
            string baseFileName = Path.GetFileNameWithoutExtension(datFilePath);
            string tempdatFile = Path.Combine(parentPath, baseFileName);
            string tempFdsFile = tempdatFile + ".fds";

            try
            {
                CommData commData = null;

                /////////////////////
                // commData
                /////////////////////
                try
                {
                    // Only EcrFormatException is handled here; other exceptions reach the
                    // outermost handler of this method.
                    commData = TableDataMgr.ConvAppToComm(table);
                }
                catch (EcrFormatException e)
                {
                    errmsg = "TableDataMgr.ConvAppToComm()/EcrFormatException " +
                                        "datFilePath=" + datFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_temptableIF_AppFileToComm_EcrFormatException, errmsg);
                    goto mod_end;
                }

                if (commData == null)
                {
                    errmsg = "TableDataMgr.ConvAppToComm()/commData == null " +
                                        "datFilePath=" + datFilePath + Environment.NewLine;
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_temptableIF_AppFileToComm_EcrFormatException, errmsg);
                    goto mod_end;
                }

                ////////////////////////////
                // .dat
                ////////////////////////////
                int maxDatCnt = commData.DAT.Count();
                byte maxBlockNo = commData.FDS.MaxBlockNo;
                string strExt = "";
                string tempDatFile = "";
                byte[] byteDat;
                bool bSts;
                try
                {
                    strExt = "dat";
                    tempDatFile = Path.Combine(parentPath, baseFileName);
                    tempDatFile = tempDatFile + "." + strExt;
                    // DAT[0] is read inside the try, so an empty DAT array throws here and is
                    // recorded as convert_FileIF_writeTableByteToFile_IOException with the .dat
                    // path.
                    byteDat = commData.DAT[0].ToBinary();

                    bSts = FileUtil.writeByteToFile(tempDatFile, byteDat);
                    if (bSts == false)
                    {
                        errmsg = "FileUtil.writeByteToFile()/bSts==false " +
                                               "tempDatFile=" + tempDatFile + Environment.NewLine;
                        result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                        goto mod_end;
                    }
                }
                catch (Exception e)
                {
                    errmsg = "FileUtil.writeByteToFile()/Exception " +
                                           "tempDatFile=" + tempDatFile + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                    goto mod_end;
                }

                ////////////////////////////
                // .fds
                ////////////////////////////
                string tempFdsFilePath = Path.Combine(parentPath, baseFileName);
                tempFdsFilePath = tempFdsFilePath + ".fds";
                try
                {
                    byte[] byteFds = commData.FDS.ToBinary();
                    bSts = FileUtil.writeByteToFile(tempFdsFilePath, byteFds);
                    if (bSts)
                    {
                        result.setSuccess();
                    }
                    else
                    {
                        // No goto follows, but control falls straight through to mod_end, so the
                        // effect matches the other failure paths.
                        errmsg = "FileUtil.writeByteToFile()/bSts==false " +
                                               "tempFdsFile=" + tempFdsFilePath + Environment.NewLine;
                        result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeByteToFile_IOException, errmsg);
                    }
                }
                catch (Exception e)
                {
                    errmsg = "FileUtil.writeByteToFile()/Exception " +
                                           "tempFdsFile=" + tempFdsFilePath + Environment.NewLine;
                    errmsg += e.ToString();
                    result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeByteToFile_IOException, errmsg);
                    goto mod_end;
                }
            }
            catch (Exception e)
            {
                // Outermost handler for anything the inner handlers do not cover, such as an
                // exception while reading commData.DAT or commData.FDS.
                errmsg = "Dat/Exception()/Exception " + Environment.NewLine;
                errmsg += e.ToString();
                result.setError(EcrError.ErrorSource.convert, EcrError.ErrCode.convert_FileIF_writeTableByteToFile_IOException, errmsg);
                goto mod_end;
            }

        mod_end:
            return;
        }




    }
}
