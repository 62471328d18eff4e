using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a coroutine on its own temporary GameObject, so code that is not a MonoBehaviour can start
/// one. That object is removed when the coroutine ends.
/// </summary>
public class CoroutineHandler : MonoBehaviour
{
    private IEnumerator m_enumerator;
    private bool m_finished;

    /// <summary>
    /// Constructor
    /// </summary>
    public CoroutineHandler()
    {
    }

    /// <summary>
    /// Update is called every frame, if the MonoBehaviour is enabled.
    /// </summary>
    private void Update()
    {
        if (m_finished)
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Starts the coroutine.
    /// </summary>
    /// <param name="_enumerator">Enumerator.</param>
    public static CoroutineHandler Start_Coroutine(IEnumerator _enumerator)
    {
        // Each call creates a new GameObject that lives until the coroutine ends or Stop is
        // called.
        GameObject ch = new GameObject("CoroutineHandler");
        CoroutineHandler cktask = ch.AddComponent<CoroutineHandler>();
        if (cktask)
            cktask.coroutine(_enumerator);

        return cktask;
    }

    /// <summary>
    /// Stop the Task completely; you will not be able to restart the same Task
    /// </summary>
    public void Stop()
    {
        this.StopCoroutine(m_enumerator.ToString());
        // Destroying the object ends any coroutine still running on this component.
        Destroy(gameObject);
    }

    /// <summary>
    /// Stores the enumerator and starts it as a coroutine.
    /// </summary>
    /// <param name="_enumerator">Enumerator.</param>
    private void coroutine(IEnumerator _enumerator)
    {
        m_enumerator = _enumerator;
        this.StartCoroutine(run());
    }

    private IEnumerator run()
    {
        yield return this.StartCoroutine(m_enumerator);
        // Reached only after the nested coroutine finishes; Update then destroys the object on a
        // later frame.
        m_finished = true;
    }

}
