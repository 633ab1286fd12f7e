using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each frame the object takes the scale of its state: 0 closed, 1 open.
/// </summary>
public class scale_by_state : MonoBehaviour
{
    public List<Vector3> list_of_scales = new List<Vector3>();
    public int state;

    void Update()
    {
        transform.localScale = list_of_scales[state];
    }
}
