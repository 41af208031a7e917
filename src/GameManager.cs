using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager Instance;
	public int laserUpgradeLevel;
	public int generatorPurchased;
	public GameObject generator;
	public int cash;

	void Awake() {
		Instance = this;
	}

	public void IncreaseRays() {
		AddCash(1);
	}

	// The one place where cash changes; a negative value spends it.
	public void AddCash(int value) {
		cash += value;
		GameUIController.Instance.UpdateCashLabel(cash);
	}

	public void OpenGenerator() {
		generator.SetActive(true);
	}

	public void LoadLevel(int index) {
		Application.LoadLevel(index);
	}
}
