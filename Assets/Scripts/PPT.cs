[global::System.Serializable]
public partial class PPT : global::UnityEngine.MonoBehaviour {
    public float speed;
    public void Start() {
    }
    public PPT() => speed = 0.05f;
    public void Main() {
    }
    public void Update() {
        if (global::UnityEngine.Input.touchCount > 0) {
            global::UnityEngine.Vector2 delta;
                // Only the first touch steers.
                if (global::UnityEngine.Input.GetTouch(0).phase == global::UnityEngine.TouchPhase.Moved) {
                    delta = global::UnityEngine.Input.GetTouch(0).deltaPosition;
                    // A 20-pixel drag since the last frame at speed 0.05 moves one unit along the
                    // object's local x-axis.
                    this.transform.Translate(delta.x * speed, 0f, 0f);
                }
        }
    }
}
