using UnityEngine;

public class Let_fall : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Entering objects need Bouge_cubes; each entry toggles their movement.
        other.gameObject.GetComponent<Bouge_cubes>().Go();
    }
}
