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
	}
}
