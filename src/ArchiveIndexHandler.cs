/*
 * Loads, edits and saves an archiveIndex object that XmlSerializer maps to and from the index XML.
 * The constructors either build an empty index filled from DefaultValue attributes or deserialize
 * a file through XmlHandler; both then replace null name arrays with empty arrays. The getters
 * turn the parallel string arrays in archiveCreatorList and form.classList into ArchiveCreator and
 * ClassListItem lists, and the Persist methods write such lists back. Saving serializes the index
 * to XML and regroups the creator and class-list children by position. It then restores the XML
 * declaration, strips empty elements and writes the file.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace LogicArchiveIndex
{
	public class ArchiveIndexHandler
	{
		#region Private fields and properties
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		#region Constructors
		public ArchiveIndexHandler()
		{
			// MakeEmptyArchiveIndex has already applied the DefaultValue attributes; the
			// LoadDefaults call below assigns the same values again.
			ArchiveIndex = MakeEmptyArchiveIndex();

			IndexFileAsXml = null;
			IndexPath = string.Empty;
			LoadDefaults(ArchiveIndex);
			InitNullElements();
		}

		public ArchiveIndexHandler(FileInfo archiveIndexFile)
		{
			try
			{
				// A deserialization failure is written to the console and then rethrown to the
				// caller.
				ArchiveIndex = new XmlHandler().MakeFileToObject(archiveIndexFile, typeof(archiveIndex)) as archiveIndex;
				IndexPath = archiveIndexFile.FullName;
				IndexFileAsXml = archiveIndexFile;
				InitNullElements();
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				throw;
			}
		}

		/// <summary>
		/// Constructor takes path to full name of the file.
		/// </summary>
		/// <param name="archiveIndexPath"></param>
		public ArchiveIndexHandler(string archiveIndexPath)
		{
			try
			{
				// The direct cast throws if the file deserializes to some other type; errors are
				// logged and rethrown.
				ArchiveIndex = (archiveIndex)new XmlHandler().MakeFileToObject(new FileInfo(archiveIndexPath), typeof(archiveIndex));
				IndexFileAsXml = new FileInfo(archiveIndexPath);
				IndexPath = IndexFileAsXml.FullName;
				InitNullElements();
			}
			catch (Exception e)
			{
				Log.Error(e);
				throw;
			}
		}
		#endregion

		public archiveIndex ArchiveIndex { get; }

		/// <summary>
		/// The loaded indexFile
		/// </summary>
		public FileInfo IndexFileAsXml { get; set; }

		/// <summary>
		/// the path to the index file
		/// </summary>
		public string IndexPath { get; }
		/// <summary>
		/// Simply mirrors the researchSIP flag of the loaded index.
		/// </summary>
		public bool IsNot1007plus => ArchiveIndex.researchSIP;

		private static XDocument AddXmlDeclaration(XElement doc)
		{
			// Wraps the element in a document with an XML 1.0, utf-8, standalone "yes"
			// declaration.
			var document = new XDocument(doc) { Declaration = new XDeclaration("1.0", "utf-8", "yes") };
			return document;
		}

		/// <summary>
		/// Fix <c>archiveCreatorList</c> if necessary according to the
		/// data model. This is done by making a new element at the root where
		/// the children is correctly assigned.
		/// <remarks>See issue#28</remarks>
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="xmlns"></param>
		private static void FixArchiveCreatorList(XElement doc, XNamespace xmlns)
		{
			// Collects every creatorName, creationPeriodStart and creationPeriodEnd under the root
			// and rebuilds the list as a flat sequence of triples by index. For example, two
			// creators become n1, s1, e1, n2, s2, e2. The start and end lists must be at least as
			// long as the name list. Only a direct child of the root named archiveCreatorList is
			// replaced; if there is none, nothing changes.
			List<XElement> creatorName = doc.Descendants(xmlns + "creatorName").ToList();
			List<XElement> creationPeriodStart = doc.Descendants(xmlns + "creationPeriodStart").ToList();
			List<XElement> creationPeriodEnd = doc.Descendants(xmlns + "creationPeriodEnd").ToList();

			var archiveCreatorList = doc.Element(xmlns + "archiveCreatorList");

			var correctReplacement = new XElement(xmlns + "archiveCreatorList");

			for (int i = 0; i < creatorName.Count; i++)
			{
				correctReplacement.Add(
					new XElement(creatorName[i].Name, creatorName[i].Value),
					new XElement(creationPeriodStart[i].Name, creationPeriodStart[i].Value),
					new XElement(creationPeriodEnd[i].Name, creationPeriodEnd[i].Value));
			}

			archiveCreatorList?.ReplaceWith(correctReplacement);
		}

		/// <summary>
		/// Fix <c>classList</c> if necessary according to the
		/// data model. This is done by making a new element at the root where
		/// the children is correctly assigned.
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="xmlns"></param>
		private static void FixClassList(XElement doc, XNamespace xmlns)
		{
			// Works like FixArchiveCreatorList but pairs formClass with formClassText. It finds
			// the first classList at any depth, so a list nested under form is also replaced.
			List<XElement> formClass = doc.Descendants(xmlns + "formClass").ToList();
			List<XElement> formClassText = doc.Descendants(xmlns + "formClassText").ToList();

			var classList = doc.Descendants(xmlns + "classList").FirstOrDefault();

			var correctReplacement = new XElement(xmlns + "classList");

			for (int i = 0; i < formClass.Count; i++)
			{
				correctReplacement.Add(
					new XElement(formClass[i].Name, formClass[i].Value),
					new XElement(formClassText[i].Name, formClassText[i].Value));
			}

			classList?.ReplaceWith(correctReplacement);
		}


		public IList<ArchiveCreator> GetArchiveCreatorList()
		{
			var creators = new List<ArchiveCreator>();

			if (ArchiveIndex.archiveCreatorList == null)
			{
				return creators;
			}

			if (ArchiveIndex.archiveCreatorList.creatorName == null)
			{
				return creators;
			}

			// The three arrays are read in parallel by the index in creatorName. Each triple goes
			// through the string constructor of ArchiveCreator, which throws on a blank name or an
			// invalid period, so a single bad entry aborts the whole call.
			for (int i = 0; i < ArchiveIndex.archiveCreatorList.creatorName.Length; i++)
			{
				string creatorName = ArchiveIndex.archiveCreatorList.creatorName[i];
				string start = ArchiveIndex.archiveCreatorList.creationPeriodStart[i];
				string end = ArchiveIndex.archiveCreatorList.creationPeriodEnd[i];
				creators.Add(new ArchiveCreator(creatorName, start, end));
			}

			return creators;
		}

		public IList<ClassListItem> GetFormClassificationList()
		{
			var formClassificationItems = new List<ClassListItem>();

			// As a side effect, creates an empty form on the index even when it only returns an
			// empty list.
			if (ArchiveIndex.form == null)
			{
				ArchiveIndex.form = new archiveIndexForm();
			}

			if (ArchiveIndex.form.classList == null)
			{
				return formClassificationItems;
			}

			if (ArchiveIndex.form.classList.formClass == null)
			{
				return formClassificationItems;
			}

			for (int i = 0; i < ArchiveIndex.form.classList.formClass.Length; i++)
			{
				var item = new ClassListItem(ArchiveIndex.form.classList.formClass[i],
					ArchiveIndex.form.classList.formClassText[i]);
				formClassificationItems.Add(item);
			}

			return formClassificationItems;
		}

		/// <summary>
		/// Affects only these five name arrays; other null members stay null.
		/// </summary>
		private void InitNullElements()
		{
			if (ArchiveIndex.alternativeName == null)
			{
				ArchiveIndex.alternativeName = new string[0];
			}

			if (ArchiveIndex.sourceName == null)
			{
				ArchiveIndex.sourceName = new string[0];
			}

			if (ArchiveIndex.userName == null)
			{
				ArchiveIndex.userName = new string[0];
			}

			if (ArchiveIndex.predecessorName == null)
			{
				ArchiveIndex.predecessorName = new string[0];
			}

			if (ArchiveIndex.relatedRecordsName == null)
			{
				ArchiveIndex.relatedRecordsName = new string[0];
			}
		}

		/// <summary>
		/// Uses reflection to walk every public property of target and assigns the value of each
		/// DefaultValueAttribute it finds. An exception while setting a property is logged and that
		/// property is skipped.
		/// </summary>
		private void LoadDefaults(object target)
		{
			foreach (var propertyInfo in target.GetType().GetProperties())
			{
				Log.Debug(propertyInfo.Name);
				foreach (var customAttr in propertyInfo.GetCustomAttributes(true))
				{
					if (customAttr is DefaultValueAttribute attrib)
					{
						try
						{
							if (propertyInfo.PropertyType.IsArray)
							{
								propertyInfo.SetValue(target, null, (object[])attrib.Value);
							}
							else
							{
								propertyInfo.SetValue(target, attrib.Value, null);
							}
						}
						catch (Exception e)
						{
							Log.Error(e);
						}
					}
				}
			}
		}

		private archiveIndex MakeEmptyArchiveIndex()
		{
			// Every array starts empty, every string empty and every flag false; the DefaultValue
			// attributes applied afterwards override these.
			var archiveIndex = new archiveIndex()
			{
				alternativeName = new string[0],
				archiveApproval = string.Empty,

				archiveCreatorList = new archiveIndexArchiveCreatorList()
				{
					creatorName = new string[0],
					creationPeriodStart = new string[0],
					creationPeriodEnd = new string[0]
				},

				archiveInformationPackageID = string.Empty,
				archiveInformationPackageIDPrevious = new string[0],
				archiveInformationPacketType = false,
				archivePeriodEnd = string.Empty,
				archivePeriodStart = string.Empty,
				archiveRestrictions = string.Empty,
				archiveType = false,
				archiveTypeClosedFiles = false,
				documentPeriodEnd = string.Empty,
				documentPeriodStart = string.Empty,

				form = new archiveIndexForm()
				{
					formVersion = string.Empty,
					classList = new archiveIndexFormClassList()
					{
						formClass = new string[0],
						formClassText = new string[0]
					}
				},

				predecessorName = new string[0],
				relatedRecordsName = new string[0],
				sourceName = new string[0],
				systemContent = string.Empty,
				systemName = string.Empty,
				systemPurpose = string.Empty,
				userName = new string[0]
			};

			LoadDefaults(archiveIndex);
			return archiveIndex;
		}


		/// <summary>
		/// Reparses the XML, sets the declaration and writes it indented into memory. The stream is
		/// rewound and read back as a string, so the returned text includes the declaration.
		/// </summary>
		private static string MakeXmlWithDeclaration(string result)
		{
			var doc = XDocument.Parse(result);
			doc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
			using (var stream = new MemoryStream())
			{
				using (var xmlWriter = new XmlTextWriter(stream, Encoding.UTF8))
				{
					xmlWriter.Formatting = Formatting.Indented;
					doc.WriteTo(xmlWriter);
					xmlWriter.Flush();
					stream.Flush();
					stream.Seek(0, SeekOrigin.Begin);
					using (var reader = new StreamReader(stream))
					{
						var toString = reader.ReadToEnd();
						Log.Debug(toString);
						return toString;
					}
				}
			}
		}
		/// <summary>
		/// Overwrites the three parallel arrays from the list, keeping its order. Start and end are
		/// stored as the text of TimeIndication.ToString. A null list leaves the index unchanged;
		/// an empty list produces empty arrays.
		/// </summary>
		public void PersistArchiveCreators(IList<ArchiveCreator> archiveCreatorsItems)
		{
			if (archiveCreatorsItems == null)
			{
				return;
			}

			if (ArchiveIndex.archiveCreatorList == null)
			{
				ArchiveIndex.archiveCreatorList = new archiveIndexArchiveCreatorList();
			}

			ArchiveIndex.archiveCreatorList.creatorName =
				archiveCreatorsItems.Select(archiveCreatorsItem => archiveCreatorsItem.Name).ToArray();
			ArchiveIndex.archiveCreatorList.creationPeriodStart =
				archiveCreatorsItems.Select(archiveCreatorsItem => archiveCreatorsItem.TimeIndicationPeriod.StartTime.ToString()).ToArray();
			ArchiveIndex.archiveCreatorList.creationPeriodEnd =
				archiveCreatorsItems.Select(archiveCreatorsItem => archiveCreatorsItem.TimeIndicationPeriod.EndTime.ToString()).ToArray();
		}

		public void PersistFormClassificationItems(IList<ClassListItem> listItems)
		{
			if (listItems == null)
			{
				return;
			}

			if (ArchiveIndex.form == null)
			{
				ArchiveIndex.form = new archiveIndexForm();
			}

			if (ArchiveIndex.form.classList == null)
			{
				ArchiveIndex.form.classList = new archiveIndexFormClassList();
			}

			if (ArchiveIndex.form.classList.formClass == null)
			{
				ArchiveIndex.form.classList.formClass = ArchiveIndex.form.classList.formClassText = new string[0];
			}

			// Both arrays are sized to the list count and filled index by index, so formClass[i]
			// and formClassText[i] always belong to the same item.
			ArchiveIndex.form.classList.formClass = new string[listItems.Count];
			ArchiveIndex.form.classList.formClassText = new string[listItems.Count];

			for (int i = 0; i < listItems.Count; i++)
			{
				ClassListItem listItem = listItems[i];
				ArchiveIndex.form.classList.formClass[i] = listItem.FormClass;
				ArchiveIndex.form.classList.formClassText[i] = listItem.FormClassText;
			}
		}

		private void PostCleaningFile(FileInfo fileInfo)
		{
			// Strips empty elements from the file on disk and rewrites it in place.
			var toString = File.ReadAllText(fileInfo.FullName);
			toString = XmlHandler.RemoveEmptyElements(toString);
			File.WriteAllText(fileInfo.FullName, toString);
		}

		private static string RepairResult(string xmlString)
		{
			XNamespace xmlns = "http://www.sa.dk/xmlns/diark/1.0";

			XNamespace.Get("http://www.sa.dk/xmlns/diark/1.0 ../Schemas/standard/archiveIndex.xsd");
			// Element names are qualified with the diark 1.0 namespace held in xmlns, so the Fix
			// methods can find them.
			XElement doc = XElement.Parse(xmlString);
			Log.Debug(string.Format("Before fix: {0}", doc));
			FixArchiveCreatorList(doc, xmlns);
			FixClassList(doc, xmlns);
			XDocument correctDocument = AddXmlDeclaration(doc);
			Log.Debug(string.Format("After fix: {0}", doc));
			// XDocument.ToString leaves out the declaration; MakeXmlWithDeclaration adds it back
			// afterwards.
			return correctDocument.Document != null ? correctDocument.Document.ToString() : "";
		}

		/// <summary>
		/// Persists the archiveIndex as an xml file
		/// </summary>
		/// <param name="fileInfo"></param>
		public void Save(FileInfo fileInfo)
		{
			try
			{
				// Throws InvalidOperationException when the path has no directory part, for
				// example a root path.
				Directory.CreateDirectory(fileInfo.DirectoryName ?? throw new InvalidOperationException());
				string xmlString = XmlHandler.RemoveEmptyElements(ToXmlString());
				// Prepends a UTF-8 declaration whenever the cleaned text does not already start
				// with one.
				if (!xmlString.StartsWith("<?xml"))
				{
					xmlString = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + Environment.NewLine + xmlString;
				}
				File.WriteAllText(fileInfo.FullName, xmlString);
			}
			catch (Exception e)
			{
				Log.Error(e);
				throw;
			}
		}

		public string ToXmlString()
		{
			string result;
			// Without a byte-order mark, the decoded string starts directly with the XML
			// declaration.
			var encoding = new UTF8Encoding(false); // http://stackoverflow.com/questions/31896378/why-does-xmlserializer-always-add-encoding-to-declaration
			var settings = new XmlWriterSettings { Encoding = encoding, Indent = true, OmitXmlDeclaration = false, };
			var serializer = new XmlSerializer(typeof(archiveIndex));
			using (var stream = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(stream, settings))
				{
					// The writer is disposed before ToArray runs, so all of its output is flushed
					// into the stream.
					serializer.Serialize(writer, ArchiveIndex);
				}

				result = Encoding.UTF8.GetString(stream.ToArray());
				result = RepairResult(result);
			}
			return MakeXmlWithDeclaration(result);
		}
	}
}
