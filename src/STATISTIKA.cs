using UnityEngine;

/// <summary>
/// The statistics screen's behaviour. While it is enabled no ad is shown.
/// </summary>
public class STATISTIKA : MonoBehaviour
{
}
