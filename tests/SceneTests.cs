/// <summary>
/// Exercises the scripts in src/ through Scene, whose constructor runs Start on the grid, player
/// mover and camera follower. Each test builds its own Scene, so no state is shared between tests,
/// then drives frames with Scene.Frame and asserts positions and the fox's tile.
/// </summary>
public class SceneTests {

    [Xunit.Fact]
    public void GridLays400TilesFiveApartEachWithATerrainMaterialAndTheFoxAtTheCentre()
    {
        Scene scene = new Scene();
        UnityEngine.Transform[,] tiles = scene.Tiles;
        Xunit.Assert.Equal(20, tiles.GetLength(0));
        Xunit.Assert.Equal(20, tiles.GetLength(1));
        for (int i = 0; i < 20; i++)
            for (int j = 0; j < 20; j++)
            {
                // Index (i, j) maps to x = 5i and z = 5j, so tiles[19, 19] sits at (95, 0, 95).
                Xunit.Assert.Equal(new UnityEngine.Vector3(i * 5, 0, j * 5), tiles[i, j].transform.position);
                Xunit.Assert.Contains(tiles[i, j].renderer.material, scene.Materials);
            }
        Xunit.Assert.Equal(new int[] {10, 10}, scene.Grid.fox_coords);
        // Tile (10, 10) times the spacing of 5 gives x = z = 50, with the fox raised to 3.2.
        Xunit.Assert.Equal(new UnityEngine.Vector3(50, 3.2f, 50), scene.Fox.transform.position);
    }

    [Xunit.Fact]
    public void FoxMovesOneTileAPressAndStaysWithNoArrowKey()
    {
        Scene scene = new Scene();
        scene.Frame("up");
        Xunit.Assert.Equal(new int[] {10, 11}, scene.Grid.fox_coords);
        // One tile north adds 5 to z, from 50 to 55.
        Xunit.Assert.Equal(new UnityEngine.Vector3(50, 3.2f, 55), scene.Fox.transform.position);
        scene.Frame("right");
        Xunit.Assert.Equal(new int[] {11, 11}, scene.Grid.fox_coords);
        scene.Frame("down");
        Xunit.Assert.Equal(new int[] {11, 10}, scene.Grid.fox_coords);
        scene.Frame("left");
        // An empty key makes a frame with no arrow key, so the fox stays where the left press put
        // it.
        scene.Frame("");
        Xunit.Assert.Equal(new int[] {10, 10}, scene.Grid.fox_coords);
        Xunit.Assert.Equal(new UnityEngine.Vector3(50, 3.2f, 50), scene.Fox.transform.position);
    }

    [Xunit.Fact]
    public void PlayerMovesNorthUpToTheCapAndEastWithoutOne()
    {
        Scene scene = new Scene();
        scene.Player.transform.position = new UnityEngine.Vector3(0, 0, 2);
        scene.Frame("up");
        Xunit.Assert.Equal(new UnityEngine.Vector3(0, 1, 3), scene.Player.transform.position);
        scene.Player.transform.position = new UnityEngine.Vector3(0, 1, 9.2f);
        scene.Frame("up");
        // A full step from z 9.2 would reach 10.2, but the expected z is 9.5, so northward moves
        // stop at that cap.
        Xunit.Assert.Equal(new UnityEngine.Vector3(0, 1, 9.5f), scene.Player.transform.position);
        scene.Player.transform.position = new UnityEngine.Vector3(12, 0, 0);
        scene.Frame("right");
        Xunit.Assert.Equal(new UnityEngine.Vector3(13, 1, 0), scene.Player.transform.position);
        // Down and left have no handler.
        scene.Frame("down");
        scene.Frame("left");
        Xunit.Assert.Equal(new UnityEngine.Vector3(13, 1, 0), scene.Player.transform.position);
    }

    [Xunit.Fact]
    public void CameraKeepsItsStartingOffsetFromTheMovedPlayer()
    {
        Scene scene = new Scene();
        scene.Frame("up");
        scene.Frame("right");
        // The player starts at the origin and ends at (1, 1, 1); adding the camera's starting (0,
        // 10, -10) gives (1, 11, -9).
        Xunit.Assert.Equal(new UnityEngine.Vector3(1, 11, -9), scene.Camera.transform.position);
    }
}
