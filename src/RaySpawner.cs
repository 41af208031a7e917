/*
 * Spawns ray sprites under every container, either on demand or every autoModeTimer seconds in
 * Auto mode. Rays come from a pool capped at poolSize. Below the cap a new prefab instance is
 * made; once the cap is reached, the oldest ray is moved to the end and reused. Each spawned ray
 * gets a random angle and the next sprite in turn, and it bumps the game manager's ray count.
 */
using UnityEngine;
using System.Collections.Generic;

public enum SpawnerMode {
	Manual,
	Auto
}

public class RaySpawner : MonoBehaviour {
	public SpawnerMode mode = SpawnerMode.Manual;
	public Transform[] containers;
	public Vector2 rayAngle = new Vector2(-45f, 45f);
	public int poolSize = 10;
	public Sprite[] raySprites;
	public GameObject rayPrefab;
	public List<GameObject> rayList = new List<GameObject>();
	public int currentRayCounter = 0;
	int currentRayIndex;
	GameObject newRay;
	GameManager main;
	public float autoModeTimer = 1.0f;
	float currentAutoTime = 0f;

	// Use this for initialization
	void Start() {
		main = GameManager.Instance;
		currentRayIndex = UnityEngine.Random.Range(0, raySprites.Length);
	}

	// Update is called once per frame
	void Update() {
		if (mode == SpawnerMode.Auto) {
			currentAutoTime += Time.deltaTime;
			if (currentAutoTime >= autoModeTimer) {
				// The timer resets to zero rather than subtracting the interval, so time past the
				// interval is dropped and at most one spawn happens per frame.
				currentAutoTime = 0f;
				SpawnRay();
			}
		}
	}

	public void SpawnRay() {
		foreach (Transform container in containers) {
			currentRayCounter++;

			// Wraps the index before GetNewSprite post-increments it. With 3 sprites, index 3 goes
			// back to 0.
			if (currentRayIndex == raySprites.Length) {
				currentRayIndex = 0;
			}

			main.IncreaseRays();

			if (rayList.Count < poolSize) {
				newRay = Instantiate(rayPrefab) as GameObject;
				newRay.transform.parent = container;
				newRay.transform.localPosition = GetNewPosition();
				newRay.transform.localScale = GetNewScale();
				rayList.Add(newRay);
			} else {
				// A reused ray keeps its first container as parent, along with its position and
				// scale.
				newRay = rayList[0];
				rayList.RemoveAt(0);
				rayList.Add(newRay);
			}

			newRay.transform.localEulerAngles = GetNewRotation();
			newRay.GetComponentInChildren<UI2DSprite>().sprite2D = GetNewSprite();
		}

	}

	public void ResetSpawner() {
		// Loops over a copy because items are removed from rayList during the loop.
		foreach (GameObject go in rayList.ToArray()) {
			rayList.Remove(go);
			Destroy(go);
		}
		currentRayCounter = 0;
		currentRayIndex = UnityEngine.Random.Range(0, raySprites.Length);
	}

	Vector3 GetNewPosition() {
		return new Vector3(0f, 0f, 0);
	}

	Vector3 GetNewScale() {
		return new Vector3(1f, 1f, 1f);
	}

	Vector3 GetNewRotation() {
		return new Vector3(0f, 0f, UnityEngine.Random.Range(rayAngle.x, rayAngle.y));
	}

	Sprite GetNewSprite() {
		return raySprites[currentRayIndex++];
	}

	public int GetCurrentCounter() {
		return currentRayCounter;
	}
}
