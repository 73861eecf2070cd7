using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Shows sprites one after another on image. With atlas set, each Play takes the frames from it
/// instead: the sprites named prevName + 0, prevName + 1, ... up to the first name it lacks.
/// </summary>
[CustomLuaClass]
public class ImageAnimation : FrameAnimation
{
	public Image image;
	public Atlas atlas;
	public string prevName;
	public List<Sprite> sprites = new List<Sprite>();

	protected override int LoadFrames()
	{
		if (atlas != null)
		{
			sprites = new List<Sprite>();
			Sprite s;
			while ((s = atlas.GetSpriteByName(prevName + sprites.Count)) != null)
			{
				sprites.Add(s);
			}
		}
		return sprites == null ? 0 : sprites.Count;
	}

	protected override void SetFrame(int frame)
	{
		image.sprite = sprites[frame];
	}
}
