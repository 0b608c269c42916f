/*
 * Base class for controllers that register themselves with Controller_Init in Awake and report
 * readiness through a flag raised by calling Ready.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class Controller : MonoBehaviour {
    private bool m_isReady;

    internal string ControllerName;

    protected void Ready() {
        m_isReady = true;
    }

    public bool isReady() {
        return m_isReady;
    }

    #region Methods

    /// <summary>
    /// Overrides must call base.Awake, or the controller is never added to Controller_Init.
    /// </summary>
    public virtual void Awake() {
        SubscribeToInitController();
    }

    public virtual void SubscribeToInitController() {
        Controller_Init.instance.Add(this);
    }

    public void PrintState() {
        Debug.Log("Controller " + ControllerName + ": " + isReady());
    }

    #endregion
}
