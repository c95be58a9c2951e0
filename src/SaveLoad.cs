using UnityEngine;

/// <summary>
/// Every method body is empty. Saving is done by Pirksanas.Save and ScoreSystem.Save.
/// </summary>
public class SaveLoad : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Save()
    {
    }

    public void Load()
    {
    }

    public void reset()
    {
    }
}
