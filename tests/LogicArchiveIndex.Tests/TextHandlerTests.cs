/*
 * Checks the text blocks that TextHandler gives, one block per archiveIndex property. The shared
 * Instance serves texts that come with the library. A LocalArchiveTexts.xml placed beside the
 * library assembly replaces those texts for a newly built handler.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LogicArchiveIndex.Tests
{
	// Both tests stay in this class so that they never run at once: one writes LocalArchiveTexts.xml beside the library.
	public class TextHandlerTests
	{
		[Fact]
		public void EmbeddedTextsComeOneBlockPerFieldInNaturalOrder()
		{
			var blocks = TextHandler.Instance.GetTextBlocks.ToList();

			// Ids run from 1 to the number of archiveIndex properties, and controlName follows the
			// property order that reflection returns. Adding a property without a matching block
			// makes this test fail.
			Assert.Equal(Enumerable.Range(1, typeof(archiveIndex).GetProperties().Length).Select(i => i.ToString()),
				blocks.Select(b => b.id));
			Assert.Equal(typeof(archiveIndex).GetProperties().Select(p => p.Name), blocks.Select(b => b.controlName));
			Assert.All(blocks, b => Assert.NotEqual(string.Empty, b.versions.bilag9.hover));
		}

		[Fact]
		public void LocalArchiveTextsBesideTheLibraryReplaceTheEmbedded()
		{
			var local = Path.Combine(Path.GetDirectoryName(typeof(TextHandler).Assembly.Location), "LocalArchiveTexts.xml");
			// The values are padded with spaces so the test can show that loaded texts and control
			// names are trimmed.
			const string versions = "<versions><normal><text> Tekst </text><hover> Hjælp </hover></normal>"
				+ "<bilag9><text> Bilag </text><hover> Hjælp </hover></bilag9></versions>";
			// The ids are written in the order 10, 12345678901, 9. Two blocks name form, and both
			// are kept.
			File.WriteAllText(local, "<archiveindextexts><block id=\"10\"><controlName> systemName </controlName>" + versions
				+ "</block><block id=\"12345678901\"><controlName>form</controlName>" + versions
				+ "</block><block id=\"9\"><controlName>form</controlName>" + versions + "</block></archiveindextexts>");
			try
			{
				// The constructor is non-public, so reflection builds a fresh handler that reads
				// the local file, rather than using Instance.
				var handler = (TextHandler)Activator.CreateInstance(typeof(TextHandler), nonPublic: true);

				var blocks = handler.GetTextBlocks.ToList();
				// Blocks sort by numeric id: "9" comes before "10", which string order would
				// reverse, and an id larger than the int range still sorts last.
				Assert.Equal(new[] { "9", "10", "12345678901" }, blocks.Select(b => b.id));
				Assert.Equal("systemName", blocks[1].controlName);
				Assert.Equal("Tekst", blocks[1].versions.normal.text);
				Assert.Equal("Bilag", blocks[1].versions.bilag9.text);
			}
			finally
			{
				// Deleting the file in finally means a failed assert can't leave local texts in
				// place for later runs.
				File.Delete(local);
			}
		}
	}
}
