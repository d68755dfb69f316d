using UnityEngine;

public class Bouge_cubes : MonoBehaviour
{
    public float speed;
    bool bouge;

    Vector3 init_pos;
    // Start is called before the first frame update
    void Start()
    {
        init_pos = transform.position;

    }

    // Update is called once per frame
    void Update()
    {
        if (bouge){
            GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        }
        // Below y = -2 the cube is hidden and sent back to its start.
        if (transform.position.y < -2){
            re_init();
        }
        
    }

    public void Go(){
        GetComponent<MeshRenderer>().enabled = true;
        // Toggles, so a second call stops the cube instead of restarting it.
        bouge = !bouge;
    }

    public void re_init(){
        GetComponent<MeshRenderer>().enabled = false;
        bouge = false;
        transform.position = init_pos;
    }
}
