// Plain stand-in for the NGUI widgets that the game's scripts use.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
	public Material material = new Material();
}

public class UI2DSprite : MonoBehaviour {
	public Sprite sprite2D;
}
