/*
 * Fades a scrollbar in while its scroll view is dragged or changes tab, and fades it out once
 * scrolling settles. A two-state coroutine state machine drives this. Show cancels tweens and
 * restores full opacity; Hide waits two seconds, then tweens the alpha to zero over one second.
 * Tab and drag events come from ScrollEvent's listeners wired in Start, and pointer events come
 * from the scrollbar itself. LateUpdate moves to Hide once the ScrollRect's speed drops below 1
 * while the bar is not already hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Cook2.Lib;

public class ScrollbarEnabler : MonoBehaviour, IPointerDownHandler, IDragHandler
{
	public ScrollViewObject ScrollEvent;
	ScrollRect m_ScrollRect;
	Scrollbar m_ScrollBar;
	Image m_Background;

    [HideInInspector]
    public StateMachine m_StateMachine;
    
    public ScrollRect ScrollRect
    {
        get
        {
            if( m_ScrollRect == null )
            {
                // The ScrollRect is taken from ScrollEvent's object, while the Scrollbar and Image
                // are taken from this object.
                m_ScrollRect = ScrollEvent.GetComponent<ScrollRect>();
            }
            return m_ScrollRect;
        }
    }
    
    public Scrollbar ScrollBar
    {
        get
        {
            if( m_ScrollBar == null )
            {
                m_ScrollBar = transform.GetComponent<Scrollbar>();
            }
            return m_ScrollBar;
        }
    }

    public Image Background
    {
        get
        {
            if( m_Background == null )
            {
                m_Background = GetComponent<Image>();
            }
            return m_Background;
        }
    }

	void Start () 
	{
        // The states are registered before the listeners are added, so every event that calls Run
        // finds a registered state.
        m_StateMachine.Initialize( this );
        m_StateMachine.Register( State.Show, new State_Show() );
        m_StateMachine.Register( State.Hide, new State_Hide() );
    
        ScrollEvent.onTabChanged.AddListener( OnTabChanged );
        ScrollEvent.onBeginDrag.AddListener( OnBeginDrag );
        ScrollEvent.onDrag.AddListener( OnDrag );
	}
	
	void Destroy()
	{
		ScrollEvent.onTabChanged.RemoveListener( OnTabChanged );
        ScrollEvent.onBeginDrag.RemoveListener( OnBeginDrag );
        ScrollEvent.onDrag.RemoveListener( OnDrag );
	}
	
	public void OnTabChanged()
    {
        m_StateMachine.Run( State.Show );
    }

	public void OnPointerDown(PointerEventData eventData)
	{
		// A touch on the bar counts as a drag start, so touching it shows it without any movement.
		OnBeginDrag( eventData );
    }
    
    public void OnBeginDrag( PointerEventData eventData )
    {
		// While the scrollbar is inactive, drags never change the state.
		if( ScrollBar.IsActive() == false )
		{
			return;
		}
		
		m_StateMachine.Run( State.Show );
    }

	public void OnDrag(PointerEventData eventData)
	{
		if( ScrollBar.IsActive() == false )
        {
            return;
        }
	
		m_StateMachine.Run( State.Show );
	}
	
	public void OnEndDrag( PointerEventData eventData )
	{
		if( ScrollBar.IsActive() == false )
        {
            return;
        }
	
		m_StateMachine.Run( State.Hide );
	}

    void LateUpdate()
    {
        // Reapplied every frame so the handle stays at 5% of the track.
        ScrollBar.size = 0.05f;

        if( m_StateMachine.current == State.Hide )
        {
            return;
        }
        
        // This also fires right after a tab change with no movement: velocity is zero, so Show is
        // followed by Hide and the two-second fade-out.
        if( ScrollRect.velocity.magnitude < 1.0f )
        {
            OnEndDrag( null );
        }
    }

    public enum State
    {
        Show,
        Hide
    }

    [System.Serializable]
    public class StateMachine
        : CoroutineStateMachine<ScrollbarEnabler.State>
    {
    }

    public class State_Show
        : ICoroutineState<ScrollbarEnabler>
    {
        public override void OnEnter()
        {
            // Cancels a running fade-out so it cannot overwrite the restored colours.
            LeanTween.cancel( self.gameObject );
            self.Background.color = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
            self.ScrollBar.targetGraphic.color = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
            self.ScrollBar.SetVisible( true );
        }
    }

    public class State_Hide
        : ICoroutineState<ScrollbarEnabler>
    {
        public override IEnumerator OnRun()
        {
            yield return ( new WaitForSeconds( 2.0f ) );

            // Tweens from opaque white to transparent white with ease-in, so the fade starts
            // slowly.
            LeanTween.value( gameObject, (c) => 
            {
                self.Background.color = c;
                self.ScrollBar.targetGraphic.color = c;
            }, new Color( 1.0f, 1.0f, 1.0f, 1.0f ), new Color( 1.0f, 1.0f, 1.0f, 0.0f ), 1.0f ).setEase( LeanTweenType.easeInQuad );
        }
    }
	
}
