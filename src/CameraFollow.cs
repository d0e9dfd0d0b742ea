/// <summary>
/// Stores the camera's starting position as an offset, then each LateUpdate places the camera at
/// the player's position plus that offset.
/// </summary>
[System.Serializable]
public class CameraFollow : UnityEngine.MonoBehaviour {

    public UnityEngine.GameObject player;
    protected UnityEngine.Vector3 offset;

    public CameraFollow() {
    }

    public void Start()
    {
        offset = transform.position;
    }

    public void LateUpdate()
    {
        transform.position = player.transform.position + offset;
    }
}
