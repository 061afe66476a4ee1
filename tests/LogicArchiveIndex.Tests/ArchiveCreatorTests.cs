/*
 * Checks that an archive creator can be built from a name and either two strings, two
 * TimeIndication values or a TimeIndicationPeriod, with each printing as "name (start:end)". It
 * also checks which bad argument gives which ArgumentException message.
 */
using System;
using Xunit;

namespace LogicArchiveIndex.Tests
{
	public class ArchiveCreatorTests
	{
		[Fact]
		public void CreatorIsBuiltFromNameAndPeriod()
		{
			var start = new TimeIndication("1990");
			var end = new TimeIndication("2000-06-30");

			// Each time prints with the precision it was given, so the year-only start stays
			// "1990" next to a full-date end.
			Assert.Equal("Kommune A (1990:2000-06-30)", new ArchiveCreator("Kommune A", "1990", "2000-06-30").ToString());
			Assert.Equal("Kommune A (1990:2000-06-30)", new ArchiveCreator("Kommune A", start, end).ToString());
			Assert.Equal("Kommune A (1990:2000-06-30)",
				new ArchiveCreator("Kommune A", new TimeIndicationPeriod(start, end)).ToString());
		}

		/// <summary>
		/// Each row breaks one check: a whitespace-only name, an empty start, an empty end, month
		/// 13, and a start after the end. The last two rows share one message.
		/// </summary>
		[Theory]
		[InlineData(" ", "1990", "2000", "Der skal angives et navn")]
		[InlineData("Kommune A", "", "2000", "Start er ikke valid")]
		[InlineData("Kommune A", "1990", "", "Slut er ikke valid")]
		[InlineData("Kommune A", "1990-13", "2000", "Tidsperioden er ikke valid")]
		[InlineData("Kommune A", "2000", "1990", "Tidsperioden er ikke valid")]
		public void BadCreatorThrowsWithDanishMessage(string name, string start, string end, string message)
		{
			var e = Assert.Throws<ArgumentException>(() => new ArchiveCreator(name, start, end));
			Assert.Equal(message, e.Message);
		}

		[Fact]
		public void ReversedPeriodIsRefused()
		{
			// The reversed period itself builds without throwing; only ArchiveCreator refuses it.
			var period = new TimeIndicationPeriod(new TimeIndication("2000"), new TimeIndication("1990"));

			var e = Assert.Throws<ArgumentException>(() => new ArchiveCreator("Kommune A", period));
			Assert.Equal("Tidsperioden er ikke valid", e.Message);
		}
	}
}
