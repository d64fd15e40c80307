using UnityEngine;

public class MUIComponent : MonoBehaviour
{
}
