/*
 * Holds a fixed table of device rows, each with two benchmark scores, and looks a row up by
 * scanning for the first factory code found inside a model string. Callers get the whole row,
 * including ScoreGraphics, or null when no code matches, so the order of rows decides which one
 * wins when several codes fit.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One table row holds a display name, the factory code matched against model strings, and a 2D
/// score and a 3D score.
/// </summary>
public class DeviceData
{
	public string FullName = string.Empty;
	public string FactoryName = string.Empty;
	public int Score2D;
	public int Score3D;

	public DeviceData(string FullName, string FactoryName, int Score2D, int Score3D) {
		this.FullName = FullName;
		this.FactoryName = FactoryName;
		this.Score2D = Score2D;
		this.Score3D = Score3D;
	}
	
	/// <summary>
	/// This is the sum of both scores, so the Galaxy SIII rows give 1386 + 5020 = 6406.
	/// </summary>
	public int ScoreGraphics {
		get {
			return Score2D+Score3D;
		}
	}
}

public class DeviceDatabase
{
	/// <summary>
	/// Order matters to GetDeviceData, because a later code that contains an earlier one is never
	/// returned. A model with SGH-I337M matches the SGH-I337 row first, and one with GT-I9502
	/// matches the GT-I950 row. Those pairs carry equal scores, so only FactoryName differs.
	/// </summary>
	static List<DeviceData> devices = new List<DeviceData> {
		new DeviceData("Samsung Galaxy SIII",  "SHV-E210", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SGH-I747", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SGH-N064", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SGH-N035", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SCH-J021", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SCH-R530", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SCH-I535", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SCH-S960L", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SCH-S968C", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "GT-I968C", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "SCH-I939", 1386, 5020),
		new DeviceData("Samsung Galaxy SIII", "GT-I930", 1386, 5020),
		
		new DeviceData("Samsung Galaxy S4", "GT-I950", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SHV-E300", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SHV-E330", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SGH-I337", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SGH-M919", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SCH-I545", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SPH-L720", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SCH-R970", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "GT-I9502", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SGH-N045", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SGH-I337M", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SGH-M919V", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SCH-R970X", 1621, 6449),
		new DeviceData("Samsung Galaxy S4", "SCH-R970C", 1621, 6449),
		
		new DeviceData("Samsung Galaxy S5", "SM-G900", 1621, 6449),
		new DeviceData("Samsung Galaxy S5", "SM-900", 1621, 6449),
		new DeviceData("Samsung Galaxy S5", "SCL23", 1621, 6449),
		new DeviceData("Samsung Galaxy S5", "SC-04F", 1621, 6449),

		new DeviceData("Samsung Galaxy S6", "SM-G920", 1649, 13668),

		new DeviceData("Samsung Galaxy S6 Edge", "SM-G925", 1615, 20578),

		new DeviceData("Samsung Galaxy Grand Prime", "G530", 1059, 4225),

		new DeviceData("Samsung Galaxy J1", "J100", 1080, 4551),

		new DeviceData("Motorola Moto X", "XT1058", 1594, 5727),
		new DeviceData("Motorola Moto X", "XT1053", 1594, 5727),
		new DeviceData("Motorola Moto X", "XT1052", 1594, 5727),
		new DeviceData("Motorola Moto X", "XT1056", 1594, 5727),
		new DeviceData("Motorola Moto X", "XT1060", 1594, 5727),
		new DeviceData("Motorola Moto X", "XT1055", 1594, 5727),

		new DeviceData("Motorola Moto G (2nd Gen)", "XT1063", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1064", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1068", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1069", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1072", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1077", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1078", 937, 3780),
		new DeviceData("Motorola Moto G (2nd Gen)", "XT1079", 937, 3780),

		new DeviceData("LG G-Pad 8.3", "LG-V500", 1235, 4991),
		
		new DeviceData("HTC One M9", "HTC One M9", 1649, 19870),

		new DeviceData("nubia Z9 Max", "NX510J", 1628, 20295),
	};

	/// <summary>
	/// The first row, in list order, whose FactoryName stands in the model string, else null.
	/// </summary>
	public static DeviceData GetDeviceData(string deviceModel) {
		// Contains is an ordinal, case-sensitive substring test, so codes must appear in the model
		// exactly as written. A null deviceModel throws when the first row is tested, and a model
		// such as SM-G900F matches the SM-G900 row.
		return devices.Find(d => deviceModel.Contains(d.FactoryName));
	}
}
