using UnityEngine;

public class diedestory : MonoBehaviour
{
    public GameObject PlayerOj;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Destroys whatever object is assigned; the object holding this script remains.
    /// </summary>
    public void DestGO()
    {
            Destroy(PlayerOj);
    }
}
