/*
 * A click plays power_on on the great-grandparent's Animator.
 */
using UnityEngine;

public class Clique : MonoBehaviour
{
    void OnMouseDown() {
        transform.parent.parent.parent.GetComponent<Animator>().Play("power_on");
    }
}
