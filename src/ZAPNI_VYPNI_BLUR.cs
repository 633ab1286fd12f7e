using UnityEngine;

/// <summary>
/// The flag that switches the background blur on; drawing it is the renderer's work.
/// </summary>
public class ZAPNI_VYPNI_BLUR : MonoBehaviour
{
    public bool zapni_blur;
}
