using UnityEngine;

/// <summary>
/// Scrolls the level left, once started, at a speed set from the player's horizontal place.
/// </summary>
public class Scrolling : MonoBehaviour
{
    public static Scrolling INSTANCE;

    public bool m_Started = false;
    public float m_MinSpeed = 1.0f;
    public float m_MaxSpeed = 5.0f;
    float m_Speed = 0.0f;

    void Awake()
    {
        INSTANCE = this;
    }

    void Start()
    {
        m_Started = true;
    }

    public void SetSpeedRatio(float ratio)
    {
        m_Speed = Mathf.Lerp(m_MinSpeed, m_MaxSpeed, ratio);
    }

    void Update()
    {
        if (!m_Started)
            return;

        Vector3 pos = transform.position;
        pos.x -= m_Speed * Time.deltaTime;
        transform.position = pos;
    }
}
