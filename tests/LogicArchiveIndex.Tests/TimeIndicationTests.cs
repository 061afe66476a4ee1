/*
 * Checks how TimeIndication reads and prints a year, a year-month or a full date, and how
 * TimeIndicationPeriod judges order and containment. A bad time doesn't throw: Parsed.Valid turns
 * false and StateTxt carries the message.
 */
using System;
using Xunit;

namespace LogicArchiveIndex.Tests
{
	public class TimeIndicationTests
	{
		[Fact]
		public void TimeIndicationsAreBuiltAndPeriodsCompared()
		{
			// A one-digit month or day is padded to two digits, so "2001-2-3" prints as
			// "2001-02-03".
			Assert.Equal("2001-02-03", new TimeIndication("2001-2-3").ToString());
			Assert.Equal("2001-02", new TimeIndication("2001", "2").ToString());
			Assert.Equal("2001-02-03", new TimeIndication(new[] { "2001", "02", "03" }).ToString());
			Assert.Equal("2001-02-03", new TimeIndication(new DateTime(2001, 2, 3)).ToString());
			Assert.True(new TimeIndication("2001-02-28").Parsed.Valid);

			var period = new TimeIndicationPeriod(new TimeIndication("1990"), new TimeIndication("2000-06"));
			Assert.True(period.IsValid);
			Assert.False(new TimeIndicationPeriod(new TimeIndication("2000-06"), new TimeIndication("1990")).IsValid);
			Assert.True(new TimeIndicationPeriod(new TimeIndication("1995"), new TimeIndication("1999")).IsWithin(period));
			// Containment needs both ends inside: 1990 to 2000-06 is not within 1995 to 2005
			// because 1990 lies before 1995.
			Assert.False(period.IsWithin(new TimeIndicationPeriod(new TimeIndication("1995"), new TimeIndication("2005"))));
		}

		/// <summary>
		/// Years must lie between 1700 and 2100, so "20011" fails the year range, and month "123"
		/// fails the range check too. "2001-02-29" passes every part check but fails as a calendar
		/// date, since 2001 is not a leap year.
		/// </summary>
		[Theory]
		[InlineData("1699", "År skal være mellem 1700 og 2100")]
		[InlineData("20011", "År skal være mellem 1700 og 2100")]
		[InlineData("2001-123", "Måned skal være mellem 1 og 12")]
		[InlineData("2001-01-123", "Dato skal være mellem 1 og 31")]
		[InlineData("20x1", "År skal bestå af tal")]
		[InlineData("2001-00", "Måned skal være mellem 1 og 12")]
		[InlineData("2001-ab", "Måned skal bestå af tal")]
		[InlineData("2001-01-32", "Dato skal være mellem 1 og 31")]
		[InlineData("2001-01-x", "Dato skal bestå af tal")]
		[InlineData("2001-02-29", "Ugyldig dato")]
		public void BadPartsGiveDanishMessages(string time, string message)
		{
			var parsed = new TimeIndication(time).Parsed;

			Assert.False(parsed.Valid);
			// The test checks only that the message appears within StateTxt.
			Assert.Contains(message, parsed.StateTxt);
		}
	}
}
