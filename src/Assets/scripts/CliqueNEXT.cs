using UnityEngine;

public class CliqueNEXT : MonoBehaviour
{
    [SerializeField]
    private GameManager GA;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown() {
        // Steps to the next pizza, wrapping from the last to the first.
        GA.Next_pizza();
    }
}
