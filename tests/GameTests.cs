/*
 * xUnit tests that drive the game through the example host. Each rebuilds the scene with
 * Program.Load, feeds command lines through Program.Command and checks the status line from
 * Program.Screen or the console output. Parallel runs are off because the scene, coroutines,
 * Console output and Instance fields are static and shared.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	static string Run(params string[] lines) {
		foreach (string line in lines) {
			Program.Command(line);
		}
		return Program.Screen();
	}

	static StringWriter CaptureConsole() {
		StringWriter output = new StringWriter();
		// Called after Load, so only the commands' output is captured.
		Console.SetOut(output);
		return output;
	}

	static int SpriteIndex(RaySpawner spawner, int ray) {
		// Gives the position in raySprites of the sprite that ray number ray shows.
		return Array.IndexOf(spawner.raySprites, spawner.rayList[ray].GetComponentInChildren<UI2DSprite>().sprite2D);
	}

	[Fact]
	public void SpawnRayFillsEachContainerRecyclesTheOldestAndCyclesSprites() {
		Program.Load(1, 0, true);
		RaySpawner spawner = Program.scene["spawner"].GetComponent<RaySpawner>();
		Run("spawner SpawnRay");
		Assert.All(spawner.containers, container => Assert.Single(container.children));
		GameObject oldest = spawner.rayList[0];

		// Each SpawnRay makes two rays, one per container, so three calls give counter 6. The pool
		// of 4 keeps the screen at 4 rays, with the oldest reused as rayList[2].
		Assert.Contains("rays 4 counter 6", Run("spawner SpawnRay", "spawner SpawnRay"));
		Assert.Same(oldest, spawner.rayList[2]);
		for (int i = 1; i < 4; i++) {
			// Sprites cycle in order, for example red, green, blue, red.
			Assert.Equal((SpriteIndex(spawner, i - 1) + 1) % 3, SpriteIndex(spawner, i));
		}
	}

	[Fact]
	public void AutoModeSpawnsOncePerTimer() {
		Program.Load(1, 0, true);
		// Three frames spawn nothing, and the fourth spawns two rays. The next eight frames add
		// two more spawns, so a spawn comes every four frames, one second.
		Assert.Contains("counter 0", Run("wait 0.75"));
		Assert.Contains("counter 2", Run("wait 0.25"));
		Assert.Contains("counter 6", Run("wait 2"));
	}

	[Fact]
	public void ResetSpawnerClearsRaysAndCounter() {
		Program.Load(1, 0, true);
		Assert.Contains("rays 0 counter 0", Run("spawner SpawnRay", "spawner ResetSpawner"));
	}

	[Fact]
	public void WebCamPlaysOnceAllowedAndStops() {
		Program.Load(1, 0, true);
		Assert.Contains("camera off", Program.Screen());
		// One frame finishes the authorization prompt, and the camera starts playing.
		Assert.Contains("camera FrontCamera", Run("wait 0.25"));
		UITexture texture = Program.scene["webcam"].GetComponent<UITexture>();
		Assert.Same(texture.mainTexture, texture.material.mainTexture);
		Assert.Contains("camera off", Run("webcam StopWebCam"));

		Program.Load(1, 0, false);
		Assert.Contains("camera off", Run("wait 0.25"));
	}

	[Fact]
	public void LinkOpensItsUrl() {
		Program.Load(1, 0, true);
		StringWriter output = CaptureConsole();
		Run("link OnClick");
		Assert.Contains("https://example.com/", output.ToString());
	}

	[Fact]
	public void StartOpensSlotsByLaserLevelAndTheBoughtGenerator() {
		Program.Load(2, 0, true);
		// Laser level 2 buys slots 0 to 2 and opens slot 3. Level 0 with the generator bought
		// leaves only slot 0 bought.
		Assert.Contains("slots bought bought bought open locked | generator hidden", Program.Screen());
		Program.Load(0, 1, true);
		Assert.Contains("slots bought locked locked locked locked | generator shown bought", Program.Screen());
	}

	[Fact]
	public void EachRayAddsOneToCash() {
		Program.Load(1, 0, true);
		Assert.StartsWith("cash 2 ", Run("spawner SpawnRay"));
	}

	[Fact]
	public void ClickingABoughtSlotLoadsItsLevelAndAnOpenSlotShowsItsPrice() {
		Program.Load(1, 0, true);
		// At laser level 1, slot 1 is already bought, so the click loads level 1 instead of
		// opening the dialog.
		Assert.Contains("dialog closed", Run("slot1 OnClick"));
		Assert.Equal(1, Application.loadedLevel);
		// Slot 2 costs 5 * 2 = 10.
		Assert.Contains("dialog 10", Run("slot2 OnClick"));
	}

	[Fact]
	public void ConfirmBuyBuysOnlyWhenCashCoversThePrice() {
		Program.Load(1, 0, true);
		// Cash 0 is below 10, so ConfirmBuy closes the dialog and slot 2 stays open.
		Assert.Contains("cash 0 | dialog closed | menu closed | slots bought bought open locked", Run("slot2 OnClick", "ui ConfirmBuy"));
		for (int i = 0; i < 6; i++) {
			Run("spawner SpawnRay");
		}
		// Six calls give 12 cash; buying slot 2 for 10 leaves 2 and opens slot 3.
		Assert.Contains("cash 2 | dialog closed | menu closed | slots bought bought bought open locked", Run("slot2 OnClick", "ui ConfirmBuy"));
	}

	[Fact]
	public void BuyingTheGeneratorSlotShowsTheGenerator() {
		Program.Load(1, 0, true);
		// Four calls give 8 cash, exactly the generator slot's price, leaving 0.
		Run("spawner SpawnRay", "spawner SpawnRay", "spawner SpawnRay", "spawner SpawnRay");
		Assert.Contains("cash 0 | dialog closed | menu closed | slots bought bought open locked locked | generator shown bought", Run("generatorSlot OnClick", "ui ConfirmBuy"));
		Assert.Equal(1, GameManager.Instance.generatorPurchased);
	}

	[Fact]
	public void BuyMenuShowsAnInterstitialAndCloses() {
		Program.Load(1, 0, true);
		StringWriter output = CaptureConsole();
		Assert.Contains("dialog closed | menu open", Run("slot2 OnClick", "ui ShowBuyMenu"));
		Assert.Contains("Interstitial of interstitial-unit shown", output.ToString());
		Assert.Contains("menu closed", Run("ui CloseBuyMenu"));
	}
}
