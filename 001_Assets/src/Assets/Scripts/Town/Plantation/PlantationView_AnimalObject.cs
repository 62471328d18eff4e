/*
 * Drives one ranch animal on a plantation grid. It loads a Spine skeleton named from the
 * plantation type info for the model's tool, then steps a state machine every frame: idle pauses,
 * random walks between free grid nodes, a return to the start node when complete, and a short
 * harvest action. Messenger messages pick the state and visibility, and a "Harvest" message only
 * arms a flag that a later mouse press or hover uses. SetStartIndex must run after initialization
 * and before Move or Planting, because those states read grid and currentIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2.MVC;
using Cook2.Lib;
using Cook2.Framework;

namespace Cook2.Town
{
    public class PlantationView_AnimalObject : IViewComponent<PlantationModel>
    {
        public enum State { None, Idle, Move, Ready, Planting, Complete, Harvest }
        /// <summary>
        /// The names are prefixes joined to Animation names to form Spine clip names, for example
        /// fr_ plus cultivate gives "fr_cultivate". GetDirection casts 0 or 1 into this enum, so
        /// fl_ must stay first.
        /// </summary>
        public enum Direction { fl_, fr_ }
        public enum Animation { loop, cultivate, make, complete }
        
        private static readonly string[] ANIMAL_PREFABS = {"RanchSpine_Cow", "RanchSpine_Chicken"};
        public Direction currentDir = Direction.fl_;
        public Animation currentAni = Animation.loop;

        public State state { get { return stateMachine.currentState; } }

        public GridController grid { get; set; }
        public int startIndex { get; set; }
        public int currentIndex { get; set; }

        public StateMachine<State> stateMachine;
        private SpineController m_spine;

        private bool m_isHarvesting;
        private bool m_isInitialize = false;

        public int Depth
        {
            set { m_spine.Depth = value; }
        }

        /// <summary>
        /// Loads the object by prefab name through the resource loader, takes this component from
        /// it and initializes it with the model before returning it.
        /// </summary>
        public static PlantationView_AnimalObject Create(string prefabName, PlantationModel model = null)
        {
            PlantationView_AnimalObject plantation = Single.Resource.GetGameObject(prefabName).GetComponent<PlantationView_AnimalObject>();
            plantation.Initialize(model);
            return plantation;
        }

        override protected void OnInitialize()
     	{
            PlantTypeInfo info = Single.Table.GetPlantationTypeInfo(model.tool.GetID());
            // With no type info it returns before adding listeners or setting m_isInitialize, so
            // Update never steps the state machine and messages are ignored.
            if(info == null)
            {
                return;
            }
            m_spine = GetComponentInChildren<SpineController>();
            // The integer Random.Range excludes its upper bound, so the suffix is "_01" or "_02".
            string resourceName = info.harvestResourceName + string.Format("_{0:00}", Random.Range(1, 3));
            m_spine.SetSpineData(Single.Resource.GetSkeleton(resourceName), 0.01f);
            stateMachine = new StateMachine<State>(this);
            stateMachine.repeatable = true;
            stateMachine.Register(State.Idle, new IdleState());
            stateMachine.Register(State.Move, new MoveState());
            stateMachine.Register(State.Ready, new ReadyState());
            stateMachine.Register(State.Planting, new PlantingState());
            stateMachine.Register(State.Complete, new CompleteState());
            stateMachine.Register(State.Harvest, new HarvestState());
            // "None" hides the animal, "Harvest" only records a flag, and the other three show it
            // and choose a state.
            messenger.AddListener("None", OnMessage_None);
            messenger.AddListener("Ready", OnMessage_Ready);
            messenger.AddListener("RanchPlanting", OnMessage_Planting);
            messenger.AddListener("RanchComplete", OnMessage_Complete);
            messenger.AddListener("Harvest", OnMessage_Harvest);
            m_isInitialize = true;
     	}

        void Update()
        {
            // Update can run before OnInitialize finishes, or after it returned early, when
            // stateMachine is still null.
            if (!m_isInitialize)
            {
                return;
            }
            stateMachine.Update(Time.deltaTime);
        }

        void OnMessage_None(Message msg)
        {
            SetVisible(false);
        }

        void OnMessage_Ready(Message msg)
        {
            SetVisible(true);
            SetIdleState();
        }

        void OnMessage_Planting(Message msg)
        {
            SetVisible(true);
            SetPlantingState();
        }

        void OnMessage_Complete(Message msg)
        {
            SetVisible(true);
            SetCompleteState();
        }

        void OnMessage_Harvest(Message msg)
        {
            // This only allows harvesting; the harvest itself starts in Harvest, on a mouse event.
            m_isHarvesting = msg.GetBool("IsHarvesting");
        }

        public void SetStartIndex(GridController grid, int index)
        {
            this.grid = grid;
            startIndex = index;
            // The moving states search paths from currentIndex, so it starts at the spawn node.
            currentIndex = index;
            m_spine.position = grid.GetNode(index).center;
        }

        public void SetIdleState()
        {
            stateMachine.Run(State.Idle);
        }

        public void SetReadyState()
        {
            stateMachine.Run(State.Ready);
        }

        public void SetPlantingState()
        {
            stateMachine.Run(State.Planting);
        }
        
        public void SetCompleteState()
        {
            // The collider lets OnMouseDown and OnMouseEnter reach Harvest; Harvest turns it off
            // again.
            EnableCollider(true);
            stateMachine.Run(State.Complete);
        }

        public void Harvest()
        {
            // Needs an armed flag and a state other than Harvest. The flag is cleared at once, so
            // repeated mouse events run at most one harvest per "Harvest" message.
            if(m_isHarvesting && state != State.Harvest)
            {
                m_isHarvesting = false;
                EnableCollider(false);
                // Passes the shared DragSoundIndex as a string, then increments it, so each
                // harvest passes the next index.
                Single.Audio.PlayFX("ef_ui_16", false, Constants.DragSoundIndex.ToString());
                Constants.DragSoundIndex++;
                stateMachine.Run(State.Harvest);
            }
        }

        public void SetHarvestState()
        {
        }

        public void SetDirection(Direction direction)
        {
            currentDir = direction;
            PlayAnimation();
        }

        public void SetState(Animation animation)
        {
            currentAni = animation;
            PlayAnimation();
        }

        public void PlayAnimation()
        {
            // Clips loop, for example fl_ plus complete plays "fl_complete".
            m_spine.PlayAnimation(currentDir.ToString() + currentAni.ToString(), true);
        }

        public void LookAt(Vector3 targetPos)
        {
            var newDir = GetDirection(targetPos);
            // Replays the clip only when the facing changes, so the moving states can call this
            // every frame without restarting the clip.
            if(currentDir != newDir)
            {
                SetDirection(newDir);
            }
        }

        Direction GetDirection(Vector3 targetPos)
        {
            // The comparison becomes 1 when the target is to the right, giving fr_, and 0 when it
            // is level or to the left, giving fl_. Example: target x 2.5, animal x 1.0, 1.5 > 0,
            // fr_.
            return (Direction)System.Convert.ToInt32(targetPos.x - m_spine.position.x > 0);
        }

        void OnMouseDown()
        {
            Harvest();
        }

        /// <summary>
        /// Hovering also harvests, so sweeping the pointer over animals collects each armed one.
        /// </summary>
        void OnMouseEnter()
        {
            Harvest();
        }

        public class IdleState : IState<PlantationView_AnimalObject>
        {
            float m_elapsedTime;
            float m_delay;
            override protected void OnEnter()
            {
                self.SetState(Animation.loop);
                m_elapsedTime = 0;
                // The float Random.Range gives a pause of 2 to 7 seconds before the animal
                // wanders.
                m_delay = Random.Range(2f, 7f);
            }


            override protected void OnUpdate(float deltaTime)
            {
                m_elapsedTime += deltaTime;
                if(m_elapsedTime >= m_delay)
                {
                    self.stateMachine.Run(State.Move);
                }
            }
        }

        public class MoveState : IState<PlantationView_AnimalObject>
        {
            List<GridEdge> m_path;
            int m_targetIndex;
            override protected void OnEnter()
            {
                // Candidates are enabled nodes other than the one the animal stands on.
                var nodes = self.grid.GetNodes((node) => node.isEnabled && node.index != self.currentIndex);
                // Picks random candidates, removing each one tried, until SearchAStar returns a
                // path. If every search fails, m_path stays null and OnUpdate goes back to Idle on
                // the next step.
                while(m_path == null && nodes.Count > 0)
                {
                    int rand = Random.Range(0, nodes.Count);
                    m_targetIndex = nodes[rand].index;
                    m_path = self.grid.SearchAStar(self.currentIndex, m_targetIndex);
                    nodes.RemoveAt(rand);
                }
                // Disables the destination so later searches on this grid skip it, and re-enables
                // the node being left.
                self.grid.GetNode(m_targetIndex).isEnabled = false;
                self.grid.GetNode(self.currentIndex).isEnabled = true;
                self.SetState(Animation.cultivate);
            }

            override protected void OnUpdate(float deltaTime)
            {
                if (m_path != null && m_path.Count > 0)
                {
                    GridNode node = self.grid.GetNode(m_path[0].nextIndex);
                    self.LookAt(node.center);
                    // Moves 0.2 units per second. The exact equality below holds because
                    // MoveTowards returns the target itself once it is within the step distance.
                    self.m_spine.position = Vector3.MoveTowards(self.m_spine.position, node.center, deltaTime * 0.2f);
                    if (self.m_spine.position == node.center)
                    {
                        // currentIndex follows each node reached, so the next search starts from
                        // where the animal actually is.
                        self.currentIndex = node.index;
                        m_path.RemoveAt(0);
                    }
                }
                else
                {
                    // An empty or missing path ends the walk; running Idle triggers OnExit, which
                    // releases the destination.
                    self.SetIdleState();
                }
            }

            override protected void OnExit()
            {
                self.grid.GetNode(m_targetIndex).isEnabled = true;
                // Clearing the path is required because OnEnter only searches while m_path is
                // null.
                m_path = null;
            }
        }

        public class ReadyState : IState<PlantationView_AnimalObject>
        {
            override protected void OnEnter()
            {
                self.SetState(Animation.loop);
            }
        }

        public class PlantingState : IState<PlantationView_AnimalObject>
        {
            List<GridEdge> m_path;
            int m_targetIndex;
            override protected void OnEnter()
            {
                // Same node search and reservation as MoveState, but it plays the make clip.
                var nodes = self.grid.GetNodes((node) => node.isEnabled && node.index != self.currentIndex);
                while(m_path == null && nodes.Count > 0)
                {
                    int rand = Random.Range(0, nodes.Count);
                    m_targetIndex = nodes[rand].index;
                    m_path = self.grid.SearchAStar(self.currentIndex, m_targetIndex);
                    nodes.RemoveAt(rand);
                }
                self.grid.GetNode(m_targetIndex).isEnabled = false;
                self.grid.GetNode(self.currentIndex).isEnabled = true;
                self.SetState(Animation.make);
            }
            
            override protected void OnUpdate(float deltaTime)
            {
                if (m_path != null && m_path.Count > 0)
                {
                    GridNode node = self.grid.GetNode(m_path[0].nextIndex);
                    self.LookAt(node.center);
                    self.m_spine.position = Vector3.MoveTowards(self.m_spine.position, node.center, deltaTime * 0.2f);
                    if(self.m_spine.position == node.center)
                    {
                        self.currentIndex = node.index;
                        m_path.RemoveAt(0);
                    }
                }
                else
                {
                    // Instead of idling, it runs Planting again, so the animal keeps walking to
                    // new random nodes until another message changes the state.
                    self.SetPlantingState();
                }
            }

            override protected void OnExit()
            {
                self.grid.GetNode(m_targetIndex).isEnabled = true;
                m_path = null;
            }
        }

        public class CompleteState : IState<PlantationView_AnimalObject>
        {
            override protected void OnEnter()
            {
                self.SetState(Animation.complete);
                // Snaps back to the start node without walking and resets currentIndex to match.
                self.m_spine.position = self.grid.GetNode(self.startIndex).center;
                self.currentIndex = self.startIndex;
            }
        }

        public class HarvestState : IState<PlantationView_AnimalObject>
        {
            /// <summary>
            /// The harvest clip always faces front-left, whatever currentDir is.
            /// </summary>
            const string HARVEST_ANIMATION = "fl_action";
            float m_elapsedTime;
            override protected void OnEnter()
            {
                m_elapsedTime = 0;
                self.m_spine.PlayAnimation(HARVEST_ANIMATION, true);
            }
            
            override protected void OnUpdate(float deltaTime)
            {
                m_elapsedTime += deltaTime;
                // After one second it returns to Ready with the loop clip, then sends "Harvested"
                // to the parent.
                if(m_elapsedTime >= 1)
                {
                    self.SetReadyState();
                    self.parent.Send(Message.Create("Harvested"));
                }
            }
        }
    }
}
