using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ShopSellsAnItemForTheCoinsItCosts()
	{
		Scene.Load("shop");
		var shop = Scene.Add<nameHIT>();
		Scene.Box(shop.transform);
		shop.priceArr = new Transform[8];
		for (var i = 0; i < 8; i++)
			shop.priceArr[i] = Scene.Make("price" + i);
		var item = Scene.Thing("item 03", 10);
		Engine.Frame();
		Scene.Hit(item, shop.transform);
		Assert.True(Scene.Shown(shop.buyButton));
		Assert.False(Scene.Shown(shop.selectButton));

		PlayerPrefs.SetInt("coin", 400);
		shop.buy();
		Assert.True(Scene.Shown(shop.infMoney));
		Engine.Run(1.5f);
		Assert.False(Scene.Shown(shop.infMoney));
		Assert.Equal(400, Scene.Saved("coin"));

		PlayerPrefs.SetInt("coin", 500);
		shop.buy();
		Assert.Equal(50, Scene.Saved("coin"));
		Assert.Equal(1, Scene.Saved("item03"));
		Assert.Equal("50", shop.coinText.text);
		Assert.False(Scene.Shown(shop.priceArr[3]) || Scene.Shown(shop.buyButton));
		Assert.True(Scene.Shown(shop.selectButton));

		var away = Scene.Make("away", null, 10);
		Scene.Hit(item, away);
		Scene.Hit(item, shop.transform);
		Assert.True(Scene.Shown(shop.selectButton));
		Assert.False(Scene.Shown(shop.buyButton));

		shop.select();
		Assert.Equal(3, Scene.Saved("Dno"));
		Assert.False(Scene.Shown(shop.selectButton));
		Scene.Hit(item, away);
		Scene.Hit(item, shop.transform);
		Assert.False(Scene.Shown(shop.selectButton));
	}
}
