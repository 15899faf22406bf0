/*
 * Base pointer handler for UI objects. It ensures an EventSystem exists and plays Animator states
 * named by overridable properties. It tracks a press so that Click fires only when the pointer is
 * released without first leaving the object. Subclasses override Click, the state names, or the
 * handlers themselves, calling the base handler first.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BasicMouseEvents : MonoBehaviour, IPointerDownHandler,IEventSystemHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler, IPointerExitHandler {

    public float DownTime;

    public bool SelectObject = false;

    protected bool MouseDown = false;

    /// <summary>
    /// 마우스나 터치 조작 오브젝트를 사용하려면 EventSystem 컴포넌트가 필요함
    /// </summary>
	public virtual void EventSystemInitialize(){

		// An EventSystem is created only when the scene has none. Dragging then starts after the
		// pointer moves 10 pixels.
		if(!FindObjectOfType<EventSystem>()){

			GameObject make_ES_Object=new GameObject("EventSystem");

			make_ES_Object.AddComponent<EventSystem>().pixelDragThreshold = 10;

			make_ES_Object.AddComponent<StandaloneInputModule>();
		}
	}

    /// <summary>
    /// An empty name means no crossfade for that event. A subclass returns a state name to enable
    /// it.
    /// </summary>
    public virtual string EnterEvent { get { return ""; } }
    public virtual float EnterEventFade { get { return 0.2f; } }

    public virtual string ExitEvent { get { return ""; } }
    public virtual float ExitEventFade { get { return 0.2f; } }

    public virtual string UpEvent { get { return ""; } }
    public virtual float UpEventFade { get { return 0.2f; } }

    public virtual string DownEvent { get { return ""; } }
    public float DownEventFade { get { return 0.2f; } }

    /// <summary>
    /// Adds an Animator on first use if the object lacks one, so the crossfades below always find a
    /// component.
    /// </summary>
    protected Animator animator {
        get {
            if (!GetComponent<Animator>()){
                gameObject.AddComponent<Animator>();
            }
            return GetComponent<Animator>();
        }
    }
    public virtual void OnBeginDrag(PointerEventData eventData) {
        SelectObject = true;
    }

    public virtual void OnDrag(PointerEventData eventData) {
   
    }

    public virtual void OnEndDrag(PointerEventData eventData) {

    }

    public virtual void OnPointerDown(PointerEventData eventData) {
        MouseDown = true;
        if(DownEvent!="")
        animator.CrossFade(DownEvent, DownEventFade);
    }

    public virtual void OnPointerEnter(PointerEventData eventData) {
        if (EnterEvent != "")
            animator.CrossFade(EnterEvent, EnterEventFade);
    }

    /// <summary>
    /// Leaving cancels the press. For example, down, then exit, then up produces no Click and no
    /// UpEvent.
    /// </summary>
    public virtual void OnPointerExit(PointerEventData eventData) {
        if (MouseDown) {
            MouseDown = false;
        }
        if (ExitEvent != "")
            animator.CrossFade(ExitEvent, ExitEventFade);
    }

    public virtual void OnPointerUp(PointerEventData eventData) {

        if (MouseDown) {
            MouseDown = false;
            Click(eventData);

            if (UpEvent != "")
                animator.CrossFade(UpEvent, UpEventFade);
        }
    }

    public virtual void Click(PointerEventData eventData) {

    }

    

    /// <summary>
    /// Runs EventSystemInitialize, then crossfades to the "Initialize" state over 0.1 seconds.
    /// </summary>
    public void Awake() {

        EventSystemInitialize();

        animator.CrossFade("Initialize", 0.1f);
    }
}
