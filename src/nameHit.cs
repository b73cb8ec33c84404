/// <summary>
/// Runs a shop for seven items named "item 01" to "item 07", keeping ownership, the chosen item and
/// the coin balance in PlayerPrefs. A trigger entry stores the touching object's name in the static
/// hitName. It then reads that item's saved state to decide which of the buy and select buttons to
/// show. buy and select later act on whatever name hitName holds at that moment, so they depend on
/// a trigger entry having happened first. A purchase checks the saved balance against a fixed
/// price. A shortfall shows a warning, and the timer coroutine hides it again after 1.5 seconds.
/// </summary>
[System.Serializable]
public class nameHIT : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Indexed by item number: only entries 2 to 7 are used, each hidden once that item is owned.
	/// </summary>
	public UnityEngine.Transform[] priceArr;
	public UnityEngine.UI.Text coinText;
	/// <summary>
	/// Each buy branch sets this price afresh, so its value between calls has no meaning.
	/// </summary>
	public int dogCost;
	/// <summary>
	/// Copy of the saved "coin" balance, read again before every purchase check and written back
	/// after a successful one.
	/// </summary>
	public int ourCoins;
	public UnityEngine.Transform infMoney;
	public UnityEngine.Transform buyButton;
	/// <summary>
	/// Saved ownership flag of the entered item: 0, which is also the default for a missing key,
	/// means not owned, and buy stores 1.
	/// </summary>
	public int buyValue;
	[System.NonSerialized]
	public static string hitName;
	/// <summary>
	/// Number of the item currently chosen, read from "Dno" with default 0.
	/// </summary>
	public int selectedItemIndex;
	public UnityEngine.Transform selectButton;
	public nameHIT()
	{
	}
	/// <summary>
	/// All three overlays start hidden until a trigger entry decides which buttons to show.
	/// </summary>
	public virtual void Start()
	{
		((UnityEngine.Component)this.infMoney).gameObject.active = false;
		((UnityEngine.Component)this.selectButton).gameObject.active = false;
		((UnityEngine.Component)this.buyButton).gameObject.active = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Any entering object overwrites the name, even one matching no item; then no block below
		// runs and the buttons keep the state left by the previous entry.
		nameHIT.hitName = ((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name;
		this.selectedItemIndex = UnityEngine.PlayerPrefs.GetInt("Dno", 0);
		// The names are distinct, so at most one of these seven blocks runs per entry.
		if (nameHIT.hitName.Equals("item 01"))
		{
			// Unlike items 02 to 07, an owned item 01 hides no price label.
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item01", 0);
			UnityEngine.Debug.Log("PATTY NAME:" + nameHIT.hitName);
			UnityEngine.Debug.Log("value:" + this.buyValue);
			// Example: with "item01" never saved, GetInt returns 0, so buy is offered and select
			// is hidden.
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				// Builds the chosen item's name from "Dno". With Dno 1 this gives "item 01", which
				// matches, so the select button stays hidden because the item is already in use.
				// Any other Dno shows the button.
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
		if (nameHIT.hitName.Equals("item 02"))
		{
			// Same pattern as item 01, except that an owned item also hides its label priceArr[2].
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item02", 0);
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.priceArr[2]).gameObject.active = false;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				// Example: Dno 2 gives "item 02", so an owned item 02 that is already chosen shows
				// neither button.
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
		if (nameHIT.hitName.Equals("item 03"))
		{
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item03", 0);
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.priceArr[3]).gameObject.active = false;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
		// This block and the ones after it repeat the item 02 pattern, each with its own key and
		// label index.
		if (nameHIT.hitName.Equals("item 04"))
		{
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item04", 0);
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.priceArr[4]).gameObject.active = false;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
		if (nameHIT.hitName.Equals("item 05"))
		{
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item05", 0);
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.priceArr[5]).gameObject.active = false;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
		if (nameHIT.hitName.Equals("item 06"))
		{
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item06", 0);
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.priceArr[6]).gameObject.active = false;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
		// The last item uses key "item07" and label index 7.
		if (nameHIT.hitName.Equals("item 07"))
		{
			this.buyValue = UnityEngine.PlayerPrefs.GetInt("item07", 0);
			if (this.buyValue == 0)
			{
				((UnityEngine.Component)this.buyButton).gameObject.active = true;
				((UnityEngine.Component)this.selectButton).gameObject.active = false;
			}
			else
			{
				((UnityEngine.Component)this.priceArr[7]).gameObject.active = false;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				if (nameHIT.hitName == "item 0" + this.selectedItemIndex)
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = false;
					UnityEngine.Debug.Log("selected");
				}
				else
				{
					((UnityEngine.Component)this.selectButton).gameObject.active = true;
				}
			}
		}
	}
	/// <summary>
	/// Only items 02 to 07 have a price here; when hitName holds "item 01" or any other name,
	/// nothing changes.
	/// </summary>
	public virtual void buy()
	{
		UnityEngine.Debug.Log("ITEM ?? :: " + nameHIT.hitName);
		if (nameHIT.hitName.Equals("item 02"))
		{
			// Example: with 200 coins saved, 150 is not greater than 200, so the purchase goes
			// through and leaves 50. With 100 coins the warning shows instead.
			this.dogCost = 150;
			this.ourCoins = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			// The test is strict, so an exact balance is enough: 150 coins buys item 02 and leaves
			// 0.
			if (this.dogCost > this.ourCoins)
			{
				((UnityEngine.Component)this.infMoney).gameObject.active = true;
				// Each shortfall starts its own coroutine, so after quick repeats the warning
				// hides 1.5 seconds after the first one.
				this.StartCoroutine_Auto(this.timer());
			}
			else
			{
				((UnityEngine.Component)this.priceArr[2]).gameObject.active = false;
				this.ourCoins -= this.dogCost;
				UnityEngine.PlayerPrefs.SetInt("coin", this.ourCoins);
				// The saved flag is what OnTriggerEnter reads later, so the item counts as owned
				// on every later entry.
				UnityEngine.PlayerPrefs.SetInt("item02", 1);
				this.coinText.text = string.Empty + this.ourCoins;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				((UnityEngine.Component)this.selectButton).gameObject.active = true;
			}
		}
		if (nameHIT.hitName.Equals("item 03"))
		{
			// Prices rise with the item number: 450 here, then 750, 1250, 2275 and 2500.
			this.dogCost = 450;
			this.ourCoins = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			if (this.dogCost > this.ourCoins)
			{
				((UnityEngine.Component)this.infMoney).gameObject.active = true;
				this.StartCoroutine_Auto(this.timer());
			}
			else
			{
				((UnityEngine.Component)this.priceArr[3]).gameObject.active = false;
				this.ourCoins -= this.dogCost;
				UnityEngine.PlayerPrefs.SetInt("coin", this.ourCoins);
				UnityEngine.PlayerPrefs.SetInt("item03", 1);
				this.coinText.text = string.Empty + this.ourCoins;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				((UnityEngine.Component)this.selectButton).gameObject.active = true;
			}
		}
		if (nameHIT.hitName.Equals("item 04"))
		{
			this.dogCost = 750;
			this.ourCoins = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			if (this.dogCost > this.ourCoins)
			{
				((UnityEngine.Component)this.infMoney).gameObject.active = true;
				this.StartCoroutine_Auto(this.timer());
			}
			else
			{
				((UnityEngine.Component)this.priceArr[4]).gameObject.active = false;
				this.ourCoins -= this.dogCost;
				UnityEngine.PlayerPrefs.SetInt("coin", this.ourCoins);
				UnityEngine.PlayerPrefs.SetInt("item04", 1);
				this.coinText.text = string.Empty + this.ourCoins;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				((UnityEngine.Component)this.selectButton).gameObject.active = true;
			}
		}
		if (nameHIT.hitName.Equals("item 05"))
		{
			// Example: 1300 coins leave 50 after this 1250 purchase, while 1249 coins show the
			// warning.
			this.dogCost = 1250;
			this.ourCoins = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			if (this.dogCost > this.ourCoins)
			{
				((UnityEngine.Component)this.infMoney).gameObject.active = true;
				this.StartCoroutine_Auto(this.timer());
			}
			else
			{
				((UnityEngine.Component)this.priceArr[5]).gameObject.active = false;
				this.ourCoins -= this.dogCost;
				UnityEngine.PlayerPrefs.SetInt("coin", this.ourCoins);
				UnityEngine.PlayerPrefs.SetInt("item05", 1);
				this.coinText.text = string.Empty + this.ourCoins;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				((UnityEngine.Component)this.selectButton).gameObject.active = true;
			}
		}
		if (nameHIT.hitName.Equals("item 06"))
		{
			this.dogCost = 2275;
			this.ourCoins = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			if (this.dogCost > this.ourCoins)
			{
				((UnityEngine.Component)this.infMoney).gameObject.active = true;
				this.StartCoroutine_Auto(this.timer());
			}
			else
			{
				((UnityEngine.Component)this.priceArr[6]).gameObject.active = false;
				this.ourCoins -= this.dogCost;
				UnityEngine.PlayerPrefs.SetInt("coin", this.ourCoins);
				UnityEngine.PlayerPrefs.SetInt("item06", 1);
				this.coinText.text = string.Empty + this.ourCoins;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				((UnityEngine.Component)this.selectButton).gameObject.active = true;
			}
		}
		if (nameHIT.hitName.Equals("item 07"))
		{
			// The dearest item: exactly 2500 coins buys it and leaves a balance of 0.
			this.dogCost = 2500;
			this.ourCoins = UnityEngine.PlayerPrefs.GetInt("coin", 0);
			if (this.dogCost > this.ourCoins)
			{
				((UnityEngine.Component)this.infMoney).gameObject.active = true;
				this.StartCoroutine_Auto(this.timer());
			}
			else
			{
				((UnityEngine.Component)this.priceArr[7]).gameObject.active = false;
				this.ourCoins -= this.dogCost;
				UnityEngine.PlayerPrefs.SetInt("coin", this.ourCoins);
				UnityEngine.PlayerPrefs.SetInt("item07", 1);
				this.coinText.text = string.Empty + this.ourCoins;
				((UnityEngine.Component)this.buyButton).gameObject.active = false;
				((UnityEngine.Component)this.selectButton).gameObject.active = true;
			}
		}
	}
	/// <summary>
	/// The select button's handler: saves the number of the item entered last as "Dno", so
	/// "item 03" selects dog 3.
	/// </summary>
	public virtual void select()
	{
		UnityEngine.PlayerPrefs.SetInt("Dno", int.Parse(nameHIT.hitName.Substring(5)));
		((UnityEngine.Component)this.selectButton).gameObject.active = false;
	}
	/// <summary>
	/// Waits in scaled time, so the 1.5-second delay stretches or stops with Time.timeScale.
	/// </summary>
	public virtual System.Collections.IEnumerator timer()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		((UnityEngine.Component)this.infMoney).gameObject.active = false;
	}
}
