using Matrox.PowerDesk.MonitorsDB;
using Xunit;

namespace Tests
{
	public class MonitorsDBTests
	{
		[Fact]
		public void RenameKeepsModels()
		{
			Manufacturers db = new Manufacturers();
			db.AddManufacturer("A");
			db.GetModels("A").AddModel("M");
			Assert.True(db.RenameManufacturer("A", "B"));
			Assert.True(db.GetModels("B").Contains("M"));
		}
	}
}
