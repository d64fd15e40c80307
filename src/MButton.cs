using UnityEngine;

public class MButton : MUIComponent
{
	public System.Action<MButton> onDown;
	public System.Action<MButton> onClick;

	void OnMouseDown ()
	{
		onDown (this);
	}

	void OnMouseUp ()
	{
		onClick (this);
	}
}
