using UnityEngine;

public class TrunkRotateController : MonoBehaviour
{
    /// <summary>
    /// Degrees per frame, not per second; zero until setSpeedRotate is called.
    /// </summary>
    private float speedRotate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.eulerAngles -= new Vector3(0, 0, speedRotate);
    }

    public void setSpeedRotate(float speed)
    {
        speedRotate = speed;
    }

    public float getSpeedRotate()
    {
        return speedRotate;
    }
}
