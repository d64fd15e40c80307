using UnityEngine;

public class MLabel : MUIComponent
{
	public string text;
}
