/*
 * Keeps a stack of game states, where the top of the stack is the current state. A push or pop
 * that changes the stack calls the single registered listener with the resulting CurrentState. An
 * empty stack reports Cook2State.Empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cook2StateManager : Cook2.SingletonWithoutMono<Cook2StateManager>
{
    private Stack<Cook2State> m_stateStack;

    private System.Action<Cook2State> m_changeAction;

   public Cook2StateManager() {
      m_stateStack = new Stack<Cook2State>();
   }

   ~Cook2StateManager() {
      if(m_stateStack != null)
      {
         m_stateStack.Clear();
      }
      m_changeAction = null;
   }

   public void SetOnChangeListener(Action<Cook2State> _listener){
      // Replaces any earlier listener, so only one is notified.
      m_changeAction = _listener;
   }

    public Cook2State CurrentState { get{
         if(m_stateStack != null && 0 < m_stateStack.Count){
             return m_stateStack.Peek();
         }
         return Cook2State.Empty;
      }
        private set
        {

        }
    }

   public void PushState(Cook2State _state) {
      if(m_stateStack == null) {
         m_stateStack = new Stack<Cook2State>();
      }

      // A push that equals the current top is ignored and does not notify. The same state can
      // still occur deeper in the stack.
      if(m_stateStack.Count < 1 || !m_stateStack.Peek().Equals(_state)) {
         m_stateStack.Push(_state);
         dispatchActions();
      }
   }

   public void PopState() {
      // Popping an empty stack does nothing and does not notify.
      if( m_stateStack != null && 0 < m_stateStack.Count) {
         m_stateStack.Pop();
         dispatchActions();
      }
   }

   private void dispatchActions() {
      if(m_changeAction != null) {
         m_changeAction(CurrentState);
      }
   }
}
