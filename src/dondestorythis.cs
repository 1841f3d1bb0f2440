using UnityEngine;

public class dondestorythis : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
        // Keeps this object alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }
}
