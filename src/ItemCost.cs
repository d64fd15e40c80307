using UnityEngine;

public class ItemCost : MonoBehaviour
{
	public int price;
}
