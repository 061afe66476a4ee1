using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace LogicArchiveIndex
{
    public class XmlHandler
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static XmlSchema TheArchiveIndexXsd
        {
            get
            {
                var assembly = Assembly.GetExecutingAssembly();

                using (var stream = assembly.GetManifestResourceStream("LogicArchiveIndex.ArchiveIndex.xsd"))
                {
                    if (stream == null)
                    {
                        throw new MissingManifestResourceException("LogicArchiveIndex.ArchiveIndex.xsd");
                    }

                    return XmlSchema.Read(stream, null);
                }
            }
        }

        public static async Task<string> AsHtmlAsync(string xmlAsString)
        {
            var myXmlDoc = new XmlDocument();
            myXmlDoc.LoadXml(xmlAsString);

            var assembly = Assembly.GetExecutingAssembly();
            try
            {
                var xslTransform = new XslCompiledTransform();
                var archiveIndexStream = assembly.GetManifestResourceStream("LogicArchiveIndex.ArchiveIndex.xslt");
                if (archiveIndexStream != null)
                {
                    var xsltReader = XmlReader.Create(archiveIndexStream);
                    xslTransform.Load(xsltReader);
                    var memStr = new MemoryStream();
                    xslTransform.Transform(myXmlDoc, null, memStr);
                    memStr.Position = 0;
                    return await new StreamReader(memStr).ReadToEndAsync().ConfigureAwait(false);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception);
            }

            return string.Empty;
        }

        private static Stream GenerateStreamFromString(string xmlString)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(xmlString);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public WellFormedResult IsWellFormed(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                try
                {
                    while (reader.Read())
                    {
                    }
                    return new WellFormedResult(true);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    return new WellFormedResult(false, ex.Message);
                }
            }
        }

        private static void ListResourceNames(Assembly myAssembly)
        {
            IEnumerable<string> manifestResourceNames =
                myAssembly.GetManifestResourceNames().Select(manifestResourceName => "names: " + manifestResourceName);
            foreach (var resourceName in manifestResourceNames)
            {
                Log.Debug(resourceName);
            }
        }

        public object MakeFileToObject(string xmlString, Type T)
        {
            var serializer = new XmlSerializer(T);
            try
            {
                VerifyLegalFile(xmlString);
                return serializer.Deserialize(new XmlTextReader(new StringReader(xmlString)) { XmlResolver = null });
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public object MakeFileToObject(FileInfo xmlFile, Type T)

        {
            try
            {
                var serializer = new XmlSerializer(T);
                serializer.UnknownNode += UnknownNode;
                serializer.UnknownAttribute += UnknownAttribute;
                serializer.UnknownElement += UnknownElement;

                using (var fileStream = new FileStream(xmlFile.FullName, FileMode.Open, FileAccess.Read))

                using (var reader = new XmlTextReader(fileStream) { XmlResolver = null })
                {
                    if (serializer.CanDeserialize(reader))
                    {
                        return serializer.Deserialize(reader);
                    }
                    else
                        throw new IndexFileNotValidException();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        public static string ReadResource(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new MissingManifestResourceException(resourceName);
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        internal static string RemoveEmptyElements(string xmlString)
        {
            try
            {
                var edoc = XDocument.Parse(xmlString);
                edoc.Descendants().Where(e => e.IsEmpty || string.IsNullOrWhiteSpace(e.Value)).Remove();
                return edoc.ToString();
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                throw;
            }
        }

        #region event klassen

        private void UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }

        private void UnknownElement(object sender, XmlElementEventArgs e)
        {
            throw new IndexFileNotValidException(string.Format("Ikke forventet element: {0} på linje {1}, kolonne {2}",
                e.Element.Name, e.LineNumber, e.LinePosition));
        }

        private void UnknownNode(object sender, XmlNodeEventArgs e)
        {
        }

        #endregion

        private void VerifyLegalFile(FileInfo xmlFile)
        {
            var text = File.ReadAllText(xmlFile.FullName);
            VerifyLegalFile(text);
        }


        private void VerifyLegalFile(string xmlString)
        {
            try
            {
                var result = VerifyXml(xmlString, TheArchiveIndexXsd);
                if (result.IsValid)
                {
                    return;
                }

                throw new IndexFileNotValidException(result.Errors);
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Checker om en fil følger schema (som det følger med PaPerArkiv)
        /// </summary>
        /// <param name="xmlfileInfo">en xmlFil som det skal checkes om er korrekt</param>
        public XmlParseResult VerifyXml(FileInfo xmlfileInfo)
        {
            string text = File.ReadAllText(xmlfileInfo.FullName);
            return VerifyXml(text, TheArchiveIndexXsd);
        }

        /// <summary>
        /// Checker en xmlstreng om den er i overensstemmelse med et givet skema
        /// </summary>
        /// <param name="xml">den xmlstreng der skal tjekkes om er iorden</param>
        public XmlParseResult VerifyXml(string xml, XmlSchema theSchema)
        {
            try
            {
                var settings = new XmlReaderSettings
                {
                    CheckCharacters = false,
                };
                settings.Schemas.Add(theSchema);
                var xmlDocument = XDocument.Load(XmlReader.Create(GenerateStreamFromString(RemoveEmptyElements(xml)), settings),
                    LoadOptions.SetLineInfo);

                var errors = new StringBuilder();
                xmlDocument.Validate(settings.Schemas, (sender, args) =>
                {
                    errors.AppendLine(args.Exception.Message);
                    errors.AppendLine(string.Format("Linje: {0}", args.Exception.LineNumber));
                    errors.Append(string.Format(" position: {0}", args.Exception.LinePosition));
                });

                return errors.Length != 0
                    ? new XmlParseResult {Errors = errors.ToString(), IsValid = false}
                    : new XmlParseResult {Errors = string.Empty, IsValid = true};
            }
            catch (Exception e)
            {
                Log.Error(e);
                return new XmlParseResult {Errors = e.Message + Environment.NewLine + e.InnerException?.Message, IsValid = false};
            }
        }
    }
}
