using UnityEngine;

/// <summary>
/// The flags raised for the particle effects; drawing them is the renderer's work.
/// </summary>
public class FX_MANAGER : MonoBehaviour
{
    public bool particle_efekt3;
}
