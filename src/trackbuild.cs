using UnityEngine;

/// <summary>
/// Trigger on a track piece. When the player enters it, the other piece is moved one length ahead
/// so that the road never ends.
/// </summary>
public class trackbuild : MonoBehaviour
{
    public Transform trackObj1, trackObj2;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "MainPlayer")
        {
            if (this.gameObject.tag == "track1")
            {
                // Places piece 2 1610 units further along negative z than piece 1, at the origin's
                // x and y. For example, piece 1 at z = 0 puts piece 2 at z = −1610.
                trackObj2.position = new Vector3(0f, 0f, trackObj1.position.z - 1610f);
                // Piece 2 is only switched on here, so it stays hidden until the player first
                // reaches piece 1.
                trackObj2.gameObject.SetActive(true);
            }
            else if (this.gameObject.tag == "track2")
            {
                trackObj1.position = new Vector3(0f, 0f, trackObj2.position.z - 1610f);

            }
        }
    }
}
