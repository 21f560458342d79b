/*
 * Each frame, slides the attached object along its local x axis by the first touch's horizontal
 * drag, scaled by speed.
 */
using UnityEngine;

[System.Serializable]
public partial class PPT : MonoBehaviour {
    public float speed = 0.05f;
    public void Start() {
    }
    public void Main() {
    }
    public void Update() {
        if (Input.touchCount > 0) {
                if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                    Vector2 delta = Input.GetTouch(0).deltaPosition;
                    // Translate defaults to local space; a 100-pixel drag at speed 0.05 moves 5
                    // units, and vertical drag is ignored.
                    this.transform.Translate(delta.x * speed, 0f, 0f);
                }
        }
    }
}
