/*
 * Registers a level builder, loads level 0, then runs one frame per line of standard input. Level
 * 0 holds Esc and TitleScript; other levels get a tagged camera with a PlayerScript, two placed
 * targets, a cursor and a Spiral that accelerates only on level 1. Each line's words become the
 * keys, and its first two numbers turn and raise the camera before the frame runs and every object
 * is printed.
 */
using UnityEngine;

// The host's part: builds the levels and runs a frame a line.
Application.build = level =>
{
    if (level == 0)
    {
        new GameObject("Esc").AddComponent<Esc>();
        new GameObject("Title").AddComponent<TitleScript>();
        return;
    }
    var camera = new GameObject("Camera") { tag = "MainCamera" };
    camera.AddComponent<Camera>();
    new GameObject("Cursor") { tag = "center" }.AddComponent<SpriteRenderer>();
    camera.AddComponent<PlayerScript>().targets = [Place("Lava", "hot", -4), Place("Exit", "green", 4)];
    var spiral = new GameObject("Spiral").AddComponent<Spiral>();
    (spiral.speed, spiral.accelerate) = (100, level == 1);
};

SpriteRenderer Place(string name, string tag, float x)
{
    // The marker at (2x, 0, 4) lies on the ray from the origin through this collider at (x, 0, 2);
    // for Lava that is (-8, 0, 4) behind (-4, 0, 2).
    new GameObject(name) { tag = tag }.AddComponent<Collider>().transform.position = new Vector3(x, 0, 2);
    var target = new GameObject(name + "Marker").AddComponent<SpriteRenderer>();
    target.transform.position = new Vector3(2 * x, 0, 4);
    return target;
}

Application.LoadLevel(0);
while (Console.ReadLine() is string line)
{
    Input.keys = line.Split(' ');
    // Appending two zeros keeps numbers[0] and numbers[1] valid on lines with fewer numbers: "F
    // 30" gives [30, 0, 0].
    var numbers = Input.keys.Where(w => float.TryParse(w, out _)).Select(float.Parse).Concat([0f, 0f]).ToArray();
    if (Camera.main?.transform is Transform camera)
    {
        camera.RotateAround(camera.position, Vector3.UnitY, numbers[0]);
        camera.position += numbers[1] * Vector3.UnitY;
        GameObject.FindGameObjectWithTag("center").transform.position = camera.position + camera.forward;
    }
    Application.Frame();
    Console.WriteLine($"level {Application.loadedLevel} {Screen.fullScreen} {Cursor.lockState}: " + string.Join("; ", GameObject.all.Select(g => $"{g.name} {g.GetComponent<SpriteRenderer>()?.color} {g.transform.position} {g.transform.rotation}")));
}
