using UnityEngine;

public class TitleScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A left click moves to the next scene in build order.
        if(Input.GetMouseButtonDown(0)){
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
