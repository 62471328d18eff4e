/*
 * Drives a chef figure around a farm grid through a repeating Move and Work loop. FindCrop enters
 * Move, which searches an A* path from the chef's last reached node to a crop node and walks it
 * edge by edge. Reaching a disabled node calls Work, and WorkState waits 1 to 2 seconds before
 * calling FindCrop again. Complete puts the chef on grid node 0 in a joy pose. OnUpdate ticks the
 * state machine with the frame delta.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cook2.Lib;

namespace Cook2.Town
{
    public class ChefController_FarmAI : MVC.IController<ChefModel, ChefView_Object>
    {
        public enum State
        {
            None,
            Move,
            Work,
            Complete,
        }

        public StateMachine<State> stateMachine { get; private set; }
        public GridController grid { get; private set; }

        public ChefController_FarmAI(GridController grid)
        {
            this.grid = grid;
        }

        protected override void OnInitialize()
        {
            view.SetVisible(true);
            // Each state is created once here, so fields inside MoveState keep their values
            // between visits to Move.
            stateMachine = new StateMachine<State>(this);
            stateMachine.repeatable = true;
            stateMachine.Register(State.Move, new MoveState());
            stateMachine.Register(State.Work, new WorkState());
            stateMachine.Register(State.Complete, new CompleteState());
        }

        protected override void OnUpdate()
        {
            stateMachine.Update(Time.deltaTime);
        }

        public void FindCrop()
        {
            stateMachine.Run(State.Move);
        }

        public void Work(Vector3 targetPoint)
        {
            view.LookAt(targetPoint);
            view.SetState(ChefView_Object.State.cook);
            stateMachine.Run(State.Work);
        }

        public void Complete()
        {
            view.position = grid.GetNode(0).center;
            stateMachine.Run(State.Complete);
        }

        public class MoveState : IState<ChefController_FarmAI>
        {
            List<GridEdge> m_path;
            /// <summary>
            /// Grid node the chef last reached, starting at 0. Each entry to Move snaps the view
            /// back to this node's center and searches the new path from it.
            /// </summary>
            int m_currentIndex;
            /// <summary>
            /// Position within the "Crop" node array, not a grid node index. m_factor is the
            /// walking direction along that array, either +1 or -1.
            /// </summary>
            int m_index;
            int m_factor = 1;

            protected override void OnEnter()
            {
                self.view.SetState(ChefView_Object.State.walk);
                self.view.position = self.grid.GetNode(m_currentIndex).center;
                m_path = self.grid.SearchAStar(m_currentIndex, FindTargetIndex());
            }

            protected override void OnUpdate(float deltaTime)
            {
                if (m_path.Count > 0)
                {
                    var node = self.grid.GetNode(m_path[0].nextIndex);
                    if (node.isEnabled == true)
                    {
                        self.view.LookAt(node.center);
                        // Moves at 0.2 units per second. MoveTowards returns the target exactly
                        // once it is within reach, so the == check below detects arrival.
                        self.view.position = Vector3.MoveTowards(self.view.position, node.center, deltaTime * 0.2f);
                        if (self.view.position == node.center)
                        {
                            m_currentIndex = node.index;
                            m_path.RemoveAt(0);
                        }
                    }
                    else
                    {
                        self.Work(node.center);
                    }
                }
            }

            int FindTargetIndex()
            {
                var nodes = self.grid.GetNodes("Crop");
                // The int Random.Range excludes its upper bound, so each step is 1 or 2 crops. If
                // the step falls off either end, the direction flips and a fresh step is drawn and
                // clamped. For example, with 3 crops, m_index 2 and a step of 1, index 3 is out of
                // range, so the factor becomes -1 and a step of 2 gives 0.
                var index = m_index + UnityEngine.Random.Range(1, 3) * m_factor;
                if (index < 0 || index >= nodes.Length)
                {
                    m_factor *= -1;
                    index = m_index + UnityEngine.Random.Range(1, 3) * m_factor;
                    index = Mathf.Clamp(index, 0, nodes.Length - 1);
                }
                m_index = index;
                return nodes[m_index].index;
            }
        }

        public class WorkState : IState<ChefController_FarmAI>
        {
            float m_duration;
            float m_elapsedTime;

            protected override void OnEnter()
            {
                m_duration = UnityEngine.Random.Range(1.0f, 2.0f);
                m_elapsedTime = 0.0f;
            }

            protected override void OnExit()
            {
            }

            protected override void OnUpdate(float deltaTime)
            {
                m_elapsedTime += deltaTime;
                if (m_elapsedTime >= m_duration)
                {
                    self.FindCrop();
                }
            }
        }

        public class CompleteState : IState<ChefController_FarmAI>
        {
            protected override void OnEnter()
            {
                self.view.SetDirection(ChefView_Object.Direction.fr_);
                self.view.SetState(ChefView_Object.State.joy);
            }
        }
    }
}
