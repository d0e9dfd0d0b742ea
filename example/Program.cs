// The start: builds the scene, prints the grid, then runs one frame per line of standard input,
// naming the key down in it (up, right, down or left; anything else is a frame with no arrow key).
Scene scene = new Scene();
System.Console.WriteLine("g grass, f forest, w water, d dirt, m mountain, s desert; north is up");
UnityEngine.Transform[,] tiles = scene.Tiles;
for (int z = tiles.GetLength(1) - 1; z >= 0; z--)
{
    string row = "";
    for (int x = 0; x < tiles.GetLength(0); x++)
        row += "gfwdms"[System.Array.IndexOf(scene.Materials, tiles[x, z].renderer.material)];
    System.Console.WriteLine(row);
}
PrintFox();
string line;
while ((line = System.Console.ReadLine()) != null)
{
    scene.Frame(line.Trim());
    PrintFox();
    System.Console.WriteLine("player at " + scene.Player.transform.position);
    System.Console.WriteLine("camera at " + scene.Camera.transform.position);
}

void PrintFox()
{
    int[] tile = scene.Grid.fox_coords;
    System.Console.WriteLine("fox at tile (" + tile[0] + ", " + tile[1] + "), " + scene.Fox.transform.position);
}
