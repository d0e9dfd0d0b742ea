// Plays Unity's part for the scripts in src/: builds the scene's objects, calls Start, and runs one
// frame with the keys given.
public class Scene {

    // The six terrain materials, in MakeGrid's order of fields.
    public UnityEngine.Material[] Materials = new UnityEngine.Material[6];
    public UnityEngine.GameObject Fox = new UnityEngine.GameObject("Fox");
    public UnityEngine.GameObject Player = new UnityEngine.GameObject("Player");
    public UnityEngine.GameObject Camera = new UnityEngine.GameObject("Camera");
    public MakeGrid Grid;
    public MovePlayer Mover;
    public CameraFollow Follow;

    public Scene()
    {
        UnityEngine.GameObject tile = new UnityEngine.GameObject("Tile");
        tile.AddComponent<UnityEngine.Renderer>();
        string[] names = {"grass", "forest", "water", "dirt", "mountain", "desert"};
        for (int n = 0; n < 6; n++)
            Materials[n] = new UnityEngine.Material { name = names[n] };
        Grid = new UnityEngine.GameObject("Grid").AddComponent<MakeGrid>();
        Grid.Tile = tile.transform;
        Grid.m_grass = Materials[0];
        Grid.m_forest = Materials[1];
        Grid.m_water = Materials[2];
        Grid.m_dirt = Materials[3];
        Grid.m_mountain = Materials[4];
        Grid.m_desert = Materials[5];
        Grid.Fox = Fox;
        Mover = Player.AddComponent<MovePlayer>();
        Camera.transform.position = new UnityEngine.Vector3(0, 10, -10);
        Follow = Camera.AddComponent<CameraFollow>();
        Follow.player = Player;
        Grid.Start();
        Mover.Start();
        Follow.Start();
    }

    // MakeGrid keeps its tiles in a protected field, as Unity's scene would hold them.
    public UnityEngine.Transform[,] Tiles
    {
        get { return (UnityEngine.Transform[,])typeof(MakeGrid).GetField("lands", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Grid); }
    }

    // One frame in which only the named key is down.
    public void Frame(string key)
    {
        UnityEngine.Input.keysDown = new string[] {key};
        Grid.Update();
        Mover.Update();
        Follow.LateUpdate();
    }
}
