using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
    /// <summary>
    /// Valid only after Start has cached this object's Text component.
    /// </summary>
    private Text level;
    // Start is called before the first frame update
    void Start()
    {
        level = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public string getCurrentLevel()
    {
        return level.text;
    }
}
