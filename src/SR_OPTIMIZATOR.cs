/*
 * Under 30 fps, disables this object's SpriteRenderer on a fixed step where ALL.timer plus its
 * random 0–599 offset is a multiple of 120.
 */
using UnityEngine;

public class SR_OPTIMIZATOR : MonoBehaviour {

    int posuv;

    private void Awake() {
        posuv = Random.Range(0, 600);
    }

    void FixedUpdate() {
        if (ALL.fps_current_10sec < 30 &&
            (ALL.timer + posuv) % 120 == 0 &&
            GetComponent<SpriteRenderer>() != null)
            GetComponent<SpriteRenderer>().enabled = false;
    }
}
