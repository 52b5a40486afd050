/*
 * Moves a 2D rigidbody with the left stick of the chosen Xbox controller on each physics step,
 * once Scrolling.INSTANCE.m_Started is true. Each step drives the animator from horizontal input,
 * sends Scrolling the player's normalised x position between the two x markers, clamps the
 * position to the four marker transforms, then eases velocity toward the input.
 */
using UnityEngine;
using UnityEngine.UI;
using XboxCtrlrInput;
using UnityEngine.SceneManagement;

public class TopDownControler : MonoBehaviour
{
    public float m_Speed = 100.0f;
    public XboxController m_Controller;

    public Transform m_MaxX;
    public Transform m_MinX;
    public Transform m_MaxY;
    public Transform m_MinY;

    Rigidbody2D m_RigidBody;
    public Animator m_PlayerDisplayAnimator;
    float m_PrevX = 0;


	void Awake()
    {
        m_RigidBody = GetComponent<Rigidbody2D>();
    }

    void ManageMove()
    {
        float v = XCI.GetAxis(XboxAxis.LeftStickY, m_Controller);
        float h = XCI.GetAxis(XboxAxis.LeftStickX, m_Controller);

        float sum = Mathf.Abs(v) + Mathf.Abs(h);

        // IsIdle is set true whenever the stick is near rest, but set false only when a direction
        // trigger fires.
        if (sum < 0.1f)
        {
            m_PlayerDisplayAnimator.SetBool("IsIdle", true);
        }

        if (sum < 0.1f)
        {
            h = 0.0f;
            v = 0.0f;
        }
        else if (h >= 0.1f && m_PrevX < 0.1f)
        {
            m_PlayerDisplayAnimator.SetTrigger("GoForward");
            m_PlayerDisplayAnimator.SetBool("IsIdle", false);
        }
        else if (h <= -0.1f && m_PrevX > -0.1f)
        {
            m_PlayerDisplayAnimator.SetTrigger("GoBackward");
            m_PlayerDisplayAnimator.SetBool("IsIdle", false);
        }
        m_PrevX = h;

        // Example: MinX at 0, MaxX at 10, player at 2.5 gives 0.25; values go below 0 or above 1
        // if the player is past a marker.
        float currentMarker = (transform.position.x - m_MinX.position.x) / (m_MaxX.position.x - m_MinX.position.x);

        Scrolling.INSTANCE.SetSpeedRatio(currentMarker);

        // Snaps back onto the bound and cancels only outward input, so pushing back inside still
        // works.
        if (transform.position.x >= m_MaxX.position.x)
        {
            if (h > 0.0f)
                h = 0.0f;

            Vector2 pos = transform.position;
            pos.x = m_MaxX.position.x;
            transform.position = pos;         
        }

        if (transform.position.x <= m_MinX.position.x)
        {
            if (h < 0.0f)
                h = 0.0f;

            Vector2 pos = transform.position;
            pos.x = m_MinX.position.x;
            transform.position = pos;
        }

        if (transform.position.y >= m_MaxY.position.y)
        {
            if (v > 0.0f)
                v = 0.0f;

            Vector2 pos = transform.position;
            pos.y = m_MaxY.position.y;
            transform.position = pos;
        }

        if (transform.position.y <= m_MinY.position.y)
        {
            if (v < 0.0f)
                v = 0.0f;

            Vector2 pos = transform.position;
            pos.y = m_MinY.position.y;
            transform.position = pos;
        }

        // The target scales with Time.deltaTime, so m_Speed is in units per second per physics
        // step.
        Vector2 velocity = m_RigidBody.velocity;
        // Keeps 80% of the current velocity and adds 20% of the target each physics step, which
        // smooths starts and stops.
        velocity.x = Mathf.Lerp(m_Speed * Time.deltaTime * h, velocity.x, 0.8f);
        velocity.y = Mathf.Lerp(m_Speed * Time.deltaTime * v, velocity.y, 0.8f);
        m_RigidBody.velocity = velocity;
    }

    void ManageLook()
    {
        float v = XCI.GetAxis(XboxAxis.RightStickY, m_Controller);
        float h = XCI.GetAxis(XboxAxis.RightStickX, m_Controller);

        float sum = Mathf.Abs(v) + Mathf.Abs(h);

        if(sum > 0.9f)
        {
            // Stick straight up gives 90 degrees, which the subtraction turns into 0.
            Vector3 angle = new Vector3(0.0f, 0.0f, Mathf.Atan2(v, h) * 180.0f / Mathf.PI);

            angle.z -= 90.0f;
            transform.eulerAngles = angle;
        }

    }

    void FixedUpdate()
    {
        if (!Scrolling.INSTANCE.m_Started)
            return;

        ManageMove();
    }
}
