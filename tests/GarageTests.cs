/*
 * These tests drive the vehicle garage through the example host's "call" commands on
 * SwipeSimpleCS. They cover buying the vehicle saved under "biketype", refusing a purchase and
 * opening the coin store instead, and stepping through the vehicles with wrap-around. Each test
 * starts a fresh game with Begin and the given PlayerPrefs pairs. The results are read back from
 * PlayerPrefs and from which objects are active.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Play {

	[Fact]
	public void GarageBuysTheSavedVehicle () {
		// The buy takes all 7000 coins, so vehicle index 3 costs 7000. Ownership is saved
		// one-based, as "Bike4".
		Begin ("Tcoins", 7000, "biketype", 3);
		Assert.True (Shown ("AllBikes3"));
		Assert.True (Shown ("BuyBtnObj"));
		Run ("call SwipeSimpleCS BuyBikeMenu");
		Assert.Equal (0, PlayerPrefs.GetInt ("Tcoins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Bike4"));
		Assert.True (Shown ("SelcBtnObj"));
		// Stepping back from index 3 lands on 2, whose price text must read "$ 5000". The 0.1 s
		// wait runs frames before the text is read.
		Run ("call SwipeSimpleCS PrevsBike", "wait 0.1");
		Assert.Equal ("$ 5000", Text ("buyTxt"));
		Assert.Equal (2, PlayerPrefs.GetInt ("biketype"));
	}

	[Theory]
	[InlineData (0, 10000)]
	[InlineData (4, 9999)]
	public void GarageOpensTheCoinStoreWhenItCannotBuy (int vehicle, int coins) {
		Begin ("Tcoins", coins, "biketype", vehicle);
		Run ("call SelecObj SetActive true", "call SwipeSimpleCS BuyBikeMenu");
		Assert.True (Shown ("scoreobj"));
		Assert.False (Shown ("SelecObj"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("Tcoins"));
	}

	[Fact]
	public void GarageWrapsAroundAndUpdateCarsReappliesTheChoice () {
		Begin ();
		// From index 0, PrevsBike wraps to 4, the last vehicle, and NextBike wraps back to 0,
		// which shows the select button.
		Run ("call SwipeSimpleCS PrevsBike");
		Assert.Equal (4, PlayerPrefs.GetInt ("biketype"));
		Assert.True (Shown ("AllBikes4"));
		Run ("call SwipeSimpleCS NextBike");
		Assert.Equal (0, PlayerPrefs.GetInt ("biketype"));
		Assert.True (Shown ("SelcBtnObj"));
		// Writing "biketype" straight to PlayerPrefs and calling UpdateCars must switch the shown
		// model to AllBikes2, hide AllBikes0 and offer the buy button.
		PlayerPrefs.SetInt ("biketype", 2);
		Run ("call SwipeSimpleCS UpdateCars");
		Assert.True (Shown ("AllBikes2"));
		Assert.False (Shown ("AllBikes0"));
		Assert.True (Shown ("BuyBtnObj"));
	}
}
