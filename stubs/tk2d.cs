// Stand-ins for the 2D Toolkit plug-in's sprite, button and sprite animator. What a button's tap
// sends is scene data, kept by example/.
using UnityEngine;

public class tk2dSprite : Component {
	public Color color=new Color(1,1,1,1);
	public string spriteName;
	public int SortingOrder;

	public void SetSprite(string name) {
		spriteName=name;
	}
}

public class tk2dButton : Behaviour {
}

public class tk2dSpriteAnimator : Component {
	public bool isPlaying;

	public void Play() {
		isPlaying=true;
	}

	public void Stop() {
		isPlaying=false;
	}
}
