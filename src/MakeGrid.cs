/// <summary>
/// Builds a WORLD_SIZE by WORLD_SIZE grid of tiles with randomly chosen materials, then moves the
/// Fox across it one tile per arrow key press. Start creates the grid, the message queue and the
/// Fox's tile position, so it must run before the first Update. Each frame, Update queues at most
/// one move string and calls HandleMessages. HandleMessages applies the queued moves in order,
/// stepping fox_coords through MoveCoords and placing the Fox with GetWorldCoords, then starts a
/// new queue.
/// </summary>
[System.Serializable]
public class MakeGrid : UnityEngine.MonoBehaviour {

    public UnityEngine.Transform Tile;
    public UnityEngine.Material m_grass;
    public UnityEngine.Material m_forest;
    public UnityEngine.Material m_water;
    public UnityEngine.Material m_dirt;
    public UnityEngine.Material m_mountain;
    public UnityEngine.Material m_desert;
    public UnityEngine.GameObject Fox;
    /// <summary>
    /// Tile coordinates of the Fox as [x, y]; Start overwrites any value set beforehand, and each
    /// move replaces the array with a new one.
    /// </summary>
    public int[] fox_coords;
    /// <summary>
    /// Queue of move strings; Update adds to it and HandleMessages empties it.
    /// </summary>
    protected Boo.Lang.List messages;
    /// <summary>
    /// Tiles per side, fixed at construction; with 20 the grid holds 400 tiles.
    /// </summary>
    protected readonly int WORLD_SIZE;
    /// <summary>
    /// Each tile Transform is kept at [i, j], the same indices used to place it in the world.
    /// </summary>
    protected UnityEngine.Transform[,] lands;

    public MakeGrid() {
        this.WORLD_SIZE = 20;
    }

    public void Start()
    {
        MakeGrid self_ = this;
        self_.lands = (UnityEngine.Transform[,]) Boo.Lang.Builtins.matrix(
                typeof(UnityEngine.Transform), new int[] {self_.WORLD_SIZE, self_.WORLD_SIZE});
        int i;
        int j;
        int temp_pos;
        UnityEngine.Transform land;
        int n = 0;
        {
            int max = self_.WORLD_SIZE;
            // The guard only trips on a negative size; with 20 the loop runs i from 0 to 19.
            if (max < 0) throw new System.ArgumentOutOfRangeException("max");
            for (; n < max; ++n)
            {
                i = n;
                int n1 = 0;
                {
                    int max1 = self_.WORLD_SIZE;
                    if (max1 < 0) throw new System.ArgumentOutOfRangeException("max");
                    for (; n1 < max1; ++n1)
                    {
                        j = n1;
                        // Tiles are 5 world units apart: tile (3, 4) is placed at (15, 0, 20).
                        land = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(self_.Tile, 
                                                        new UnityEngine.Vector3(i * 5, 0, j * 5),
                                                       UnityEngine.Quaternion.identity)));
                        // The int overload of Range excludes its upper bound, so temp_pos is 0 to
                        // 98. The bands give water, grass, desert and dirt 20 values each,
                        // mountain 10 (80–89) and forest 9 (90–98). For example, 85 picks
                        // mountain.
                        temp_pos = UnityEngine.Random.Range(0, 99);
                        if (temp_pos < 20) land.renderer.material = self_.m_water;
                        else if (temp_pos < 40) land.renderer.material = self_.m_grass;
                        else if (temp_pos < 60) land.renderer.material = self_.m_desert;
                        else if (temp_pos < 80) land.renderer.material = self_.m_dirt;
                        else if (temp_pos < 90) land.renderer.material = self_.m_mountain;
                        else land.renderer.material = self_.m_forest;
                        self_.lands[i, j] = land;
                    }
                }
            }
        }

        self_.messages = new Boo.Lang.List();
        // The Fox starts at tile (10, 10), which GetWorldCoords maps to (50, 3.2, 50).
        fox_coords = new int[] {10, 10};

        Fox.transform.position = GetWorldCoords(fox_coords);
    }

    public void Update()
    {
        MakeGrid self_ = this;
        // The else-if chain queues only the first matching key, so pressing up and right in the
        // same frame moves north only.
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

    /// <summary>
    /// Reads coords[0] and coords[1] as x and y and returns a new shifted array, leaving the input
    /// unchanged; coords needs at least two elements.
    /// </summary>
    public int[] MoveCoords(
        int[] coords,
        int dx,
        int dy
    )
    {
        int x = coords[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(coords,0)];
        int y = coords[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(coords,1)];
        x += dx;
        y += dy;
        return new int[]{x, y};
    }

    /// <summary>
    /// Uses the same 5-unit spacing as the tiles, lifted to height 3.2: tile (2, 7) gives (10, 3.2,
    /// 35).
    /// </summary>
    public UnityEngine.Vector3 GetWorldCoords(
        int[] tile_coords
    )
    {
        int x = tile_coords[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(tile_coords,0)];
        int y = tile_coords[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(tile_coords,1)];
        return new UnityEngine.Vector3(x * 5, 3.2f, y * 5);
    }

    public void HandleMessages()
    {
        MakeGrid self_ = this;
        // Moves apply in queue order: north adds 1 to y, south subtracts 1, east adds 1 to x and
        // west subtracts 1; any other string is only logged.
        foreach (object message in self_.messages)
        {
            UnityEngine.Debug.Log(message);
            // North
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(message, "move_n"))
            {
                UnityEngine.Debug.Log(("moved N"));
                int[] moved = self_.MoveCoords(self_.fox_coords, 0, 1);
                self_.fox_coords = moved;
                self_.Fox.transform.position = self_.GetWorldCoords(moved);
            }
            // South
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(message, "move_s"))
            {
                int[] moved = self_.MoveCoords(self_.fox_coords, 0, -1);
                self_.fox_coords = moved;
                self_.Fox.transform.position = self_.GetWorldCoords(moved);
            }
            // East
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(message, "move_e"))
            {
                int[] moved = self_.MoveCoords(self_.fox_coords, 1, 0);
                self_.fox_coords = moved;
                self_.Fox.transform.position = self_.GetWorldCoords(moved);
            }
            // West
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(message, "move_w"))
            {
                int[] moved = self_.MoveCoords(self_.fox_coords, -1, 0);
                self_.fox_coords = moved;
                self_.Fox.transform.position = self_.GetWorldCoords(moved);
            }
        }
        // The list is replaced after the loop, so it is not changed while being iterated and every
        // processed message is dropped.
        self_.messages = new Boo.Lang.List();
    }
}
