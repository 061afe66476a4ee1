/*
 * Builds a filled-in archive index through ArchiveIndexHandler and checks it in memory, as printed
 * text, as saved XML and after loading it back from disk. MakeIndex is the shared fixture: two
 * creators, two classification items and a set of index fields. SaveIndex writes that fixture to a
 * fresh file, and XmlHandlerTests reuses both helpers. Loading validates the file, so a broken
 * file surfaces as an InvalidOperationException whose inner exception is
 * IndexFileNotValidException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace LogicArchiveIndex.Tests
{
	public class ArchiveIndexHandlerTests
	{
		/// <summary>
		/// Creators and class items go in through the Persist methods, and the other fields are set
		/// directly on the ArchiveIndex object. With these fields set, the saved file passes the
		/// schema check in XmlHandlerTests.SavedCompleteIndexIsValid.
		/// </summary>
		internal static ArchiveIndexHandler MakeIndex()
		{
			var handler = new ArchiveIndexHandler();
			handler.PersistArchiveCreators(new List<ArchiveCreator>
			{
				new ArchiveCreator("Kommune A", "1990", "2000-06"),
				new ArchiveCreator("Region B", "2000-07-01", "2010")
			});
			handler.PersistFormClassificationItems(new List<ClassListItem>
			{
				new ClassListItem("01.02", "Skoler"), new ClassListItem("03.04", "Veje")
			});
			var index = handler.ArchiveIndex;
			index.archiveInformationPackageID = "AVID.SA.18000.1";
			index.archivePeriodStart = "1990";
			index.archivePeriodEnd = "2010";
			index.systemName = "Sagssystemet";
			index.systemPurpose = "Sagsbehandling";
			index.systemContent = "Sager";
			index.form.formVersion = "2017";
			index.archiveApproval = "Rigsarkivet";
			return handler;
		}

		internal static FileInfo SaveIndex()
		{
			// The path uses a new GUID folder plus a "sub" folder that doesn't exist yet, so Save
			// must create the missing directories. Each call gets its own file, so no two tests
			// share one.
			var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "sub", "archiveIndex.xml"));
			MakeIndex().Save(file);
			return file;
		}

		[Fact]
		public void NewIndexIsEmptyAndCarriesCreatorsAndClasses()
		{
			var empty = new ArchiveIndexHandler();
			Assert.Empty(empty.GetArchiveCreatorList());
			Assert.Empty(empty.GetFormClassificationList());
			// A new index gives false, and setting researchSIP turns it true; only these two
			// states are checked.
			Assert.False(empty.IsNot1007plus);

			var handler = MakeIndex();
			handler.ArchiveIndex.researchSIP = true;
			Assert.True(handler.IsNot1007plus);
			// Creators come back in the order they were persisted.
			Assert.Equal(new[] { "Kommune A (1990:2000-06)", "Region B (2000-07-01:2010)" },
				handler.GetArchiveCreatorList().Select(c => c.ToString()));
			// Fresh ClassListItem instances equal the stored ones, so the items compare by value.
			// ToString joins the code and the text with ": ".
			Assert.Equal(new[] { new ClassListItem("01.02", "Skoler"), new ClassListItem("03.04", "Veje") },
				handler.GetFormClassificationList());
			Assert.Equal("01.02: Skoler", handler.GetFormClassificationList()[0].ToString());
		}

		[Fact]
		public void ToStringPrintsTheIndexFields()
		{
			var printed = MakeIndex().ArchiveIndex.ToString();

			Assert.Contains("systemName = \"Sagssystemet\"", printed);
			Assert.Contains("\"Kommune A\"", printed);
			Assert.Contains("\"Region B\"", printed);
		}
	
		[Fact]
		public void SaveWritesCreatorTriplesAndClassPairsWithoutEmptyElements()
		{
			Assert.StartsWith("<?xml", MakeIndex().ToXmlString());

			var file = SaveIndex();

			var text = File.ReadAllText(file.FullName);
			Assert.StartsWith("<?xml", text);
			var doc = XDocument.Parse(text);
			// archiveCreatorList holds flat siblings, one name/start/end triple per creator with
			// no wrapper around each creator. classList alternates code and text in the same way.
			Assert.Equal(
				new[] { "creatorName", "creationPeriodStart", "creationPeriodEnd", "creatorName", "creationPeriodStart", "creationPeriodEnd" },
				doc.Root.Elements().Single(e => e.Name.LocalName == "archiveCreatorList").Elements().Select(e => e.Name.LocalName));
			Assert.Equal(new[] { "01.02", "Skoler", "03.04", "Veje" },
				doc.Descendants().Single(e => e.Name.LocalName == "classList").Elements().Select(e => e.Value));
			// No element in the saved file is empty, so unset fields are left out rather than
			// written with no value.
			Assert.DoesNotContain(doc.Descendants(), e => e.Value == string.Empty);

			// GetTempFileName creates a real file, so using its path as a folder makes Save fail
			// with an IOException.
			var notAFolder = Path.GetTempFileName();
			Assert.ThrowsAny<IOException>(() => MakeIndex().Save(new FileInfo(Path.Combine(notAFolder, "archiveIndex.xml"))));
		}

		[Fact]
		public void SavedIndexLoadsBackByFileAndByPath()
		{
			var file = SaveIndex();

			// Loading by FileInfo and loading by path string must give the same IndexPath and the
			// same contents.
			foreach (var loaded in new[] { new ArchiveIndexHandler(file), new ArchiveIndexHandler(file.FullName) })
			{
				Assert.Equal(file.FullName, loaded.IndexPath);
				Assert.Equal(new[] { "Kommune A (1990:2000-06)", "Region B (2000-07-01:2010)" },
					loaded.GetArchiveCreatorList().Select(c => c.ToString()));
				Assert.Equal(MakeIndex().GetFormClassificationList(), loaded.GetFormClassificationList());
			}

			// Singleline lets .* span line breaks, so the whole classList element is removed.
			// Persisting onto the reloaded index must then yield only the new item.
			File.WriteAllText(file.FullName, Regex.Replace(File.ReadAllText(file.FullName), "<classList>.*</classList>", "", RegexOptions.Singleline));
			var withoutClasses = new ArchiveIndexHandler(file);
			withoutClasses.PersistFormClassificationItems(new List<ClassListItem> { new ClassListItem("05.06", "Miljø") });
			Assert.Equal("05.06: Miljø", withoutClasses.GetFormClassificationList().Single().ToString());
		}

		[Fact]
		public void UnknownElementFailsNamingLineAndColumn()
		{
			var file = SaveIndex();
			// An empty element that the schema doesn't know is inserted before komNum, so loading
			// the file must fail.
			File.WriteAllText(file.FullName, File.ReadAllText(file.FullName).Replace("<komNum>", "<ukendt/><komNum>"));

			var e = Assert.Throws<InvalidOperationException>(() => new ArchiveIndexHandler(file.FullName));

			var notValid = Assert.IsType<IndexFileNotValidException>(e.InnerException);
			// The inner message names the unexpected element together with the line and column
			// where it was found.
			Assert.Matches("Ikke forventet element: ukendt på linje [0-9]+, kolonne [0-9]+", notValid.Message);
		}
	}
}
