/// <summary>
/// Moves this object in response to arrow keys through a message queue: Update queues one move
/// string per frame and calls HandleMessages, which applies the moves and then starts a new queue.
/// Only north and east change the position, and both force the height to 1. South and west strings
/// are queued but only logged.
/// </summary>
[System.Serializable]
public class MovePlayer : UnityEngine.MonoBehaviour {

    protected int health;
    /// <summary>
    /// Created in Start, so Update must not run before Start.
    /// </summary>
    protected Boo.Lang.List messages;
    protected int WORLD_SIZE_X;
    protected int WORLD_SIZE_Z;

    public MovePlayer() {
        // Both limits are set here, but only WORLD_SIZE_Z is read, as a cap on z in the north
        // move.
        this.WORLD_SIZE_X = 10;
        this.WORLD_SIZE_Z = 10;
    }

    public void Start()
    {
        health = 10;
        messages = new Boo.Lang.List();
    }

    // Update is called once per frame
    public void Update()
    {
        MovePlayer self_ = this;
        // Only the first matching key in the else-if chain is queued each frame.
        if (UnityEngine.Input.GetKeyDown("up"))
        {
            self_.messages.Add("move_n");
            UnityEngine.Debug.Log(("Hi"));
        }
        else if (UnityEngine.Input.GetKeyDown("right"))
            self_.messages.Add("move_e");
        else if (UnityEngine.Input.GetKeyDown("down"))
            self_.messages.Add("move_s");
        else if (UnityEngine.Input.GetKeyDown("left"))
            self_.messages.Add("move_w");
        self_.HandleMessages();
    }

    public void HandleMessages()
    {
        MovePlayer self_ = this;
        // Only move_n and move_e have branches; move_s and move_w reach only the log line.
        foreach (object message in self_.messages)
        {
            UnityEngine.Debug.Log(message);
            // North
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(message, "move_n"))
            {
                UnityEngine.Debug.Log(("moved N"));
                // The move adds 1 to z, capped at WORLD_SIZE_Z - 0.5: starting at z = 9.2, z becomes
                // min(9.5, 10.2) = 9.5. Height is always forced to 1.
                float[] pos = new float[] {self_.transform.position[0], 1, UnityEngine.Mathf.Min(self_.WORLD_SIZE_Z - 0.5f, self_.transform.position[2] + 1)};
                float x = pos[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(pos,0)];
                float y = pos[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(pos,1)];
                float z = pos[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(pos,2)];
                self_.transform.position = new UnityEngine.Vector3(x, y, z);
            }
            // East
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(message, "move_e"))
            {
                UnityEngine.Debug.Log(("moved E"));
                // East keeps x and z, forces y to 1 and adds 1 to x with no cap: x = 3 becomes 4.
                float[] pos_ = new float[] {self_.transform.position[0], 1, self_.transform.position[2]};
                float x = pos_[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(pos_,0)];
                float y = pos_[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(pos_,1)];
                float z = pos_[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(pos_,2)];
                self_.transform.position = new UnityEngine.Vector3(x + 1, y, z);
            }
        }
        // Replacing the list after the loop leaves it unchanged during iteration and drops every
        // handled message.
        self_.messages = new Boo.Lang.List();
    }
}
