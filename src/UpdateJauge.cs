/*
 * Stretches the gauge vertically to the given scale, keeping x and z at 1.
 */
using UnityEngine;

public class UpdateJauge : MonoBehaviour
{
    public GameObject m_Jauge;

    public void SetJaugeScale(float scale)
    {
        m_Jauge.transform.localScale = new Vector3(1.0f, scale, 1.0f);
    }
}
