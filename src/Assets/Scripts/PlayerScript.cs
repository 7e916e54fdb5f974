/*
 * Each frame, tints each target sprite by the tag of whatever a ray from the camera toward it
 * hits, and restarts the level when the player falls below y = -10. It then sweeps rays from last
 * frame's camera pose to the current one toward the "center" cursor, so a fast turn cannot skip
 * over a collider. A "hot" hit reloads this level and a "green" hit loads the next one. Start must
 * seed lastPos and lastDir before the first sweep.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
    public SpriteRenderer[] targets;
    private SpriteRenderer cursor;

    public Vector3 lastPos;
    public Vector3 lastDir;
    public int subdivisions = 10;

    // Use this for initialization
    void Start () {
        lastPos = Camera.main.transform.position;
        lastDir = Camera.main.transform.forward;

        GameObject g = GameObject.FindGameObjectWithTag("center");
        cursor = g.GetComponent<SpriteRenderer>();
    }
	
	// Update is called once per frame
	void Update () {
        if (transform.position.y < -10f)
        {
            Application.LoadLevel(Application.loadedLevel);
        }

        foreach (SpriteRenderer t in targets)
        {
            Vector3 start = Camera.main.transform.position;
            Vector3 end = t.transform.position;
            // Raycast without a max distance casts infinitely, so the factor of 30 does not
            // shorten the ray.
            Vector3 distance = (end - start).normalized * 30f;

            if (Physics.Raycast(start, distance, out RaycastHit hit))
            {
                if (hit.collider.tag == "hot")
                {
                    t.color = Color.red;
                }
                else if (hit.collider.tag == "green")
                {
                    t.color = Color.green;
                }
                else
                {
                    t.color = Color.white;
                }
            } else
            {
                t.color = Color.white;
            }
        }

        Vector3 start2 = Camera.main.transform.position;
        Vector3 end2 = cursor.transform.position;
        Vector3 distance2 = (end2 - start2).normalized * 30f;

        for (int i = 1; i <= subdivisions; i++)
        {
            // With subdivisions = 10, t runs 0.1 to 1.0, so the last step casts exactly from the
            // current pose.
            float t = (float)i / subdivisions;
            Vector3 pos = Vector3.Lerp(lastPos, start2, t);
            Vector3 dir = Vector3.Slerp(lastDir, distance2, t);

            if (Physics.Raycast(pos, dir, out RaycastHit hit2))
            {
                if (hit2.collider.tag == "hot")
                {
                    Debug.Log(hit2.collider.name);
                    hit2.collider.name = "FUCKSHIT";
                    Application.LoadLevel(Application.loadedLevel);

                    cursor.color = Color.red;
                    return;
                }
                else if (hit2.collider.tag == "green")
                {
                    Debug.Log(hit2.collider.name);
                    Application.LoadLevel(Application.loadedLevel + 1);

                    cursor.color = Color.green;
                    return;
                }
            }
        }
        // Saved for the next frame's sweep; skipped whenever a hit returns early.
        lastPos = start2;
        lastDir = distance2;
        
    }

    
}
