/*
 * Turns this object to face an assignable target each frame, and does nothing while the target is
 * null.
 */
using UnityEngine;

public class LookAt : MonoBehaviour
{
	public Transform m_target;

	void Start()
    {
		
	}
	
	void Update()
    {
		if(m_target == null)
        {
			return;
        }

		transform.LookAt(m_target);
	}

	public void SetTarget(Transform target)
    {
		m_target = target;
	}
}
