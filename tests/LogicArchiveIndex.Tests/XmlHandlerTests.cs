using System.IO;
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
			Assert.Contains("Line 1", result.Message);
		}
	
		[Fact]
		public void SavedCompleteIndexIsValid()
		{
			var result = new XmlHandler().VerifyXml(ArchiveIndexHandlerTests.SaveIndex());

			Assert.True(result.IsValid, result.Errors);
			Assert.Equal(string.Empty, result.Errors);
		}

		[Theory]
		[InlineData("<systemName>Sagssystemet</systemName>", "", "expected: 'systemName'")]
		[InlineData("<archiveType>", "<archiveTypeClosedFiles>false</archiveTypeClosedFiles><archiveType>", "expected: 'archiveType'")]
		[InlineData("<komNum>false</komNum>", "<komNum>nej</komNum>", "'nej' is not a valid Boolean value")]
		public void InvalidIndexGivesErrorsWithLine(string element, string replacement, string message)
		{
			var xml = File.ReadAllText(ArchiveIndexHandlerTests.SaveIndex().FullName).Replace(element, replacement);

			var result = new XmlHandler().VerifyXml(xml, XmlHandler.TheArchiveIndexXsd);

			Assert.False(result.IsValid);
			Assert.Contains(message, result.Errors);
			Assert.Matches("Linje: [1-9]", result.Errors);
		}

		[Fact]
		public void MakeFileToObjectChecksTheSchemaFirst()
		{
			var xml = File.ReadAllText(ArchiveIndexHandlerTests.SaveIndex().FullName);
			Assert.IsType<archiveIndex>(new XmlHandler().MakeFileToObject(xml, typeof(archiveIndex)));

			var e = Assert.Throws<IndexFileNotValidException>(() =>
				new XmlHandler().MakeFileToObject(xml.Replace("<cprNum>false</cprNum>", ""), typeof(archiveIndex)));
			Assert.Contains("'cprNum'", e.Message);
		}
	}
}
