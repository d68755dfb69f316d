using UnityEngine;

public class CliqueBT : MonoBehaviour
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
        // GA is never assigned here; it must be set in the Inspector.
        GA.Brasse();
    }
}
