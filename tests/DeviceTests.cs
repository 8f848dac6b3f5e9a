/*
 * Checks the device table lookup: a known model string yields its full name and summed graphics
 * score, the first matching row wins, and an unknown string gives null.
 */
using Xunit;

public class DeviceTests
{
	[Fact]
	public void KnownModelGivesItsScores ()
	{
		DeviceData device = DeviceDatabase.GetDeviceData("samsung SM-G925F");
		Assert.Equal("Samsung Galaxy S6 Edge", device.FullName);
		Assert.Equal(1615 + 20578, device.ScoreGraphics);
	}

	[Fact]
	public void FirstMatchingRowWinsAndUnknownGivesNull ()
	{
		Assert.Equal("SGH-I337", DeviceDatabase.GetDeviceData("samsung SGH-I337M").FactoryName);
		Assert.Null(DeviceDatabase.GetDeviceData("Nokia 3310"));
	}
}
