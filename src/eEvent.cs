/// <summary>
/// Names game events such as deaths, purchases, rewarded videos and bike upgrades; values number
/// from zero in declaration order.
/// </summary>
public enum eEvent
{
	ControlModeChanged,
	Play,
	Die,
	DiePoliceChase,
	Levelup,
	Revive,
	Opened_Options,
	Opened_PremiumMembership,
	Opened_Shop,
	Opened_ShopFree,
	IAPBought,
	VideoWatched_FreeCash,
	VideoWatched_DoubleCash,
	VideoWatched_FreeEnergy,
	RechargeEnergy,
	SkipMission,
	BuyBike,
	UpgradeBike,
	DeviceModel,
	UnlockPoliceChase,
	MultiplayerFinished
}
