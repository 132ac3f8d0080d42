using UnityEngine;

public class cracker : MonoBehaviour
{

    public BoxCollider box;

    // Start is called before the first frame update
    void Start()
    {
                
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerExit(Collider other)
    {
        // Compares the exiting collider with the assigned box by reference.
        if(other==this.box)
        {
        }
    }
}
