/*
 * Shows the device's first camera feed on the attached UITexture. Start records a status text and
 * plays a WebCamTexture at the requested size and 24 fps. StopWebCam halts the feed only while it
 * is playing.
 */
using System.Collections;
using UnityEngine;

public class WebCamHandler : MonoBehaviour {
	public static WebCamHandler Instance;
	WebCamTexture webcam;
	UITexture texture;
	WebCamDevice[] devices;
	string deviceName;
	WebCamTexture wct;
	string resultString;
	bool update;
	Color32[] data;
	Quaternion baseRotation;
	public int requestWidth = 320;
	public int requestHeight = 240;
	public bool iosFix;

	void Awake() {
		texture = GetComponent<UITexture>();
		IOSFix();

		Instance = this;
	}

	IEnumerator Start ()
	{
		// Asks for camera permission, waits for the answer, then starts the first camera's feed when permission is held.
		yield return Application.RequestUserAuthorization (UserAuthorization.WebCam);
		if (Application.HasUserAuthorization (UserAuthorization.WebCam))
		{
			devices = WebCamTexture.devices;
			// With no camera, the coroutine ends and wct stays null, so StopWebCam does nothing.
			if (devices.Length == 0)
			{
				resultString = "no camera!";
				yield break;
			}
			deviceName = devices[0].name;
			// Width and height are requests, so the device may deliver a different size.
			wct = new WebCamTexture(deviceName, requestWidth, requestHeight, 24);
			texture.mainTexture = wct;
			texture.material.mainTexture = wct;
			baseRotation = transform.rotation;
			wct.Play();
			resultString = "no problems";
		}
		else
		{
			resultString = "no permission!";
		}
	}
	
	void Update() {
	}

	public void StopWebCam() {
		if (wct != null && wct.isPlaying) {
			wct.Stop();
		}
	}

	void IOSFix() {
	}
}
