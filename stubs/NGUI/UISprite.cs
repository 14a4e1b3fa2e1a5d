// Stand-in for NGUI's sprite widget: the sprite it shows is only its name.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
}
