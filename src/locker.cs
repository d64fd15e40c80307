using UnityEngine;

public class locker : MonoBehaviour
{
	public bool locked;

	public void lockThis ()
	{
		locked = true;
	}
}
