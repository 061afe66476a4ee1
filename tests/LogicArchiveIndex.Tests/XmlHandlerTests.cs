/*
 * Exercises XmlHandler: it checks well-formedness, validates a saved index against the archive
 * index schema, deserializes with that check, and renders HTML. Valid files come from
 * ArchiveIndexHandlerTests.SaveIndex, and invalid ones are made by text replacement on that XML.
 */
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace LogicArchiveIndex.Tests
{
	public class XmlHandlerTests
	{
		[Fact]
		public void IsWellFormedGivesTheParsersMessage()
		{
			var handler = new XmlHandler();
			Assert.True(handler.IsWellFormed("<a><b/></a>").WellFormed);

			var result = handler.IsWellFormed("<a><b></a>");
			Assert.False(result.WellFormed);
			// The parser's own message, which names the line, is passed back in Message.
			Assert.Contains("Line 1", result.Message);
		}
	
		[Fact]
		public void SavedCompleteIndexIsValid()
		{
			var result = new XmlHandler().VerifyXml(ArchiveIndexHandlerTests.SaveIndex());

			// Errors is passed as the assert message, so a failure shows the schema errors.
			Assert.True(result.IsValid, result.Errors);
			Assert.Equal(string.Empty, result.Errors);
		}

		/// <summary>
		/// The rows remove systemName, put archiveTypeClosedFiles before archiveType to break
		/// element order, and give a boolean the value "nej". The misplaced element is reported as
		/// the schema expecting archiveType.
		/// </summary>
		[Theory]
		[InlineData("<systemName>Sagssystemet</systemName>", "", "expected: 'systemName'")]
		[InlineData("<archiveType>", "<archiveTypeClosedFiles>false</archiveTypeClosedFiles><archiveType>", "expected: 'archiveType'")]
		[InlineData("<komNum>false</komNum>", "<komNum>nej</komNum>", "'nej' is not a valid Boolean value")]
		public void InvalidIndexGivesErrorsWithLine(string element, string replacement, string message)
		{
			var xml = File.ReadAllText(ArchiveIndexHandlerTests.SaveIndex().FullName).Replace(element, replacement);

			// The XML text is validated against the archive index schema that
			// XmlHandler.TheArchiveIndexXsd supplies.
			var result = new XmlHandler().VerifyXml(xml, XmlHandler.TheArchiveIndexXsd);

			Assert.False(result.IsValid);
			Assert.Contains(message, result.Errors);
			Assert.Matches("Linje: [1-9]", result.Errors);
		}

		[Fact]
		public void MakeFileToObjectChecksTheSchemaFirst()
		{
			var xml = File.ReadAllText(ArchiveIndexHandlerTests.SaveIndex().FullName);
			// Valid XML yields an archiveIndex object. Removing the required cprNum makes the same
			// call throw IndexFileNotValidException, whose message names that element.
			Assert.IsType<archiveIndex>(new XmlHandler().MakeFileToObject(xml, typeof(archiveIndex)));

			var e = Assert.Throws<IndexFileNotValidException>(() =>
				new XmlHandler().MakeFileToObject(xml.Replace("<cprNum>false</cprNum>", ""), typeof(archiveIndex)));
			Assert.Contains("'cprNum'", e.Message);
		}
	
		[Fact]
		public async Task AsHtmlShowsTheIndex()
		{
			var xml = File.ReadAllText(ArchiveIndexHandlerTests.SaveIndex().FullName);

			// AsHtmlAsync is static and takes the XML text. systemName becomes the page title, and
			// each creator's name and dates become table cells.
			var html = await XmlHandler.AsHtmlAsync(xml);

			Assert.Contains("<title>Sagssystemet</title>", html);
			Assert.Contains("<td>Region B</td>", html);
			Assert.Contains("<td>2000-07-01</td>", html);
			Assert.Contains("<td>Kommune A</td>", html);
			Assert.Contains("<td>2000-06</td>", html);
		}
	}
}
