/*
 * Converts objects to and from XElement trees with XmlSerializer, and wraps every failure other
 * than EcrFormatException in an EcrFormatException. Serializing writes indented text with no XML
 * declaration into a StringBuilder and then parses that text. Deserializing writes the element
 * into a memory stream, rewinds it, and reads it back as a type chosen either generically or at
 * run time.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format {
    static class  EcrXmlSerializer {
        static internal XElement SerializeXml (object obj) {
            StringBuilder builder = new StringBuilder();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding its
            // default xsi and xsd namespace declarations to the root element.
            ns.Add("","");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            using ( XmlWriter xw = XmlWriter.Create ( builder, settings ) ) {
                try {
                    XmlSerializer xs = new XmlSerializer ( obj.GetType () );
                    xs.Serialize ( xw, obj, ns );
                }
                catch ( EcrFormatException ex ) {
                    // Format errors raised while serializing pass through as they are, so they are
                    // not turned into the generic unknown error.
                    throw ex;
                }
                catch ( Exception ex ) {
                    throw new EcrFormatException ( EcrFormatExceptionType.unknown, "Faild XML Serialize", ex );
                }
            }
 
            // Parsing runs after the using block, once disposing the writer has pushed all of its
            // output into the builder.
            return XElement.Parse(builder.ToString());
        }

        static internal T DeserializeXml<T> (XElement xml) {
            object obj;
            using ( MemoryStream memxml = new MemoryStream () ) {
                using ( XmlWriter xw = XmlWriter.Create ( memxml ) ) {
                    try {
                        xml.WriteTo(xw);
                        xw.Flush();
                        // The stream has to be rewound after the flush; otherwise Deserialize
                        // would start reading at the end of the stream and fail.
                        memxml.Seek(0, SeekOrigin.Begin);
                        XmlSerializer xs = new XmlSerializer(typeof(T));
                        obj = xs.Deserialize ( memxml );
                    } 
                    catch ( EcrFormatException ex ) {
                        throw ex;
                    }
                    catch ( Exception ex ) {
                        throw new EcrFormatException ( EcrFormatExceptionType.xml , "Faild XML Deserialize", ex );
                    }
                }
            }
            return (T)obj;
        }
        /// <summary>
        /// Uses the same steps as the generic overload for callers that only know the target type
        /// at run time; the caller casts the result.
        /// </summary>
        static internal object DeserializeXml (XElement xml , Type type) {
            object obj;
            using ( MemoryStream memxml = new MemoryStream () ) {
                using ( XmlWriter xw = XmlWriter.Create ( memxml ) ) {
                    try {
                        xml.WriteTo(xw);
                        xw.Flush();
                        memxml.Seek(0, SeekOrigin.Begin);
                        XmlSerializer xs = new XmlSerializer(type);
                        obj = xs.Deserialize ( memxml );
                    } 
                    catch ( EcrFormatException ex ) {
                        throw ex;
                    }
                    catch ( Exception ex ) {
                        throw new EcrFormatException ( EcrFormatExceptionType.xml , "Faild XML Deserialize", ex );
                    }
                }
            }
            return obj;
        }
    }
}
