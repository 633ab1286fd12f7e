using UnityEngine;

/// <summary>
/// An action visual's state: 0 off, 1 on.
/// </summary>
public class goTo2 : MonoBehaviour
{
    public float state;
}
