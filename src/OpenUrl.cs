/*
 * Opens the configured URL when this object receives an OnClick message.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour {
	public string andoidURL;

	private void Awake () {
	}

	private void OnClick () {
		Application.OpenURL(andoidURL);
	}
}
