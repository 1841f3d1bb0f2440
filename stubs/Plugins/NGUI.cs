// Stand-in for the NGUI plug-in (2.x): the widgets the game's scripts set, holding their values.
using UnityEngine;

/// <summary>Base of NGUI's visible widgets: a tint colour whose alpha is also `alpha`.</summary>
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; color = new Color(c.r, c.g, c.b, value); }
	}
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlicedSprite : UISprite
{
}

/// <summary>A bitmap font asset; only its identity matters here.</summary>
public class UIFont
{
	public string name = "";
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
}

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	/// <summary>0..1, clamped as NGUI does.</summary>
	public float sliderValue
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}

/// <summary>Base of NGUI's tween components; the game only names and removes them.</summary>
public class UITweener : MonoBehaviour
{
}

public class TweenPosition : UITweener
{
}
