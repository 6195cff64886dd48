using UnityEngine;

/// <summary>
/// Survives scene loads, so the object it sits on persists for the whole session.
/// </summary>
public class TerrrainSR : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
