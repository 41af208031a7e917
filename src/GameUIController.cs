/*
 * Drives the farm-slot screen as a singleton set in Awake. In Start it marks slots open from the
 * game manager's upgrade level and generator flag, then routes the buy dialog and buy menu
 * actions. ShowBuyDialog sets the purchase mode, ConfirmBuy acts on it, and CloseBuyMenu clears
 * it, so the dialog must be shown before a confirm can do anything. Choosing a purchased slot
 * loads its level.
 */
using UnityEngine;

public enum BuyType {
    None,
    SlotBuy,
    SlotUpgrade,
}

public class GameUIController : MonoBehaviour
{
    public static GameUIController Instance;
    public UILabel cashLabel;
    public GameObject buyDialogContainer;
    public UILabel buyPriceLabel;
    public GameObject buyMenuContainer;
    public GameObject farmSlotsContainer;
    public FarmSlot[] FarmSlots;
    public FarmSlot generatorFarmSlot;
    public FarmSlot selectedFarmSlot;
    BuyType mode = BuyType.None;
    bool isRedrawn = false;
    GameManager main;

    // Use this for initialization
    void Awake() {
        Instance = this;
    }

    void Start() {
        // Read in Start rather than Awake, so the manager's own Awake has already set Instance.
        main = GameManager.Instance;
        OpenSlots();
    }

    // Update is called once per frame
    void Update () {
    }

    public void UpdateCashLabel(int value) {
        cashLabel.text = value.ToString();
    }

    void OpenSlots() {
        int slotsAvailable = main.laserUpgradeLevel;

        // At level 0 nothing is opened here, and the slots keep the flags set in the editor.
        if (slotsAvailable != 0) {
            // The loop is inclusive, so level 2 opens slots 0, 1 and 2, and FarmSlots needs at
            // least level + 1 entries. After that, the first closed slot is made available but is
            // not purchased.
            for (int i = 0; i <= slotsAvailable; i++) {
                FarmSlots[i].isAvailable = true;
                FarmSlots[i].isPurchased = true;
            }

            UnlockNextFarmSlot();
        }
        
        if (main.generatorPurchased == 1) {
            generatorFarmSlot.isAvailable = true;
            generatorFarmSlot.isPurchased = true;
            main.OpenGenerator();
        }
    }

    // для виртуальной витрины
    public void UnlockNextFarmSlot() {
        foreach (FarmSlot slot in FarmSlots) {
            // Only the first unavailable slot in array order is opened. If every slot is already
            // available, nothing changes.
            if (!slot.isAvailable) {
                slot.isAvailable = true;
                break;
            }
        }
    }

    public void ConfirmBuy() {
        if (mode == BuyType.SlotBuy) {
            selectedFarmSlot.Buy();
        } else if (mode == BuyType.SlotUpgrade) {
        }

        // The dialog closes in every mode, but mode stays set until CloseBuyMenu.
        CloseBuyDialog();
    }

    public void SetFarmSlotByIndex(int fslotIndex) {
        selectedFarmSlot = FarmSlots[fslotIndex];
    }

    public void SetFarmSlot(FarmSlot fslot) {
        selectedFarmSlot = fslot;
        // An unpurchased slot is only stored here, so a later ConfirmBuy can buy it.
        if (selectedFarmSlot.isPurchased) {
            main.LoadLevel(selectedFarmSlot.index);
        }
    }

    public FarmSlot GetCurrentFarmSlot() {
        return selectedFarmSlot;
    }

    public void ShowBuyDialog(int price) {
        buyPriceLabel.text = price.ToString();
        buyDialogContainer.SetActive(true);
        // A mode that is already set is not overwritten.
        if (mode == BuyType.None) {
            mode = BuyType.SlotBuy;
        }
    }

    public void CloseBuyDialog() {
        buyDialogContainer.SetActive(false);
    }

    public void ShowBuyMenu() {
        // Uses Unity's object check, so the interstitial is shown only when an AdMob instance
        // exists and has not been destroyed.
        if (AdMob.Instance) {
            AdMob.Instance.ShowInterstitialBanner();
        }
        CloseBuyDialog();
        buyMenuContainer.SetActive(true);
    }

    public void CloseBuyMenu() {
        buyMenuContainer.SetActive(false);
        CloseBuyDialog();
        mode = BuyType.None;
    }
}
