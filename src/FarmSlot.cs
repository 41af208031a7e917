/*
 * A click hands the slot to GameUIController.SetFarmSlot and opens the buy dialog for an open,
 * unbought slot. Buy, when cash covers the price, spends it, marks the slot bought and then shows
 * the generator or unlocks the next slot.
 */
using UnityEngine;

public class FarmSlot : MonoBehaviour {
	public int index;
	public int price;
	public bool isAvailable;
	public bool isPurchased;

	// NGUI sends OnClick when the slot is clicked.
	void OnClick() {
		GameUIController.Instance.SetFarmSlot(this);
		if (isAvailable && !isPurchased) {
			GameUIController.Instance.ShowBuyDialog(price);
		}
	}

	public void Buy() {
		GameManager main = GameManager.Instance;
		if (main.cash < price) {
			return;
		}
		main.AddCash(-price);
		isPurchased = true;
		if (this == GameUIController.Instance.generatorFarmSlot) {
			main.generatorPurchased = 1;
			main.OpenGenerator();
		} else {
			GameUIController.Instance.UnlockNextFarmSlot();
		}
	}
}
