/*
 * Checks RuleApplier on an index's period dates. The results are read straight after construction,
 * so the rules run in the constructor, and Errors is empty when FoundErrors is false.
 */
using Xunit;

namespace LogicArchiveIndex.Tests
{
	public class RuleApplierTests
	{
		[Fact]
		public void SoundIndexGivesNoErrors()
		{
			var index = new ArchiveIndexHandler().ArchiveIndex;
			// Mixed precisions count as sound: a year start with a full-date end, and a document
			// period whose start equals its end.
			index.archivePeriodStart = "1990";
			index.archivePeriodEnd = "2010-12-31";
			index.documentPeriodStart = "1990-02";
			index.documentPeriodEnd = "1990-02";

			var rules = new RuleApplier(index);

			Assert.False(rules.FoundErrors);
			Assert.Equal(string.Empty, rules.Errors);
		}

		[Fact]
		public void BadDatesAreReportedInDanish()
		{
			var index = new ArchiveIndexHandler().ArchiveIndex;
			// Two faults at once, month 13 and 30 February, both appear in one Errors text under
			// one heading, so checking doesn't stop at the first fault.
			index.archivePeriodStart = "1990-13";
			index.archivePeriodEnd = "2010";
			index.documentPeriodStart = "2001-02-30";

			var rules = new RuleApplier(index);

			Assert.True(rules.FoundErrors);
			Assert.StartsWith("Følgende fejl fundet:", rules.Errors);
			Assert.Contains("Måned skal være mellem 1 og 12", rules.Errors);
			Assert.Contains("Ugyldig dato", rules.Errors);
		}

		[Fact]
		public void StartAfterEndIsAnError()
		{
			var index = new ArchiveIndexHandler().ArchiveIndex;
			// Only the document period is set, and its 2010 start after a 2009-12 end is reported
			// even though the archive period is unset.
			index.documentPeriodStart = "2010";
			index.documentPeriodEnd = "2009-12";

			Assert.True(new RuleApplier(index).FoundErrors);
		}
	}
}
