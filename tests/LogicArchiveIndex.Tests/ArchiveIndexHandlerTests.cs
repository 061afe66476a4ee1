using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace LogicArchiveIndex.Tests
{
	public class ArchiveIndexHandlerTests
	{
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
			return handler;
		}

		[Fact]
		public void NewIndexIsEmptyAndCarriesCreatorsAndClasses()
		{
			var empty = new ArchiveIndexHandler();
			Assert.Empty(empty.GetArchiveCreatorList());
			Assert.Empty(empty.GetFormClassificationList());
			Assert.False(empty.IsNot1007plus);

			var handler = MakeIndex();
			handler.ArchiveIndex.researchSIP = true;
			Assert.True(handler.IsNot1007plus);
			Assert.Equal(new[] { "Kommune A (1990:2000-06)", "Region B (2000-07-01:2010)" },
				handler.GetArchiveCreatorList().Select(c => c.ToString()));
			Assert.Equal(new[] { new ClassListItem("01.02", "Skoler"), new ClassListItem("03.04", "Veje") },
				handler.GetFormClassificationList());
			Assert.Equal("01.02: Skoler", handler.GetFormClassificationList()[0].ToString());
		}

		[Fact]
		public void ToStringPrintsTheIndexFields()
		{
			var handler = MakeIndex();
			handler.ArchiveIndex.systemName = "Sagssystemet";

			var printed = handler.ArchiveIndex.ToString();

			Assert.Contains("systemName = \"Sagssystemet\"", printed);
			Assert.Contains("\"Kommune A\"", printed);
			Assert.Contains("\"Region B\"", printed);
		}
	}
}
